/*
 * Stand-in for the game's native IL2CPP runtime, the host that the wrappers call into. The real one
 * ships with the game and is not part of this project; this one is managed code that does what its
 * il2cpp_* exports do for the wrappers, on objects in real unmanaged, zeroed memory. An object is a
 * 16-byte header (class handle, then a spare word) and then its fields, 8 bytes each. A handle to a
 * class, field or method is its index in one list, plus one; a name or token not found gives 0. At
 * start it registers the base classes and loads the logging assembly (LoggingAssembly.cs). No GC,
 * no threads, no caches.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime;

public static unsafe partial class IL2CPP
{
	/// <summary>
	/// A native method's body: it takes the instance and the argument slots and returns a native
	/// pointer or 0. Slot i holds the object pointer of a reference parameter and a pointer to the
	/// value of a value parameter.
	/// </summary>
	internal delegate nint MethodBody(nint instance, void** args);

	internal sealed class NativeClass(string fullName, bool isValueType, int size)
	{
		public readonly string FullName = fullName;
		public readonly bool IsValueType = isValueType;
		public readonly int Size = size;
		public readonly Dictionary<string, nint> Fields = new();
		public readonly Dictionary<int, nint> Methods = new();
		// Maps a method of an interface that the class implements to the class's implementation.
		public readonly Dictionary<nint, nint> Overrides = new();
	}

	private static readonly List<object> Handles = new();
	private static readonly Dictionary<string, nint> Classes = new();
	internal static readonly nint StringClass, ExceptionClass, FuncClass;

	static IL2CPP()
	{
		RegisterClass("mscorlib.dll", "System", "Object", false);
		StringClass = RegisterClass("mscorlib.dll", "System", "String", false);
		ExceptionClass = RegisterClass("mscorlib.dll", "System", "Exception", false, "_message");
		FuncClass = RegisterClass("mscorlib.dll", "System", "Func`2", false);
		LoggingAssembly.Load();
	}

	private static nint NewHandle(object target)
	{
		Handles.Add(target);
		return Handles.Count;
	}

	private static T Resolve<T>(nint handle) => (T)Handles[(int)handle - 1];

	internal static NativeClass ClassOf(nint obj) => Resolve<NativeClass>(*(nint*)obj);

	internal static nint RegisterClass(string assembly, string ns, string name, bool isValueType, params string[] fields)
	{
		var klass = new NativeClass($"{ns}.{name}", isValueType, 16 + 8 * fields.Length);
		for (int i = 0; i < fields.Length; i++)
			klass.Fields[fields[i]] = NewHandle((uint)(16 + 8 * i));
		return Classes[$"{assembly}/{klass.FullName}"] = NewHandle(klass);
	}

	internal static nint RegisterMethod(nint klass, int token, MethodBody body) => Resolve<NativeClass>(klass).Methods[token] = NewHandle(body);

	/// <summary>
	/// Makes klass implement interfaceMethod with method. A value type's implementation receives the
	/// boxed object, so the handle registered for it unboxes before it runs the value type's body.
	/// </summary>
	internal static void RegisterOverride(nint klass, nint interfaceMethod, nint method)
	{
		NativeClass target = Resolve<NativeClass>(klass);
		MethodBody body = Resolve<MethodBody>(method);
		target.Overrides[interfaceMethod] = target.IsValueType ? NewHandle((MethodBody)((obj, args) => body(il2cpp_object_unbox(obj), args))) : method;
	}

	internal static nint il2cpp_class_from_name(string assembly, string ns, string name) => Classes.GetValueOrDefault($"{assembly}/{ns}.{name}");

	internal static nint il2cpp_class_get_field_from_name(nint klass, string name) => Resolve<NativeClass>(klass).Fields.GetValueOrDefault(name);

	internal static nint il2cpp_class_get_method_from_token(nint klass, int token) => Resolve<NativeClass>(klass).Methods.GetValueOrDefault(token);

	// No class here holds static data, so there is nothing to initialize.
	public static void il2cpp_runtime_class_init(nint klass)
	{
	}

	public static uint il2cpp_field_get_offset(nint field) => Resolve<uint>(field);

	public static nint il2cpp_object_new(nint klass)
	{
		nint obj = (nint)NativeMemory.AllocZeroed((nuint)Resolve<NativeClass>(klass).Size);
		*(nint*)obj = klass;
		return obj;
	}

	public static nint il2cpp_object_unbox(nint obj) => obj + 16;

	public static void il2cpp_gc_wbarrier_set_field(nint obj, nint fieldAddress, nint value) => *(nint*)fieldAddress = value;

	public static nint il2cpp_object_get_virtual_method(nint obj, nint method) => ClassOf(obj).Overrides.GetValueOrDefault(method, method);

	/// <summary>
	/// Runs a method's body. An exception that the body throws comes back through exception as a
	/// native exception object that keeps its message, and the result is then 0.
	/// </summary>
	public static nint il2cpp_runtime_invoke(nint method, nint obj, void** args, ref nint exception)
	{
		try
		{
			return Resolve<MethodBody>(method)(obj, args);
		}
		catch (Exception e)
		{
			exception = il2cpp_object_new(ExceptionClass);
			*(nint*)(exception + (int)il2cpp_field_get_offset(il2cpp_class_get_field_from_name(ExceptionClass, "_message"))) = il2cpp_string_new(e.Message);
			return 0;
		}
	}

	internal static nint il2cpp_string_new(string text)
	{
		nint str = (nint)NativeMemory.AllocZeroed((nuint)(20 + 2 * text.Length));
		*(nint*)str = StringClass;
		*(int*)(str + 16) = text.Length;
		text.CopyTo(new Span<char>((void*)(str + 20), text.Length));
		return str;
	}

	/// <summary>
	/// Makes a native Func delegate whose spare header word holds the handle of the method it runs.
	/// </summary>
	internal static nint il2cpp_delegate_new(MethodBody invoke)
	{
		nint del = il2cpp_object_new(FuncClass);
		*(nint*)(del + 8) = NewHandle(invoke);
		return del;
	}

	internal static nint InvokeDelegate(nint del, nint argument)
	{
		void** args = stackalloc void*[1];
		args[0] = (void*)argument;
		return Resolve<MethodBody>(*(nint*)(del + 8))(del, args);
	}
}
