// Stand-in for Il2CppInterop (Il2CppInterop.Common and Il2CppInterop.Runtime), which no registry
// serves. It holds only the members that src/ calls. The il2cpp_* functions do the native runtime's
// work for real on unmanaged memory, over the metadata that NativeHost.GameAssembly (the stand-in for
// the game's native side) defines.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeHost;

namespace Il2CppInterop.Common.Attributes
{
    /// <summary>Marker: how many callers the generator found for the native method.</summary>
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }

    /// <summary>Marker: the generator's scan results for the native method.</summary>
    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart;
        public int RefRangeEnd;
        public int XrefRangeStart;
        public int XrefRangeEnd;
        public long MetadataInitTokenRva;
        public long MetadataInitFlagRva;
    }

    /// <summary>Marker: the native name of a type whose managed name had to be changed.</summary>
    public sealed class ObfuscatedNameAttribute : Attribute
    {
        public ObfuscatedNameAttribute(string obfuscatedName)
        {
        }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    /// <summary>A managed wrapper over one native object.</summary>
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        /// <summary>The native object that this wrapper stands for.</summary>
        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime
{
    using Il2CppInterop.Runtime.InteropTypes;

    /// <summary>The native class of each wrapper type.</summary>
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        static Il2CppClassPointerStore()
        {
            // T's static constructor looks its native class up and sets it here before it is read.
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    /// <summary>A native exception, thrown again on the managed side.</summary>
    public class Il2CppException : Exception
    {
        private Il2CppException(IntPtr exception)
            : base(GameAssembly.ExceptionMessage(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
            {
                throw new Il2CppException(returnedException);
            }
        }
    }

    /// <summary>The native runtime's functions. A native object is a zeroed block of unmanaged memory
    /// whose header starts with its class; field offsets count from the object's start.</summary>
    public static unsafe class IL2CPP
    {
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className)
        {
            return GameAssembly.FindClass(assemblyName, namespaze, className);
        }

        public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName)
        {
            return GameAssembly.Resolve<NativeClass>(enclosingType).Nested.TryGetValue(nestedTypeName, out NativeClass nested) ? nested.Pointer : IntPtr.Zero;
        }

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName)
        {
            return GameAssembly.Resolve<NativeClass>(clazz).Fields.TryGetValue(fieldName, out NativeField field) ? field.Pointer : IntPtr.Zero;
        }

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, uint token)
        {
            return GameAssembly.Resolve<NativeClass>(clazz).Methods.Find(method => method.Token == token)?.Pointer ?? IntPtr.Zero;
        }

        public static uint il2cpp_field_get_offset(IntPtr field)
        {
            return GameAssembly.Resolve<NativeField>(field).Offset;
        }

        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
            if (klass == IntPtr.Zero)
            {
                throw new ArgumentException("The native class was not found.", nameof(klass));
            }
        }

        /// <summary>A new zeroed object of the class; for a value type, a boxed zero value. No
        /// constructor runs.</summary>
        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)GameAssembly.Resolve<NativeClass>(klass).Size);
            *(IntPtr*)obj = klass;
            return obj;
        }

        /// <summary>The override of the method, by name, in the object's class or the nearest class
        /// between it and the method's own class; else the method itself.</summary>
        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
        {
            NativeMethod target = GameAssembly.Resolve<NativeMethod>(method);
            for (NativeClass klass = GameAssembly.Resolve<NativeClass>(*(IntPtr*)obj); klass != null && klass != target.Class; klass = klass.Parent)
            {
                NativeMethod found = klass.Methods.Find(candidate => candidate.Name == target.Name);
                if (found != null)
                {
                    return found.Pointer;
                }
            }
            return method;
        }

        /// <summary>Runs the native method. When it fails, its native exception comes back through
        /// exc and the call returns zero.</summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            NativeMethod target = GameAssembly.Resolve<NativeMethod>(method);
            IntPtr[] arguments = new IntPtr[target.ParameterCount];
            for (int i = 0; i < arguments.Length; i++)
            {
                arguments[i] = (IntPtr)param[i];
            }
            try
            {
                return GameAssembly.Invoke(target, obj, arguments);
            }
            catch (Exception e)
            {
                exc = GameAssembly.NewException(e.Message);
                return IntPtr.Zero;
            }
        }

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr val)
        {
            *(IntPtr*)targetAddress = val;
        }

        /// <summary>A new box of the value class holding a copy of the value at data.</summary>
        public static IntPtr il2cpp_value_box(IntPtr klass, IntPtr data)
        {
            IntPtr box = il2cpp_object_new(klass);
            int size = GameAssembly.Resolve<NativeClass>(klass).Size - GameAssembly.HeaderSize;
            Buffer.MemoryCopy((void*)data, (void*)il2cpp_object_unbox(box), size, size);
            return box;
        }

        public static IntPtr il2cpp_object_unbox(IntPtr obj)
        {
            return obj + GameAssembly.HeaderSize;
        }

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
        {
            return obj?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            IntPtr pointer = Il2CppObjectBaseToPtr(obj);
            if (pointer == IntPtr.Zero)
            {
                throw new NullReferenceException("The wrapper stands for no native object.");
            }
            return pointer;
        }
    }
}
