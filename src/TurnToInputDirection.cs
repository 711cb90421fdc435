/*
 * Wraps a native behaviour-tree service so managed code can reach its startOnly flag and
 * direction-changer reference, both read and written by offset into the native object. OnStart and
 * OnUpdate are not implemented here; both hand the call to the native object's own virtual method
 * and rethrow anything it throws. The static constructor must resolve the class, the two field
 * handles and three method handles before any member works, and C# guarantees that ordering.
 */
using Arbor.BehaviourTree;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using MELRERO.Characters.ApplicationBusinessRules.Interfaces;
using System;

namespace MELRERO.Characters.PlayerBehaviourTree;

public class TurnToInputDirection : Service
{
    public unsafe bool startOnly
    {
        get
        {
            // Only the field handle is cached; the offset is asked of the runtime on each access
            // and added to the object's native pointer.
            nint fieldAddress = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_startOnly));
            return *(bool*)fieldAddress;
        }
        // The flag is written straight into the native object, since value fields need no write
        // barrier.
        set
        {
            *(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_startOnly)) = value;
        }
    }

    public unsafe MELRERO.Characters.ApplicationBusinessRules.Interfaces.IDirectionChanger _directionChanger
    {
        get
        {
            nint fieldAddress = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__directionChanger));
            nint value = *(nint*)fieldAddress;
            MELRERO.Characters.ApplicationBusinessRules.Interfaces.IDirectionChanger result;
            // Zero means no reference is stored, and the getter returns null.
            if (value == 0)
            {
                result = null;
            }
            else
            {
                // A fresh interface wrapper is built around the raw pointer on every read.
                result = new MELRERO.Characters.ApplicationBusinessRules.Interfaces.IDirectionChanger(value);
            }
            return result;
        }
        set
        {
            System.IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // The reference is written through the GC write barrier so the collector records it.
            IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (System.IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__directionChanger)), IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    private static readonly nint NativeFieldInfoPtr_startOnly;
    private static readonly nint NativeFieldInfoPtr__directionChanger;
    private static readonly nint NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0;
    private static readonly nint NativeMethodInfoPtr_OnUpdate_Protected_Virtual_Void_0;
    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905656, XrefRangeEnd = 905659, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public override unsafe void OnStart()
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        System.IntPtr exc = default(nint);
        // Virtual lookup on the native object lets a native override run.
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905659, XrefRangeEnd = 905662, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public override unsafe void OnUpdate()
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        System.IntPtr exc = default(nint);
        // Same forwarding as OnStart, against the OnUpdate handle; no arguments are passed.
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_OnUpdate_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        // A non-zero exc from the invoke is raised as a managed exception.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Native allocation comes first, then the pointer constructor binds it, and only then the
    /// native constructor runs on that object.
    /// </summary>
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public unsafe TurnToInputDirection()
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr))
    {
        System.IntPtr exc = default(nint);
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static TurnToInputDirection()
    {
        // The class is looked up under its native assembly, namespace and name, then initialized
        // before handles are fetched from it.
        Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "TurnToInputDirection");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr);
        NativeFieldInfoPtr_startOnly = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr, "startOnly");
        NativeFieldInfoPtr__directionChanger = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr, "_directionChanger");
        // Method handles come from numeric tokens rather than names.
        NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr, 100663314);
        NativeMethodInfoPtr_OnUpdate_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr, 100663315);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TurnToInputDirection>.NativeClassPtr, 100663316);
    }

    /// <summary>
    /// Binds to an already existing native object; no native constructor runs.
    /// </summary>
    public TurnToInputDirection(System.IntPtr pointer)
        : base(pointer)
    {
    }
}
