// Plays the mod's part: creates the five nodes, fills and reads their fields and runs their
// lifecycles against the stand-ins in stubs/, then prints every native call that was recorded.
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using MELRERO.Characters.PlayerBehaviourTree;
using NativeHost;

// The System.Object class is looked up once. NewObject then allocates a fresh zeroed instance of
// it on each call, giving every reference field below its own distinct native object. Show prints
// a wrapper's native address in hex, or null when there is no wrapper.
IntPtr objectClass = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Object");
IntPtr NewObject() => IL2CPP.il2cpp_object_new(objectClass);
string Show(Il2CppObjectBase value) => value == null ? "null" : $"0x{value.Pointer:X}";

var changeDirection = new ChangeDirection();
changeDirection._inputAction = new UnityEngine.InputSystem.InputAction(NewObject());
changeDirection._worldDirection = new ST.Geometry.Domain.IWorldDirection(NewObject());
changeDirection._inputToWorldDirectionConverter = new ST.Cameras.Domain.IInputToWorldDirectionConverter(NewObject());
Console.WriteLine($"ChangeDirection {Show(changeDirection)}: _inputAction {Show(changeDirection._inputAction)}, _worldDirection {Show(changeDirection._worldDirection)}, _inputToWorldDirectionConverter {Show(changeDirection._inputToWorldDirectionConverter)}");
changeDirection.OnStart();

var operateMoving = new OperateMoving();
operateMoving.inputAction = new UnityEngine.InputSystem.InputAction(NewObject());
Console.WriteLine($"OperateMoving {Show(operateMoving)}: inputAction {Show(operateMoving.inputAction)}, directionSetter (never set) {Show(operateMoving.directionSetter)}");
operateMoving.OnAwake();
operateMoving.OnStart();
operateMoving.OnExecute();
operateMoving.OnEnd();

var runBehaviourTree = new RunBehaviourTree();
runBehaviourTree._BehaviourTree = new Arbor.FlexibleComponent(NewObject());
runBehaviourTree.subBehaviourTree = new Arbor.BehaviourTree.BehaviourTree(NewObject());
runBehaviourTree.Awake();
runBehaviourTree.OnStart();
runBehaviourTree.OnExecute();
// Of the methods GameAssembly defines, only ExecuteLateUpdate has a body: it allocates a new boxed
// UniTask. So lateUpdate wraps a real box, while the other calls return zero.
var lateUpdate = runBehaviourTree.ExecuteLateUpdate();
runBehaviourTree.OnEnd();
Console.WriteLine($"RunBehaviourTree {Show(runBehaviourTree)}: _BehaviourTree {Show(runBehaviourTree._BehaviourTree)}, subBehaviourTree {Show(runBehaviourTree.subBehaviourTree)}, _cancellationToken box {Show(runBehaviourTree._cancellationToken)}, ExecuteLateUpdate returned box {Show(lateUpdate)}");

// The state machine is a value type nested in RunBehaviourTree, so il2cpp_object_new returns a
// zeroed box of it. Its class pointer is filled when Il2CppClassPointerStore runs the wrapper
// type's static constructor.
var stateMachine = new RunBehaviourTree._ExecuteLateUpdate_d__6(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr));
stateMachine.__1__state = -1;
stateMachine.__4__this = runBehaviourTree;
stateMachine.MoveNext();
// The IAsyncStateMachine wrapper shares the state machine's own pointer. SetStateMachine is
// defined with one parameter, so exactly one argument is recorded and shown at the end.
stateMachine.SetStateMachine(new Il2CppSystem.Runtime.CompilerServices.IAsyncStateMachine(stateMachine.Pointer));
Console.WriteLine($"<ExecuteLateUpdate>d__6 {Show(stateMachine)}: __1__state {stateMachine.__1__state}, __4__this {Show(stateMachine.__4__this)}, __t__builder box {Show(stateMachine.__t__builder)}, __u__1 box {Show(stateMachine.__u__1)}");

var sendDeathSignal = new SendDeathSignal();
sendDeathSignal._deathSignalSender = new MELRERO.Characters.Domain.IDeathSignalSender(NewObject());
sendDeathSignal._characterToken = new MELRERO.Characters.Domain.CharacterToken(NewObject());
sendDeathSignal._used = true;
Console.WriteLine($"SendDeathSignal {Show(sendDeathSignal)}: _deathSignalSender {Show(sendDeathSignal._deathSignalSender)}, _characterToken {Show(sendDeathSignal._characterToken)}, _used {sendDeathSignal._used}");
sendDeathSignal.OnStart();

var turnToInputDirection = new TurnToInputDirection();
turnToInputDirection.startOnly = true;
turnToInputDirection._directionChanger = new MELRERO.Characters.ApplicationBusinessRules.Interfaces.IDirectionChanger(NewObject());
Console.WriteLine($"TurnToInputDirection {Show(turnToInputDirection)}: startOnly {turnToInputDirection.startOnly}, _directionChanger {Show(turnToInputDirection._directionChanger)}");
turnToInputDirection.OnStart();
turnToInputDirection.OnUpdate();

// A wrapper over IntPtr.Zero stands for no native object. Only a NullReferenceException is caught,
// the kind the stub's Il2CppObjectBaseToPtrNotNull throws for a zero pointer, so any other failure
// ends the program.
try
{
    new OperateMoving(IntPtr.Zero).OnStart();
}
catch (NullReferenceException e)
{
    Console.WriteLine($"A wrapper over no native object was refused: {e.Message}");
}

Console.WriteLine("Native calls:");
// Calls holds every native call in the order made, constructors included. Each line gives the
// class, method and receiver, plus the first argument only when there is one.
foreach (NativeCall call in GameAssembly.Calls)
{
    Console.WriteLine($"  {call.Class}.{call.Method} on 0x{call.Receiver:X}{(call.Arguments.Length > 0 ? $" with 0x{call.Arguments[0]:X}" : "")}");
}
