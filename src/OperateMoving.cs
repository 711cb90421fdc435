/*
 * Gives managed code access to a native behaviour-tree action. Its input action and direction
 * setter fields are exposed as read/write properties over native memory. The four hooks OnAwake,
 * OnStart, OnExecute and OnEnd, along with the constructor, forward to native methods. The static
 * constructor resolves the class, two field handles and five method handles once, and each member
 * depends on those handles. Every hook resolves its target through the object's runtime class,
 * then rethrows any native failure as a managed exception.
 */
using System;
using Arbor;
using Arbor.BehaviourTree;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using ST.Geometry.Domain;
using UnityEngine.InputSystem;

namespace MELRERO.Characters.PlayerBehaviourTree;

public class OperateMoving : global::Arbor.BehaviourTree.ActionBehaviour
{
	/// <summary>
	/// Looked up by field name in the static constructor. The string there must match the native
	/// field name exactly.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr_inputAction;

	private static readonly IntPtr NativeFieldInfoPtr_directionSetter;

	/// <summary>
	/// Four hook handles are resolved per object at call time, while the constructor handle is
	/// called directly.
	/// </summary>
	private static readonly IntPtr NativeMethodInfoPtr_OnAwake_Protected_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr_OnExecute_Protected_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr_OnEnd_Protected_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

	public global::UnityEngine.InputSystem.InputAction inputAction
	{
		get
		{
			// The result is ignored, so this call only guards against a wrapper whose native
			// pointer is null.
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			unsafe
			{
				// The offset is fetched from the field handle on each read and added to the
				// object's base address.
				IntPtr value = *(nint*)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(OperateMoving.NativeFieldInfoPtr_inputAction));
				// Zero means the native slot is empty, and the getter returns null for that case.
				if (value == 0)
				{
					return null;
				}
				// A new wrapper is created on every read, so holding onto it does not track later
				// writes to the field.
				return new global::UnityEngine.InputSystem.InputAction(value);
			}
		}
		set
		{
			unsafe
			{
				IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Writes through the GC write barrier so the collector sees the new reference
				// stored in this object.
				IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(OperateMoving.NativeFieldInfoPtr_inputAction)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
	}

	public global::ST.Geometry.Domain.IDirectionSetter directionSetter
	{
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			unsafe
			{
				IntPtr value = *(nint*)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(OperateMoving.NativeFieldInfoPtr_directionSetter));
				if (value == 0)
				{
					return null;
				}
				// Wraps the pointer as the interface type. Nothing here verifies what native class
				// the pointer actually refers to.
				return new global::ST.Geometry.Domain.IDirectionSetter(value);
			}
		}
		set
		{
			unsafe
			{
				IntPtr pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Same barrier-backed store as inputAction, at this field's offset.
				IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(OperateMoving.NativeFieldInfoPtr_directionSetter)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
	}

	[CallerCount(11418)]
	[CachedScanResults(RefRangeStart = 5179, RefRangeEnd = 16597, XrefRangeStart = 5179, XrefRangeEnd = 16597, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe override void OnAwake()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		// Finds the override of OnAwake for this object's native class, then invokes it with no
		// arguments. exc captures any native exception.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), OperateMoving.NativeMethodInfoPtr_OnAwake_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		// A nonzero exc becomes a managed exception here, so failures in the native hook surface
		// to the caller.
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(11418)]
	[CachedScanResults(RefRangeStart = 5179, RefRangeEnd = 16597, XrefRangeStart = 5179, XrefRangeEnd = 16597, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe override void OnStart()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		// Dispatches virtually like OnAwake, using the OnStart handle.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), OperateMoving.NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905584, XrefRangeEnd = 905591, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe override void OnExecute()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		// Dispatches virtually like the other hooks, using the OnExecute handle.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), OperateMoving.NativeMethodInfoPtr_OnExecute_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(11418)]
	[CachedScanResults(RefRangeStart = 5179, RefRangeEnd = 16597, XrefRangeStart = 5179, XrefRangeEnd = 16597, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe override void OnEnd()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exc = default(nint);
		// Dispatches virtually like the other hooks, using the OnEnd handle.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), OperateMoving.NativeMethodInfoPtr_OnEnd_Protected_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe OperateMoving()
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr))
	{
		nint exc = default(nint);
		// Runs the native constructor directly on the freshly allocated object, then checks exc
		// like the other calls.
		IL2CPP.il2cpp_runtime_invoke(OperateMoving.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	static OperateMoving()
	{
		// Uses the native namespace string, which differs from this class's managed namespace. A
		// mismatch with native metadata would leave the class pointer unresolved.
		Il2CppClassPointerStore<OperateMoving>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "OperateMoving");
		// Initializes the native class before its fields and methods are looked up.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr);
		OperateMoving.NativeFieldInfoPtr_inputAction = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr, "inputAction");
		OperateMoving.NativeFieldInfoPtr_directionSetter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr, "directionSetter");
		// Each hook handle is fetched by its own metadata token. Swapping two tokens would route a
		// hook to the wrong native method.
		OperateMoving.NativeMethodInfoPtr_OnAwake_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr, 100663299u);
		OperateMoving.NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr, 100663300u);
		OperateMoving.NativeMethodInfoPtr_OnExecute_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr, 100663301u);
		OperateMoving.NativeMethodInfoPtr_OnEnd_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr, 100663302u);
		OperateMoving.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<OperateMoving>.NativeClassPtr, 100663303u);
	}

	/// <summary>
	/// Wraps an existing native object without running the native constructor.
	/// </summary>
	public OperateMoving(IntPtr pointer)
		: base(pointer)
	{
	}
}
