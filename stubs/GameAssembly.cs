// Stand-in for the game's native side (GameAssembly, the IL2CPP host), which is not here: the
// metadata of the classes that the wrappers in src/ and the other stand-ins look up, with their fields
// and their methods by token. The game's method bodies are not rebuilt: every native call is recorded
// in Calls and returns zero, but for ExecuteLateUpdate, which returns a new boxed UniTask. Classes are
// defined through public methods, so that a caller can add its own, such as a native subclass of a
// node that overrides a method by name.
using System;
using System.Collections.Generic;
using Il2CppInterop.Runtime;

namespace NativeHost;

/// <summary>A native method's body: it gets the receiver and the arguments and returns the result.</summary>
public delegate IntPtr NativeBody(IntPtr receiver, IntPtr[] arguments);

/// <summary>One call that reached a native method.</summary>
public sealed record NativeCall(string Class, string Method, IntPtr Receiver, IntPtr[] Arguments);

internal sealed class NativeClass
{
    public readonly IntPtr Pointer;
    public readonly string Name;
    public readonly NativeClass Parent;
    public readonly bool IsValueType;
    /// <summary>Bytes of an instance, header included; for a value type, of its box.</summary>
    public int Size;
    public readonly Dictionary<string, NativeField> Fields = new();
    public readonly List<NativeMethod> Methods = new();
    public readonly Dictionary<string, NativeClass> Nested = new();

    public NativeClass(string name, NativeClass parent, bool isValueType, int size)
    {
        (Name, Parent, IsValueType, Size) = (name, parent, isValueType, size);
        Pointer = GameAssembly.Handle(this);
    }
}

internal sealed class NativeField
{
    public readonly IntPtr Pointer;
    public readonly uint Offset;

    public NativeField(uint offset)
    {
        Offset = offset;
        Pointer = GameAssembly.Handle(this);
    }
}

internal sealed class NativeMethod
{
    public readonly IntPtr Pointer;
    public readonly NativeClass Class;
    public readonly uint Token;
    public readonly string Name;
    public readonly int ParameterCount;
    public readonly NativeBody Body;

    public NativeMethod(NativeClass klass, uint token, string name, int parameterCount, NativeBody body)
    {
        (Class, Token, Name, ParameterCount, Body) = (klass, token, name, parameterCount, body);
        Pointer = GameAssembly.Handle(this);
    }
}

public static class GameAssembly
{
    /// <summary>Bytes of an object's header: its class, then a monitor slot.</summary>
    internal static readonly int HeaderSize = 2 * IntPtr.Size;

    /// <summary>Every native call, in order.</summary>
    public static readonly List<NativeCall> Calls = new();

    private static readonly Dictionary<(string, string, string), NativeClass> Classes = new();

    private static readonly List<object> Handles = new();

    private static readonly NativeClass ExceptionClass;

    internal static IntPtr Handle(object target)
    {
        Handles.Add(target);
        return Handles.Count;
    }

    internal static T Resolve<T>(IntPtr handle)
    {
        return (T)Handles[(int)handle - 1];
    }

    internal static IntPtr FindClass(string assemblyName, string namespaze, string className)
    {
        return Classes.TryGetValue((assemblyName, namespaze, className), out NativeClass klass) ? klass.Pointer : IntPtr.Zero;
    }

    /// <summary>Defines a reference class. Given a parent, its instances start with the parent's layout,
    /// and its methods override the parent's by name.</summary>
    public static IntPtr DefineClass(string assemblyName, string namespaze, string className, IntPtr parent = default)
    {
        NativeClass parentClass = parent == IntPtr.Zero ? null : Resolve<NativeClass>(parent);
        NativeClass klass = new(className, parentClass, false, parentClass?.Size ?? HeaderSize);
        Classes[(assemblyName, namespaze, className)] = klass;
        return klass.Pointer;
    }

    /// <summary>Defines a value type of the given size, nested in declaringType when that is given.</summary>
    private static IntPtr DefineValueType(string assemblyName, string namespaze, string className, int size, IntPtr declaringType = default)
    {
        NativeClass klass = new(className, null, true, HeaderSize + size);
        if (declaringType == IntPtr.Zero)
        {
            Classes[(assemblyName, namespaze, className)] = klass;
        }
        else
        {
            Resolve<NativeClass>(declaringType).Nested[className] = klass;
        }
        return klass.Pointer;
    }

    /// <summary>Adds a field of the given type after the class's last one: a value type takes its
    /// value's size, any other type a reference.</summary>
    private static void DefineField(IntPtr klass, string fieldName, IntPtr type)
    {
        NativeClass owner = Resolve<NativeClass>(klass), fieldType = Resolve<NativeClass>(type);
        int size = fieldType.IsValueType ? fieldType.Size - HeaderSize : IntPtr.Size;
        int alignment = Math.Clamp(size, 1, IntPtr.Size);
        owner.Size = (owner.Size + alignment - 1) / alignment * alignment;
        owner.Fields[fieldName] = new NativeField((uint)owner.Size);
        owner.Size += size;
    }

    /// <summary>Adds a method; a null body does nothing and returns zero.</summary>
    public static void DefineMethod(IntPtr klass, uint token, string methodName, int parameterCount = 0, NativeBody body = null)
    {
        NativeClass owner = Resolve<NativeClass>(klass);
        owner.Methods.Add(new NativeMethod(owner, token, methodName, parameterCount, body));
    }

    internal static IntPtr Invoke(NativeMethod method, IntPtr receiver, IntPtr[] arguments)
    {
        Calls.Add(new NativeCall(method.Class.Name, method.Name, receiver, arguments));
        return method.Body?.Invoke(receiver, arguments) ?? IntPtr.Zero;
    }

    /// <summary>A native exception object; its _message field holds the message's handle.</summary>
    internal static unsafe IntPtr NewException(string message)
    {
        IntPtr exception = IL2CPP.il2cpp_object_new(ExceptionClass.Pointer);
        *(IntPtr*)(exception + (int)ExceptionClass.Fields["_message"].Offset) = Handle(message);
        return exception;
    }

    internal static unsafe string ExceptionMessage(IntPtr exception)
    {
        return Resolve<string>(*(IntPtr*)(exception + (int)ExceptionClass.Fields["_message"].Offset));
    }

    static GameAssembly()
    {
        IntPtr obj = DefineClass("mscorlib.dll", "System", "Object");
        IntPtr boolean = DefineValueType("mscorlib.dll", "System", "Boolean", 1);
        IntPtr int32 = DefineValueType("mscorlib.dll", "System", "Int32", 4);
        IntPtr exception = DefineClass("mscorlib.dll", "System", "Exception", obj);
        DefineField(exception, "_message", obj);
        ExceptionClass = Resolve<NativeClass>(exception);
        IntPtr cancellationToken = DefineValueType("mscorlib.dll", "System.Threading", "CancellationToken", 8);
        IntPtr uniTask = DefineValueType("UniTask.dll", "Cysharp.Threading.Tasks", "UniTask", 16);
        IntPtr awaiter = DefineValueType("UniTask.dll", "Cysharp.Threading.Tasks", "Awaiter", 16, uniTask);
        IntPtr builder = DefineValueType("UniTask.dll", "Cysharp.Threading.Tasks.CompilerServices", "AsyncUniTaskMethodBuilder", 16);

        IntPtr changeDirection = DefineClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "ChangeDirection");
        DefineField(changeDirection, "_inputAction", obj);
        DefineField(changeDirection, "_worldDirection", obj);
        DefineField(changeDirection, "_inputToWorldDirectionConverter", obj);
        DefineMethod(changeDirection, 100663297, "OnStart");
        DefineMethod(changeDirection, 100663298, ".ctor");

        IntPtr operateMoving = DefineClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "OperateMoving");
        DefineField(operateMoving, "inputAction", obj);
        DefineField(operateMoving, "directionSetter", obj);
        DefineMethod(operateMoving, 100663299, "OnAwake");
        DefineMethod(operateMoving, 100663300, "OnStart");
        DefineMethod(operateMoving, 100663301, "OnExecute");
        DefineMethod(operateMoving, 100663302, "OnEnd");
        DefineMethod(operateMoving, 100663303, ".ctor");

        IntPtr runBehaviourTree = DefineClass("MELRERO.Installer.PlayerBehaviourTree.dll", "MELRERO.Characters.PlayerBehaviourTree", "RunBehaviourTree");
        DefineField(runBehaviourTree, "_BehaviourTree", obj);
        DefineField(runBehaviourTree, "subBehaviourTree", obj);
        DefineField(runBehaviourTree, "_cancellationToken", cancellationToken);
        DefineMethod(runBehaviourTree, 100663304, "Awake");
        DefineMethod(runBehaviourTree, 100663305, "OnStart");
        DefineMethod(runBehaviourTree, 100663306, "OnExecute");
        DefineMethod(runBehaviourTree, 100663307, "ExecuteLateUpdate", body: (receiver, arguments) => IL2CPP.il2cpp_object_new(uniTask));
        DefineMethod(runBehaviourTree, 100663308, "OnEnd");
        DefineMethod(runBehaviourTree, 100663309, ".ctor");

        IntPtr stateMachine = DefineValueType(null, null, "<ExecuteLateUpdate>d__6", 0, runBehaviourTree);
        DefineField(stateMachine, "<>1__state", int32);
        DefineField(stateMachine, "<>t__builder", builder);
        DefineField(stateMachine, "<>4__this", runBehaviourTree);
        DefineField(stateMachine, "<>u__1", awaiter);
        DefineMethod(stateMachine, 100663310, "MoveNext");
        DefineMethod(stateMachine, 100663311, "SetStateMachine", 1);

        IntPtr sendDeathSignal = DefineClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "SendDeathSignal");
        DefineField(sendDeathSignal, "_deathSignalSender", obj);
        DefineField(sendDeathSignal, "_characterToken", obj);
        DefineField(sendDeathSignal, "_used", boolean);
        DefineMethod(sendDeathSignal, 100663312, "OnStart");
        DefineMethod(sendDeathSignal, 100663313, ".ctor");

        IntPtr turnToInputDirection = DefineClass("ST.Installer.PlayerBehaviourTree.dll", "ST.Characters.PlayerBehaviourTree", "TurnToInputDirection");
        DefineField(turnToInputDirection, "startOnly", boolean);
        DefineField(turnToInputDirection, "_directionChanger", obj);
        DefineMethod(turnToInputDirection, 100663314, "OnStart");
        DefineMethod(turnToInputDirection, 100663315, "OnUpdate");
        DefineMethod(turnToInputDirection, 100663316, ".ctor");
    }
}
