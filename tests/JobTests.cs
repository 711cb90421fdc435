using System;
using Arbor;
using Cysharp.Threading.Tasks;
using Cysharp.Threading.Tasks.CompilerServices;
using Il2CppInterop.Runtime;
using MELRERO.Characters.ApplicationBusinessRules.Interfaces;
using MELRERO.Characters.Domain;
using MELRERO.Characters.PlayerBehaviourTree;
using ST.Cameras.Domain;
using ST.Geometry.Domain;
using UnityEngine.InputSystem;
using Xunit;
using static PlayerBehaviourTree.Tests.Native;

namespace PlayerBehaviourTree.Tests;

/// <summary>
/// Unsafe because several checks read native headers and fields through raw pointers.
/// </summary>
public unsafe class JobTests
{
    [Fact]
    public void ChangeDirectionKeepsItsReferencesAndStarts()
    {
        IntPtr action = NewObject(), direction = NewObject(), converter = NewObject();
        var node = new ChangeDirection
        {
            _inputAction = new InputAction(action),
            _worldDirection = new IWorldDirection(direction),
            _inputToWorldDirectionConverter = new IInputToWorldDirectionConverter(converter),
        };
        node.OnStart();

        Assert.Equal(action, node._inputAction.Pointer);
        Assert.Equal(direction, node._worldDirection.Pointer);
        Assert.Equal(converter, node._inputToWorldDirectionConverter.Pointer);
        // The list starts with .ctor, so building the node is expected to run the native
        // constructor on the new object before any lifecycle call.
        Assert.Equal(new[] { "ChangeDirection..ctor", "ChangeDirection.OnStart" }, CallsOn(node.Pointer));
    }

    [Fact]
    public void OperateMovingRunsEachLifecycleStepOnItsOwnMethod()
    {
        IntPtr action = NewObject(), setter = NewObject();
        var node = new OperateMoving { inputAction = new InputAction(action), directionSetter = new IDirectionSetter(setter) };
        node.OnAwake();
        node.OnStart();
        node.OnExecute();
        node.OnEnd();

        Assert.Equal(action, node.inputAction.Pointer);
        Assert.Equal(setter, node.directionSetter.Pointer);
        // Each lifecycle step must reach its own native method once, in the order called; a step
        // routed to a wrong token would show a different name here.
        Assert.Equal(new[] { "OperateMoving..ctor", "OperateMoving.OnAwake", "OperateMoving.OnStart", "OperateMoving.OnExecute", "OperateMoving.OnEnd" }, CallsOn(node.Pointer));
    }

    [Fact]
    public void RunBehaviourTreeRunsItsLifecycleAndWrapsTheLateUpdateTask()
    {
        IntPtr component = NewObject(), tree = NewObject();
        var node = new RunBehaviourTree { _BehaviourTree = new FlexibleComponent(component), subBehaviourTree = new Arbor.BehaviourTree.BehaviourTree(tree) };
        node.Awake();
        node.OnStart();
        node.OnExecute();
        UniTask task = node.ExecuteLateUpdate();
        node.OnEnd();

        Assert.Equal(component, node._BehaviourTree.Pointer);
        Assert.Equal(tree, node.subBehaviourTree.Pointer);
        // The first pointer-sized word of a native object is its class, so this proves the task
        // wraps a UniTask box, the kind the ExecuteLateUpdate body allocates.
        Assert.Equal(Il2CppClassPointerStore<UniTask>.NativeClassPtr, *(IntPtr*)task.Pointer);
        Assert.Equal(new[] { "RunBehaviourTree..ctor", "RunBehaviourTree.Awake", "RunBehaviourTree.OnStart", "RunBehaviourTree.OnExecute", "RunBehaviourTree.ExecuteLateUpdate", "RunBehaviourTree.OnEnd" }, CallsOn(node.Pointer));
    }

    [Fact]
    public void StateMachineUsesItsBoxAndRunsOnTheUnboxedValue()
    {
        IntPtr klass = Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr;
        IntPtr box = IL2CPP.il2cpp_object_new(klass), other = NewObject();
        var owner = new RunBehaviourTree();
        // Setting the fields writes into the box. The line after plants 42 in the second 8-byte
        // half of the 16-byte builder field, to check that the builder getter carries the value
        // over.
        var stateMachine = new RunBehaviourTree._ExecuteLateUpdate_d__6(box) { __1__state = 3, __4__this = owner };
        *(long*)(box + Offset(klass, "<>t__builder") + 8) = 42;
        stateMachine.MoveNext();
        stateMachine.SetStateMachine(new Il2CppSystem.Runtime.CompilerServices.IAsyncStateMachine(other));

        // Reading the raw field proves the setter wrote into this box rather than into a copy.
        Assert.Equal(3, *(int*)(box + Offset(klass, "<>1__state")));
        Assert.Equal(3, stateMachine.__1__state);
        Assert.Equal(owner.Pointer, *(IntPtr*)(box + Offset(klass, "<>4__this")));
        Assert.Equal(owner.Pointer, stateMachine.__4__this.Pointer);
        AsyncUniTaskMethodBuilder builder = stateMachine.__t__builder;
        Assert.Equal(Il2CppClassPointerStore<AsyncUniTaskMethodBuilder>.NativeClassPtr, *(IntPtr*)builder.Pointer);
        Assert.Equal(42, *(long*)(IL2CPP.il2cpp_object_unbox(builder.Pointer) + 8));
        // The struct's native methods are expected to receive the unboxed value as their receiver,
        // which is the box's address plus its header, not the box itself.
        IntPtr value = IL2CPP.il2cpp_object_unbox(box);
        Assert.Equal(new[] { "<ExecuteLateUpdate>d__6.MoveNext", "<ExecuteLateUpdate>d__6.SetStateMachine" }, CallsOn(value));
        // FindLast picks the SetStateMachine call; its single argument must be the other object's
        // pointer, passed through the IAsyncStateMachine wrapper.
        Assert.Equal(new[] { other }, NativeHost.GameAssembly.Calls.FindLast(call => call.Receiver == value).Arguments);
    }

    [Fact]
    public void SendDeathSignalKeepsItsStateAndStarts()
    {
        IntPtr sender = NewObject(), token = NewObject();
        var node = new SendDeathSignal { _deathSignalSender = new IDeathSignalSender(sender), _characterToken = new CharacterToken(token), _used = true };
        node.OnStart();

        Assert.Equal(sender, node._deathSignalSender.Pointer);
        Assert.Equal(token, node._characterToken.Pointer);
        // _used sits in a one-byte Boolean field, so this checks that the flag survives a write
        // and a read through that byte.
        Assert.True(node._used);
        Assert.Equal(new[] { "SendDeathSignal..ctor", "SendDeathSignal.OnStart" }, CallsOn(node.Pointer));
    }

    [Fact]
    public void TurnToInputDirectionKeepsItsStateStartsAndUpdates()
    {
        IntPtr changer = NewObject();
        var node = new TurnToInputDirection { startOnly = true, _directionChanger = new IDirectionChanger(changer) };
        node.OnStart();
        node.OnUpdate();

        Assert.True(node.startOnly);
        Assert.Equal(changer, node._directionChanger.Pointer);
        Assert.Equal(new[] { "TurnToInputDirection..ctor", "TurnToInputDirection.OnStart", "TurnToInputDirection.OnUpdate" }, CallsOn(node.Pointer));
    }
}
