/*
 * Replacement for Il2CppInterop's runtime, which no registry here serves: only the members that the
 * wrappers under src/ call, written over the stand-in native runtime (NativeRuntime.cs) as the real
 * ones are over the game's. Pointers to native objects travel as nint; a wrapper holds one in
 * Pointer. Il2CppSystem holds the base wrappers of the game's core library that the wrappers derive
 * from or hand to native code.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Common
{
	// The wrappers name this namespace in a using, though none of the types they call lives here.
	internal static class NamespaceAnchor
	{
	}
}

namespace Il2CppInterop.Common.Attributes
{
	public sealed class CallerCountAttribute : Attribute
	{
		public CallerCountAttribute(int count)
		{
		}
	}

	public sealed class CachedScanResultsAttribute : Attribute
	{
		public uint RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;
		public long MetadataInitTokenRva, MetadataInitFlagRva;
	}

	public sealed class OriginalNameAttribute : Attribute
	{
		public OriginalNameAttribute(string assembly, string ns, string name)
		{
		}
	}
}

namespace Il2CppInterop.Runtime
{
	public static unsafe partial class IL2CPP
	{
		public static nint GetIl2CppClass(string assembly, string ns, string name) => il2cpp_class_from_name(assembly, ns, name);

		public static nint GetIl2CppField(nint klass, string name) => il2cpp_class_get_field_from_name(klass, name);

		public static nint GetIl2CppMethodByToken(nint klass, int token) => il2cpp_class_get_method_from_token(klass, token);

		public static nint Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? 0;

		public static nint Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) => obj == null || obj.Pointer == 0 ? throw new NullReferenceException() : obj.Pointer;

		/// <summary>
		/// A native string is the object header, an int length, then its UTF-16 characters.
		/// </summary>
		public static string Il2CppStringToManaged(nint str) => str == 0 ? null : new string((char*)(str + 20), 0, *(int*)(str + 16));

		public static nint ManagedStringToIl2Cpp(string text) => text == null ? 0 : il2cpp_string_new(text);
	}

	/// <summary>
	/// One native class pointer per wrapper type. Reading it first runs T's static constructor, which
	/// resolves the pointer, so a type that nothing has touched yet can still be allocated.
	/// </summary>
	public static class Il2CppClassPointerStore<T>
	{
		public static nint NativeClassPtr;

		static Il2CppClassPointerStore() => RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
	}

	/// <summary>
	/// A native exception rethrown in managed code, with the native exception's message.
	/// </summary>
	public sealed unsafe class Il2CppException : Exception
	{
		public Il2CppException(nint exception)
			: base(IL2CPP.Il2CppStringToManaged(*(nint*)(exception + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Exception"), "_message")))))
		{
		}

		public static void RaiseExceptionIfNecessary(nint exception)
		{
			if (exception != 0)
				throw new Il2CppException(exception);
		}
	}
}

namespace Il2CppInterop.Runtime.Runtime
{
	public static class Il2CppObjectPool
	{
		/// <summary>
		/// Wraps a native pointer in a new T through T's (nint) constructor; nothing is pooled.
		/// </summary>
		public static T Get<T>(nint pointer) => (T)Activator.CreateInstance(typeof(T), pointer);
	}
}

namespace Il2CppInterop.Runtime.InteropTypes
{
	public class Il2CppObjectBase
	{
		public Il2CppObjectBase(nint pointer) => Pointer = pointer;

		public nint Pointer { get; }
	}
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
	// The wrappers name this namespace in a using, though none of the types they call lives here.
	internal static class NamespaceAnchor
	{
	}
}

namespace Il2CppInterop.Runtime.Attributes
{
	// The wrappers name this namespace in a using, though none of the types they call lives here.
	internal static class NamespaceAnchor
	{
	}
}

namespace Il2CppSystem
{
	public class Object : Il2CppObjectBase
	{
		public Object(nint pointer)
			: base(pointer)
		{
		}
	}

	public class ValueType : Object
	{
		public ValueType(nint pointer)
			: base(pointer)
		{
		}
	}

	public class Attribute : Object
	{
		public Attribute(nint pointer)
			: base(pointer)
		{
		}
	}

	public sealed class Func<T, TResult> : Object
	{
		public Func(nint pointer)
			: base(pointer)
		{
		}

		/// <summary>
		/// Makes a native delegate object. When native code invokes it, the native argument is wrapped
		/// as T, the managed function runs, and its result goes back as a native pointer, a string as
		/// a native string.
		/// </summary>
		public static unsafe implicit operator Func<T, TResult>(System.Func<T, TResult> function) => new(IL2CPP.il2cpp_delegate_new((self, args) =>
		{
			nint argument = (nint)args[0];
			object result = function(argument == 0 ? default : Il2CppObjectPool.Get<T>(argument));
			return result is string text ? IL2CPP.ManagedStringToIl2Cpp(text) : IL2CPP.Il2CppObjectBaseToPtr(result as Il2CppObjectBase);
		}));
	}
}
