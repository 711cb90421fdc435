/*
 * Exercises the generated wrappers for behaviour-tree nodes against the native host, using
 * GameAssembly.Calls to see which native methods ran. The tests cover clearing reference fields,
 * refusing zero-pointer wrappers, virtual versus direct dispatch, exception translation, and
 * copying of value-type field reads. Call counts assume tests run one at a time.
 */
using System;
using Il2CppInterop.Runtime;
using MELRERO.Characters.Domain;
using MELRERO.Characters.PlayerBehaviourTree;
using NativeHost;
using UnityEngine.InputSystem;
using Xunit;
using static PlayerBehaviourTree.Tests.Native;

namespace PlayerBehaviourTree.Tests;

public unsafe class RuleTests
{
    [Fact]
    public void UnsetReferenceReadsNullAndNullClearsOne()
    {
        // Each reference field first gets a wrapper, so the null assignment that follows has a
        // stored pointer to clear.
        var changeDirection = new ChangeDirection { _inputAction = new InputAction(NewObject()) };
        changeDirection._inputAction = null;
        var sendDeathSignal = new SendDeathSignal { _characterToken = new CharacterToken(NewObject()) };
        sendDeathSignal._characterToken = null;
        var runBehaviourTree = new RunBehaviourTree { subBehaviourTree = new Arbor.BehaviourTree.BehaviourTree(NewObject()) };
        runBehaviourTree.subBehaviourTree = null;

        // Fields that were never assigned must also read null, not a wrapper around a zero
        // pointer.
        Assert.Null(changeDirection._worldDirection);
        Assert.Null(changeDirection._inputAction);
        Assert.Null(sendDeathSignal._deathSignalSender);
        Assert.Null(sendDeathSignal._characterToken);
        Assert.Null(runBehaviourTree._BehaviourTree);
        Assert.Null(runBehaviourTree.subBehaviourTree);
    }

    [Fact]
    public void WrapperOverNoNativeObjectIsRefusedBeforeAnyNativeRead()
    {
        // If any use reached the native side before refusing, the count would grow past this
        // snapshot.
        int calls = GameAssembly.Calls.Count;
        Action[] uses =
        {
            () => _ = new ChangeDirection(IntPtr.Zero)._inputAction,
            () => new OperateMoving(IntPtr.Zero).OnStart(),
            () => new SendDeathSignal(IntPtr.Zero)._used = true,
            () => new TurnToInputDirection(IntPtr.Zero).OnUpdate(),
        };

        foreach (Action use in uses)
        {
            var refusal = Assert.Throws<NullReferenceException>(use);
            // TargetSite pins the throw to the pointer check itself, not to a later native read.
            Assert.Equal(nameof(IL2CPP.Il2CppObjectBaseToPtrNotNull), refusal.TargetSite.Name);
        }
        Assert.Equal(calls, GameAssembly.Calls.Count);
    }

    [Fact]
    public void NativeOverrideRunsThroughVirtualForwardingButAwakeRunsDirectly()
    {
        // A native subclass that defines OnStart and Awake, so the recorded class name shows which
        // implementation ran.
        IntPtr subclass = GameAssembly.DefineClass("Tests.dll", "Tests", "RunBehaviourTreeOverride", Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr);
        GameAssembly.DefineMethod(subclass, 1, "OnStart");
        GameAssembly.DefineMethod(subclass, 2, "Awake");
        var node = new RunBehaviourTree(IL2CPP.il2cpp_object_new(subclass));
        node.OnStart();
        node.Awake();

        // OnStart reached the subclass, but Awake ran the base method even though the subclass
        // defines one.
        Assert.Equal(new[] { "RunBehaviourTreeOverride.OnStart", "RunBehaviourTree.Awake" }, CallsOn(node.Pointer));
    }

    [Fact]
    public void NativeExceptionInForwardedCallComesOutAsIl2CppException()
    {
        IntPtr subclass = GameAssembly.DefineClass("Tests.dll", "Tests", "FailingOperateMoving", Il2CppClassPointerStore<OperateMoving>.NativeClassPtr);
        GameAssembly.DefineMethod(subclass, 1, "OnExecute", body: (receiver, arguments) => throw new InvalidOperationException("no direction"));
        var node = new OperateMoving(IL2CPP.il2cpp_object_new(subclass));

        // The managed exception thrown in the native body surfaces rewrapped, with its message
        // kept.
        var thrown = Assert.Throws<Il2CppException>(node.OnExecute);
        Assert.Equal("no direction", thrown.Message);
    }

    [Fact]
    public void ValueTypeFieldReadsAreCopies()
    {
        var node = new RunBehaviourTree();
        // The field address is the object pointer plus the native offset, so 7 is written without
        // going through the wrapper.
        IntPtr tokenField = node.Pointer + Offset(Il2CppClassPointerStore<RunBehaviourTree>.NativeClassPtr, "_cancellationToken");
        *(long*)tokenField = 7;
        IntPtr machineClass = Il2CppClassPointerStore<RunBehaviourTree._ExecuteLateUpdate_d__6>.NativeClassPtr;
        IntPtr box = IL2CPP.il2cpp_object_new(machineClass);
        IntPtr awaiterField = box + Offset(machineClass, "<>u__1");
        *(long*)(awaiterField + 8) = 9;

        // Unboxing the values the properties return gives their data, where 7 and 9 should appear.
        IntPtr token = IL2CPP.il2cpp_object_unbox(node._cancellationToken.Pointer);
        IntPtr awaiter = IL2CPP.il2cpp_object_unbox(new RunBehaviourTree._ExecuteLateUpdate_d__6(box).__u__1.Pointer);
        Assert.Equal(7, *(long*)token);
        Assert.Equal(9, *(long*)(awaiter + 8));
        *(long*)token = 8;
        *(long*)(awaiter + 8) = 10;
        // After 8 and 10 were written to the unboxed data, the fields still hold 7 and 9, so each
        // read was a copy.
        Assert.Equal(7, *(long*)tokenField);
        Assert.Equal(9, *(long*)(awaiterField + 8));
    }
}
