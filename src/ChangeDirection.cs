/*
 * Gives managed code access to a native behaviour-tree service object. Its three reference fields
 * are read and written in place in native memory: an input action, a world direction and an
 * input-to-world-direction converter. OnStart and the parameterless constructor forward to native
 * methods. The static constructor resolves the native class, the field handles and the method
 * handles once, and every accessor and call depends on those handles. An instance either wraps an
 * existing native pointer or is allocated and constructed natively.
 */
using System;
using Arbor;
using Arbor.BehaviourTree;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using ST.Cameras.Domain;
using ST.Geometry.Domain;
using UnityEngine.InputSystem;

namespace MELRERO.Characters.PlayerBehaviourTree;

public class ChangeDirection : global::Arbor.BehaviourTree.Service
{
	/// <summary>
	/// Field handles are looked up by name in the static constructor. Each accessor turns its
	/// handle into a byte offset from the object's base pointer every time it runs.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr__inputAction;

	private static readonly IntPtr NativeFieldInfoPtr__worldDirection;

	private static readonly IntPtr NativeFieldInfoPtr__inputToWorldDirectionConverter;

	/// <summary>
	/// Method handles are found by metadata token. The OnStart handle is resolved to the runtime
	/// override at call time, while the constructor handle is invoked directly.
	/// </summary>
	private static readonly IntPtr NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

	public global::UnityEngine.InputSystem.InputAction _inputAction
	{
		get
		{
			// The result is discarded. The call is made so that a wrapper holding a null pointer
			// fails before base.Pointer is dereferenced below.
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			unsafe
			{
				// Reads the raw pointer stored at base plus field offset. For example, an object
				// at 0x1000 with offset 0x18 is read at 0x1018.
				IntPtr value = *(nint*)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(ChangeDirection.NativeFieldInfoPtr__inputAction));
				// A zero pointer means the native field holds no object, so null is returned
				// instead of a wrapper around address zero.
				if (value == 0)
				{
					return null;
				}
				// Every read builds a new wrapper, so two reads of the same field return distinct
				// managed objects even when both point at one native object.
				return new global::UnityEngine.InputSystem.InputAction(value);
			}
		}
		set
		{
			unsafe
			{
				IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// The store goes through the GC write barrier rather than a plain pointer write,
				// so the native garbage collector records the new reference held by this object.
				IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(ChangeDirection.NativeFieldInfoPtr__inputAction)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
	}

	public global::ST.Geometry.Domain.IWorldDirection _worldDirection
	{
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			unsafe
			{
				IntPtr value = *(nint*)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(ChangeDirection.NativeFieldInfoPtr__worldDirection));
				if (value == 0)
				{
					return null;
				}
				// Wraps the raw pointer with the interface type's pointer constructor. The field
				// is not checked here against any implementing class.
				return new global::ST.Geometry.Domain.IWorldDirection(value);
			}
		}
		set
		{
			unsafe
			{
				IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Same barrier-backed store as the other setters, at this field's own offset.
				IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(ChangeDirection.NativeFieldInfoPtr__worldDirection)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
	}

	public global::ST.Cameras.Domain.IInputToWorldDirectionConverter _inputToWorldDirectionConverter
	{
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			unsafe
			{
				IntPtr value = *(nint*)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(ChangeDirection.NativeFieldInfoPtr__inputToWorldDirectionConverter));
				if (value == 0)
				{
					return null;
				}
				// As with the other getters, a fresh wrapper comes back on each access, or null
				// when the slot is zero.
				return new global::ST.Cameras.Domain.IInputToWorldDirectionConverter(value);
			}
		}
		set
		{
			unsafe
			{
				IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(ChangeDirection.NativeFieldInfoPtr__inputToWorldDirectionConverter)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905556, XrefRangeEnd = 905584, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe override void OnStart()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		// Looks the method up against the object's runtime class, so an override in a native
		// subclass runs. No arguments are passed, and exc receives any native exception.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), ChangeDirection.NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		// Rethrows, as a managed exception, any exception the native call reported through exc.
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe ChangeDirection()
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr))
	{
		nint exc = default(nint);
		// Invokes the constructor handle directly, with no virtual lookup, on the object just
		// allocated.
		IL2CPP.il2cpp_runtime_invoke(ChangeDirection.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	static ChangeDirection()
	{
		// The lookup uses the assembly file, the native namespace and the class name. That
		// namespace differs from the managed namespace this class is declared in, so the strings
		// must match native metadata.
		Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "ChangeDirection");
		// Runs the native class initializer before any field or method lookup on the class.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr);
		ChangeDirection.NativeFieldInfoPtr__inputAction = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr, "_inputAction");
		ChangeDirection.NativeFieldInfoPtr__worldDirection = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr, "_worldDirection");
		ChangeDirection.NativeFieldInfoPtr__inputToWorldDirectionConverter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr, "_inputToWorldDirectionConverter");
		ChangeDirection.NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr, 100663297u);
		ChangeDirection.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ChangeDirection>.NativeClassPtr, 100663298u);
	}

	/// <summary>
	/// Wraps an already existing native object without running any native constructor.
	/// </summary>
	public ChangeDirection(IntPtr pointer)
		: base(pointer)
	{
	}
}
