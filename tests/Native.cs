using System;
using System.Linq;
using Il2CppInterop.Runtime;
using NativeHost;
using Xunit;

// The native calls are recorded in one list, and the wrappers' types initialise each other: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlayerBehaviourTree.Tests;

/// <summary>What the tests need of the native side: objects to store, offsets and the recorded calls.</summary>
internal static class Native
{
    public static IntPtr NewObject() => IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Object"));

    public static int Offset(IntPtr klass, string field) => (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(klass, field));

    public static string[] CallsOn(IntPtr receiver) =>
        GameAssembly.Calls.Where(call => call.Receiver == receiver).Select(call => $"{call.Class}.{call.Method}").ToArray();
}
