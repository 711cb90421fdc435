/*
 * Exposes a native IL2CPP behaviour-tree action to managed code. Each property reads or writes a
 * field of the native object at the offset the runtime reports for that field. OnStart and the
 * parameterless constructor forward to native methods through il2cpp_runtime_invoke and rethrow
 * any native exception in managed code. The static constructor resolves the class pointer and
 * every field and method handle the other members rely on, and C# runs it before any of those
 * static fields is read.
 */
using Arbor.BehaviourTree;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using MELRERO.Characters.Domain;
using System;

namespace MELRERO.Characters.PlayerBehaviourTree;

public class SendDeathSignal : ActionBehaviour
{
    public unsafe MELRERO.Characters.Domain.IDeathSignalSender _deathSignalSender
    {
        get
        {
            // The address is the object's native pointer plus the field offset, fetched from the
            // runtime on every access using the cached field handle; the word stored there is an
            // object reference.
            nint fieldAddress = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__deathSignalSender));
            nint value = *(nint*)fieldAddress;
            MELRERO.Characters.Domain.IDeathSignalSender result;
            // A zero reference becomes null rather than a wrapper around an empty pointer.
            if (value == 0)
            {
                result = null;
            }
            else
            {
                // Each non-null read builds a new wrapper over the same native object, so two
                // reads are never reference-equal in managed code.
                result = new MELRERO.Characters.Domain.IDeathSignalSender(value);
            }
            return result;
        }
        set
        {
            System.IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // Reference fields are stored through the GC write barrier instead of a raw pointer
            // write, so the native collector sees the new reference.
            IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (System.IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__deathSignalSender)), IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    public unsafe MELRERO.Characters.Domain.CharacterToken _characterToken
    {
        get
        {
            nint fieldAddress = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__characterToken));
            nint value = *(nint*)fieldAddress;
            MELRERO.Characters.Domain.CharacterToken result;
            if (value == 0)
            {
                result = null;
            }
            else
            {
                result = new MELRERO.Characters.Domain.CharacterToken(value);
            }
            return result;
        }
        set
        {
            System.IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (System.IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__characterToken)), IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    public unsafe bool _used
    {
        get
        {
            nint fieldAddress = (nint)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__used));
            // A bool is a plain value, so it is read and written in place with no write barrier.
            return *(bool*)fieldAddress;
        }
        set
        {
            *(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__used)) = value;
        }
    }

    private static readonly nint NativeFieldInfoPtr__deathSignalSender;
    private static readonly nint NativeFieldInfoPtr__characterToken;
    private static readonly nint NativeFieldInfoPtr__used;
    private static readonly nint NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0;
    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905653, XrefRangeEnd = 905656, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public override unsafe void OnStart()
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        System.IntPtr exc = default(nint);
        // The method is looked up virtually on the native object, so a native override runs
        // instead of the base entry; the argument array is null because OnStart takes none.
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        // exc stays zero unless the native call threw; this turns a thrown native exception into a
        // managed one.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Allocates a new native object and binds this wrapper to it through the pointer constructor
    /// before running the native constructor, because the invoke needs the pointer already set.
    /// </summary>
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public unsafe SendDeathSignal()
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr))
    {
        System.IntPtr exc = default(nint);
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static SendDeathSignal()
    {
        // The native class is found by assembly, namespace and name, which differ here from the
        // managed namespace; it is initialized before its field and method handles are fetched.
        Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "SendDeathSignal");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr);
        NativeFieldInfoPtr__deathSignalSender = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr, "_deathSignalSender");
        NativeFieldInfoPtr__characterToken = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr, "_characterToken");
        NativeFieldInfoPtr__used = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr, "_used");
        // Methods are resolved by numeric token, not by name.
        NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr, 100663312);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SendDeathSignal>.NativeClassPtr, 100663313);
    }

    /// <summary>
    /// Wraps an existing native object without running any native constructor.
    /// </summary>
    public SendDeathSignal(System.IntPtr pointer)
        : base(pointer)
    {
    }
}
