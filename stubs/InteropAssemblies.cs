// Stand-ins for the interop wrappers that Il2CppInterop would generate from the game's other
// assemblies (Arbor, the Input System, UniTask, mscorlib and the game's own domain types), which no
// registry serves. Each wraps a native object by its pointer, with only what src/ uses. Interfaces are
// classes in interop code.
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace Arbor
{
    /// <summary>
    /// This stub has only the pointer constructor. A generated Il2CppInterop wrapper also has a
    /// static constructor that sets its Il2CppClassPointerStore entry, so here that entry stays
    /// zero for this class.
    /// </summary>
    public class FlexibleComponent : Il2CppObjectBase
    {
        public FlexibleComponent(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Arbor.BehaviourTree
{
    public class ActionBehaviour : Il2CppObjectBase
    {
        public ActionBehaviour(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// These lifecycle methods, like those of Service below, have empty bodies in this stub and
        /// run no native code. In a generated Il2CppInterop wrapper, such methods invoke the native
        /// method through il2cpp_runtime_invoke.
        /// </summary>
        public virtual void OnAwake()
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnExecute()
        {
        }

        public virtual void OnEnd()
        {
        }
    }

    public class Service : Il2CppObjectBase
    {
        public Service(IntPtr pointer) : base(pointer)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnUpdate()
        {
        }
    }

    public class BehaviourTree : Il2CppObjectBase
    {
        public BehaviourTree(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace UnityEngine.InputSystem
{
    public class InputAction : Il2CppObjectBase
    {
        public InputAction(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace ST.Geometry.Domain
{
    public class IWorldDirection : Il2CppObjectBase
    {
        public IWorldDirection(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class IDirectionSetter : Il2CppObjectBase
    {
        public IDirectionSetter(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace ST.Cameras.Domain
{
    public class IInputToWorldDirectionConverter : Il2CppObjectBase
    {
        public IInputToWorldDirectionConverter(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace MELRERO.Characters.Domain
{
    public class IDeathSignalSender : Il2CppObjectBase
    {
        public IDeathSignalSender(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class CharacterToken : Il2CppObjectBase
    {
        public CharacterToken(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace MELRERO.Characters.ApplicationBusinessRules.Interfaces
{
    public class IDirectionChanger : Il2CppObjectBase
    {
        public IDirectionChanger(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem
{
    public class ValueType : Il2CppObjectBase
    {
        public ValueType(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Threading
{
    public sealed class CancellationToken : Il2CppSystem.ValueType
    {
        public CancellationToken(IntPtr pointer) : base(pointer)
        {
        }

        static CancellationToken()
        {
            Il2CppClassPointerStore<CancellationToken>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Threading", "CancellationToken");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CancellationToken>.NativeClassPtr);
        }
    }
}

namespace Il2CppSystem.Runtime.CompilerServices
{
    public class IAsyncStateMachine : Il2CppObjectBase
    {
        public IAsyncStateMachine(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Cysharp.Threading.Tasks
{
    public sealed class UniTask : Il2CppSystem.ValueType
    {
        public UniTask(IntPtr pointer) : base(pointer)
        {
        }

        static UniTask()
        {
            Il2CppClassPointerStore<UniTask>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniTask.dll", "Cysharp.Threading.Tasks", "UniTask");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<UniTask>.NativeClassPtr);
        }

        public sealed class Awaiter : Il2CppSystem.ValueType
        {
            public Awaiter(IntPtr pointer) : base(pointer)
            {
            }

            static Awaiter()
            {
                Il2CppClassPointerStore<Awaiter>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<UniTask>.NativeClassPtr, "Awaiter");
                IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<Awaiter>.NativeClassPtr);
            }
        }
    }
}

namespace Cysharp.Threading.Tasks.CompilerServices
{
    public sealed class AsyncUniTaskMethodBuilder : Il2CppSystem.ValueType
    {
        public AsyncUniTaskMethodBuilder(IntPtr pointer) : base(pointer)
        {
        }

        static AsyncUniTaskMethodBuilder()
        {
            Il2CppClassPointerStore<AsyncUniTaskMethodBuilder>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniTask.dll", "Cysharp.Threading.Tasks.CompilerServices", "AsyncUniTaskMethodBuilder");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<AsyncUniTaskMethodBuilder>.NativeClassPtr);
        }
    }
}
