/*
 * Wraps a native object so managed code can drive it, forwarding each method call and field access
 * into the IL2CPP runtime. The static constructors resolve the native class, field and method
 * handles once, and every later call passes those handles to the runtime. Each method packs its
 * arguments, invokes the native method on the object's Pointer and rethrows any native exception
 * through Il2CppException.RaiseExceptionIfNecessary. Field properties add the field's offset to
 * the object's Pointer and then read the raw value, wrap a stored reference or box a struct. The
 * nested value-type wrapper exposes the state of the async ExecuteLateUpdate, which returns a
 * UniTask.
 */
using Il2CppInterop.Runtime;

namespace MELRERO.Characters.PlayerBehaviourTree
{
    /// <summary>
    /// Sits on Arbor's ActionBehaviour. OnStart, OnExecute and OnEnd look up the implementation on
    /// the object's runtime class, while Awake and ExecuteLateUpdate call one fixed native method.
    /// </summary>
    public class RunBehaviourTree : Arbor.BehaviourTree.ActionBehaviour
    {
        /// <summary>
        /// Gives access to the state that the async ExecuteLateUpdate keeps between resumptions.
        /// Pointer here refers to a boxed native value, which is why MoveNext and SetStateMachine
        /// unbox it before invoking.
        /// </summary>
        [Il2CppInterop.Common.Attributes.ObfuscatedName("MELRERO.Characters.PlayerBehaviourTree.RunBehaviourTree/<ExecuteLateUpdate>d__6")]
        public sealed class _ExecuteLateUpdate_d__6 : Il2CppSystem.ValueType
        {
            /// <summary>
            /// Stays zero until the static constructor below fills it, as do the other five handles
            /// in this nested type, so nothing here works before that constructor has run.
            /// </summary>
            private static readonly System.IntPtr NativeFieldInfoPtr___1__state;

            private static readonly System.IntPtr NativeFieldInfoPtr___t__builder;

            private static readonly System.IntPtr NativeFieldInfoPtr___4__this;

            private static readonly System.IntPtr NativeFieldInfoPtr___u__1;

            private static readonly System.IntPtr NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0;

            private static readonly System.IntPtr NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0;

            /// <summary>
            /// Wraps an existing native value at the given pointer and allocates nothing.
            /// </summary>
            public _ExecuteLateUpdate_d__6(System.IntPtr pointer) : base(pointer)
            {
            }

            public unsafe int __1__state
            {
                get
                {
                    // The field address is the object pointer plus the runtime's offset for the
                    // field, so with a Pointer of 0x1000 and an offset of 0x10 the int is read at
                    // 0x1010.
                    System.IntPtr fieldAddress = (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___1__state));
                    return *(int*)fieldAddress;
                }
                // Writes the int straight into native memory with no write barrier, since an int
                // holds no reference the garbage collector must track.
                set
                {
                    *(int*)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___1__state)) = value;
                }
            }

            public unsafe Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder __t__builder
            {
                get
                {
                    System.IntPtr fieldAddress = (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___t__builder));
                    // Boxes the builder struct found at the field address into a new native object
                    // and wraps that. No setter exists, so this field can only be read from
                    // managed code.
                    return new Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder(IL2CPP.il2cpp_value_box(Il2CppClassPointerStore<Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder>.NativeClassPtr, fieldAddress));
                }
            }

            public unsafe RunBehaviourTree __4__this
            {
                get
                {
                    System.IntPtr fieldAddress = (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___4__this));
                    System.IntPtr value = *(System.IntPtr*)fieldAddress;
                    RunBehaviourTree result;
                    // A zero pointer maps to null. Any other value gets a new wrapper on each
                    // read, so two reads of the same field give different managed objects over one
                    // native pointer.
                    if (value == System.IntPtr.Zero)
                    {
                        result = null;
                    }
                    else
                    {
                        result = new RunBehaviourTree(value);
                    }
                    return result;
                }
                set
                {
                    // Uses the GC write barrier because the field holds a reference the collector
                    // must see. A null value is stored as a zero pointer.
                    IL2CPP.il2cpp_gc_wbarrier_set_field(base.Pointer, (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___4__this)), ((value != null) ? value.Pointer : System.IntPtr.Zero));
                }
            }

            public unsafe Cysharp.Threading.Tasks.UniTask.Awaiter __u__1
            {
                get
                {
                    System.IntPtr fieldAddress = (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___u__1));
                    // Boxes the awaiter struct at the field address in the same way as the
                    // builder, and is likewise read-only.
                    return new Cysharp.Threading.Tasks.UniTask.Awaiter(IL2CPP.il2cpp_value_box(Il2CppClassPointerStore<Cysharp.Threading.Tasks.UniTask.Awaiter>.NativeClassPtr, fieldAddress));
                }
            }

            [Il2CppInterop.Common.Attributes.CallerCount(0)]
            [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905591, XrefRangeEnd = 905600, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            public unsafe void MoveNext()
            {
                System.IntPtr exc = default;
                // Invokes on the unboxed address because the native method works on the raw value.
                // It takes no arguments and needs no virtual lookup, unlike OnStart.
                IL2CPP.il2cpp_runtime_invoke(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0, IL2CPP.il2cpp_object_unbox(base.Pointer), null, ref exc);
                // Throws a managed exception only when the native call reported one through exc.
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            [Il2CppInterop.Common.Attributes.CallerCount(0)]
            [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            public unsafe void SetStateMachine(Il2CppSystem.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
            {
                // A one-slot argument array holding the state machine's native pointer, or zero
                // when null is passed.
                System.IntPtr* args = stackalloc System.IntPtr[1];
                *args = (stateMachine != null) ? stateMachine.Pointer : System.IntPtr.Zero;
                System.IntPtr exc = default;
                IL2CPP.il2cpp_runtime_invoke(RunBehaviourTree._ExecuteLateUpdate_d__6.NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0, IL2CPP.il2cpp_object_unbox(base.Pointer), (void**)args, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            static _ExecuteLateUpdate_d__6()
            {
                // Finds the nested native type by name inside the outer class, so the outer class
                // pointer must already be resolved.
                Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, "<ExecuteLateUpdate>d__6");
                // Runs the native type's static initialisation before any of its fields or methods
                // are used.
                IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr);
                // Field handles are looked up by their native field names, and each accessor then
                // asks the runtime for that field's offset.
                RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___1__state = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr, "<>1__state");
                RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___t__builder = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr, "<>t__builder");
                RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___4__this = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr, "<>4__this");
                RunBehaviourTree._ExecuteLateUpdate_d__6.NativeFieldInfoPtr___u__1 = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr, "<>u__1");
                // Method handles are looked up by metadata token rather than by name.
                RunBehaviourTree._ExecuteLateUpdate_d__6.NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr, 100663310);
                RunBehaviourTree._ExecuteLateUpdate_d__6.NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr, 100663311);
            }
        }

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905609, XrefRangeEnd = 905611, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public override unsafe void OnStart()
        {
            System.IntPtr exc = default;
            // il2cpp_object_get_virtual_method picks the implementation for the object's actual
            // runtime class, so an override in a native subclass runs rather than this class's
            // own. The null argument list matches the method taking no parameters.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(base.Pointer, RunBehaviourTree.NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0), base.Pointer, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905611, XrefRangeEnd = 905620, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public override unsafe void OnExecute()
        {
            System.IntPtr exc = default;
            // Dispatches through the runtime class in the same way as OnStart.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(base.Pointer, RunBehaviourTree.NativeMethodInfoPtr_OnExecute_Protected_Virtual_Void_0), base.Pointer, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        [Il2CppInterop.Common.Attributes.CallerCount(1)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 905643, RefRangeEnd = 905644, XrefRangeStart = 905620, XrefRangeEnd = 905643, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe Cysharp.Threading.Tasks.UniTask ExecuteLateUpdate()
        {
            System.IntPtr exc = default;
            System.IntPtr boxedTask = IL2CPP.il2cpp_runtime_invoke(RunBehaviourTree.NativeMethodInfoPtr_ExecuteLateUpdate_Private_UniTask_0, base.Pointer, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // A failed call has already thrown at the line above, so only a successful result is
            // wrapped here.
            return new Cysharp.Threading.Tasks.UniTask(boxedTask);
        }

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905644, XrefRangeEnd = 905646, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public override unsafe void OnEnd()
        {
            System.IntPtr exc = default;
            // Dispatches through the runtime class like OnStart and OnExecute.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(base.Pointer, RunBehaviourTree.NativeMethodInfoPtr_OnEnd_Protected_Virtual_Void_0), base.Pointer, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905646, XrefRangeEnd = 905653, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe RunBehaviourTree() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr))
        {
            System.IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(RunBehaviourTree.NativeMethodInfoPtr__ctor_Public_Void_0, base.Pointer, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 905600, XrefRangeEnd = 905609, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe void Awake()
        {
            System.IntPtr exc = default;
            // Invokes the private native Awake directly, without a virtual lookup.
            IL2CPP.il2cpp_runtime_invoke(RunBehaviourTree.NativeMethodInfoPtr_Awake_Private_Void_0, base.Pointer, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        static RunBehaviourTree()
        {
            // Resolves the native class by assembly image name, namespace and class name. Every
            // lookup below reads this pointer, so this step has to come first.
            Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Installer.PlayerBehaviourTree.dll", "MELRERO.Characters.PlayerBehaviourTree", "RunBehaviourTree");
            // Initialises the native class before its fields and methods are resolved or used.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr);
            // Field handles are resolved by native field name, and the properties below turn them
            // into offsets on each access.
            RunBehaviourTree.NativeFieldInfoPtr__BehaviourTree = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, "_BehaviourTree");
            RunBehaviourTree.NativeFieldInfoPtr_subBehaviourTree = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, "subBehaviourTree");
            RunBehaviourTree.NativeFieldInfoPtr__cancellationToken = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, "_cancellationToken");
            // Method handles are resolved by metadata token, one for each wrapped method including
            // the constructor.
            RunBehaviourTree.NativeMethodInfoPtr_Awake_Private_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, 100663304);
            RunBehaviourTree.NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, 100663305);
            RunBehaviourTree.NativeMethodInfoPtr_OnExecute_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, 100663306);
            RunBehaviourTree.NativeMethodInfoPtr_ExecuteLateUpdate_Private_UniTask_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, 100663307);
            RunBehaviourTree.NativeMethodInfoPtr_OnEnd_Protected_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, 100663308);
            RunBehaviourTree.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, 100663309);
        }

        /// <summary>
        /// Wraps an existing native object and runs no native constructor, unlike the parameterless
        /// constructor above.
        /// </summary>
        public RunBehaviourTree(System.IntPtr pointer) : base(pointer)
        {
        }

        public unsafe Arbor.FlexibleComponent _BehaviourTree
        {
            get
            {
                // Reads the stored reference at object pointer plus field offset, the same pattern
                // as the nested type's accessors.
                System.IntPtr fieldAddress = (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree.NativeFieldInfoPtr__BehaviourTree));
                System.IntPtr value = *(System.IntPtr*)fieldAddress;
                Arbor.FlexibleComponent result;
                // A zero pointer gives null, and any other value gets a new wrapper on each read.
                if (value == System.IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    result = new Arbor.FlexibleComponent(value);
                }
                return result;
            }
            set
            {
                System.IntPtr pointer = base.Pointer;
                // Stores the reference through the GC write barrier, writing a zero pointer for
                // null.
                IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (System.IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree.NativeFieldInfoPtr__BehaviourTree)), (value != null) ? value.Pointer : System.IntPtr.Zero);
            }
        }

        public unsafe Arbor.BehaviourTree.BehaviourTree subBehaviourTree
        {
            get
            {
                // Reads the sub-tree reference stored in the field the same way as _BehaviourTree.
                System.IntPtr fieldAddress = (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree.NativeFieldInfoPtr_subBehaviourTree));
                System.IntPtr value = *(System.IntPtr*)fieldAddress;
                Arbor.BehaviourTree.BehaviourTree result;
                if (value == System.IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    result = new Arbor.BehaviourTree.BehaviourTree(value);
                }
                return result;
            }
            set
            {
                System.IntPtr pointer = base.Pointer;
                // Stores the sub-tree reference through the write barrier, with null becoming a
                // zero pointer.
                IL2CPP.il2cpp_gc_wbarrier_set_field(pointer, (System.IntPtr)((byte*)pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree.NativeFieldInfoPtr_subBehaviourTree)), (value != null) ? value.Pointer : System.IntPtr.Zero);
            }
        }

        public unsafe Il2CppSystem.Threading.CancellationToken _cancellationToken
        {
            get
            {
                System.IntPtr fieldAddress = (System.IntPtr)((byte*)base.Pointer + (int)IL2CPP.il2cpp_field_get_offset(RunBehaviourTree.NativeFieldInfoPtr__cancellationToken));
                // Boxes the CancellationToken struct at the field address and wraps the box. No
                // setter exists, so this field cannot be changed from managed code.
                return new Il2CppSystem.Threading.CancellationToken(IL2CPP.il2cpp_value_box(Il2CppClassPointerStore<Il2CppSystem.Threading.CancellationToken>.NativeClassPtr, fieldAddress));
            }
        }

        /// <summary>
        /// Handles for the three instance fields, resolved by name in the static constructor.
        /// </summary>
        private static readonly System.IntPtr NativeFieldInfoPtr__BehaviourTree;

        private static readonly System.IntPtr NativeFieldInfoPtr_subBehaviourTree;

        private static readonly System.IntPtr NativeFieldInfoPtr__cancellationToken;

        /// <summary>
        /// Handles for the six wrapped native methods, resolved by token in the static constructor.
        /// Each one stays zero until that constructor has run.
        /// </summary>
        private static readonly System.IntPtr NativeMethodInfoPtr_Awake_Private_Void_0;

        private static readonly System.IntPtr NativeMethodInfoPtr_OnStart_Protected_Virtual_Void_0;

        private static readonly System.IntPtr NativeMethodInfoPtr_OnExecute_Protected_Virtual_Void_0;

        private static readonly System.IntPtr NativeMethodInfoPtr_ExecuteLateUpdate_Private_UniTask_0;

        private static readonly System.IntPtr NativeMethodInfoPtr_OnEnd_Protected_Virtual_Void_0;

        private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
    }
}
