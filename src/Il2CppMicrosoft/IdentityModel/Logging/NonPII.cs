/*
 * Wraps a boxed native value of the identity library's NonPII type, so managed code can build one,
 * read or replace the object it holds, and get its text. The static constructor resolves the
 * native class, one field handle and four method handles. Every member below either reads and
 * writes the field directly in native memory or calls a native method through the runtime invoke
 * API, passing the unboxed data as the instance. Native exceptions come back through an out
 * pointer and are rethrown as managed exceptions right after each call.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;

namespace Il2CppMicrosoft.IdentityModel.Logging;

public sealed class NonPII : Il2CppSystem.ValueType
{
	/// <summary>
	/// Handle of the native backing field of Argument, set by the static constructor and used only
	/// to look up the field's byte offset.
	/// </summary>
	private static readonly nint NativeFieldInfoPtr__Argument_k__BackingField;

	/// <summary>
	/// Skips the native accessors: it reads or writes the field in place at its offset from the
	/// boxed object, so no native method runs.
	/// </summary>
	public unsafe Il2CppSystem.Object _Argument_k__BackingField
	{
		get
		{
			nint num = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint num2 = num + (int)IL2CPP.il2cpp_field_get_offset(NonPII.NativeFieldInfoPtr__Argument_k__BackingField);
			// Reads the raw object pointer stored in the field. Zero means the field holds null;
			// any other value is turned into a managed wrapper by the object pool.
			IntPtr value = *(nint*)num2;
			Il2CppSystem.Object result;
			if (value == IntPtr.Zero)
			{
				result = null;
			}
			else
			{
				result = Il2CppObjectPool.Get<Il2CppSystem.Object>(value);
			}
			return result;
		}
		set
		{
			nint num = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Stores through the GC write barrier rather than a plain pointer write, so the native
			// collector learns of the new reference this object now holds.
			IL2CPP.il2cpp_gc_wbarrier_set_field(num, num + (int)IL2CPP.il2cpp_field_get_offset(NonPII.NativeFieldInfoPtr__Argument_k__BackingField), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	private static readonly nint NativeMethodInfoPtr_get_Argument_Public_get_Object_0;

	public unsafe Il2CppSystem.Object Argument
	{
		[CallerCount(1)]
		[CachedScanResults(RefRangeStart = 14944u, RefRangeEnd = 14945u, XrefRangeStart = 14944u, XrefRangeEnd = 14945u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			nint ptr = default(nint);
			// Native value-type methods take the unboxed data as their instance, hence the unbox.
			// The getter has no parameters, so null is passed for the argument array.
			nint num = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Argument_Public_get_Object_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref ptr);
			Il2CppException.RaiseExceptionIfNecessary(ptr);
			return (num == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppSystem.Object>(num);
		}
		[CallerCount(1662)]
		[CachedScanResults(RefRangeStart = 14945u, RefRangeEnd = 16607u, XrefRangeStart = 14945u, XrefRangeEnd = 16607u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		set
		{
			nint ptr = default(nint);
			// A one-slot argument array on the stack holds the native pointer of the new value,
			// because the runtime invoke API takes an array of argument pointers.
			IntPtr* ptr2 = stackalloc IntPtr[1];
			*ptr2 = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Argument_Public_set_Void_Object_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)ptr2, ref ptr);
			Il2CppException.RaiseExceptionIfNecessary(ptr);
		}
	}

	private static readonly nint NativeMethodInfoPtr_set_Argument_Public_set_Void_Object_0;

	[CallerCount(1662)]
	[CachedScanResults(RefRangeStart = 14945u, RefRangeEnd = 16607u, XrefRangeStart = 14945u, XrefRangeEnd = 16607u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe NonPII(Il2CppSystem.Object argument)
		: this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<NonPII>.NativeClassPtr))
	{
		// This runs in two steps. The chained constructor has already allocated a fresh native
		// object and bound this wrapper to it; only then can the native constructor run on its
		// unboxed data, with argument as its single parameter.
		nint ptr = default(nint);
		IntPtr* ptr2 = stackalloc IntPtr[1];
		*ptr2 = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(argument);
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_Object_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)ptr2, ref ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
	}

	private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_Object_0;

	private static readonly nint NativeMethodInfoPtr_ToString_Public_Virtual_String_0;

	[CachedScanResults(RefRangeStart = 0u, RefRangeEnd = 0u, XrefRangeStart = 2197714u, XrefRangeEnd = 2197716u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	[CallerCount(0)]
	public unsafe override string ToString()
	{
		nint ptr = default(nint);
		nint num = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ToString_Public_Virtual_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
		// Converts the returned native string pointer into a managed string.
		return Il2CppInterop.Runtime.IL2CPP.Il2CppStringToManaged(num);
	}

	static NonPII()
	{
		// Order matters here. The class pointer must be resolved and the class initialized before
		// the field and method handles are looked up from it, and every member above reads those
		// handles.
		Il2CppInterop.Runtime.Il2CppClassPointerStore<NonPII>.NativeClassPtr = IL2CPP.GetIl2CppClass("Microsoft.IdentityModel.Logging.dll", "Microsoft.IdentityModel.Logging", "NonPII");
		IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<NonPII>.NativeClassPtr);
		NonPII.NativeFieldInfoPtr__Argument_k__BackingField = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<NonPII>.NativeClassPtr, "<Argument>k__BackingField");
		NonPII.NativeMethodInfoPtr_get_Argument_Public_get_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<NonPII>.NativeClassPtr, 100663342);
		NonPII.NativeMethodInfoPtr_set_Argument_Public_set_Void_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<NonPII>.NativeClassPtr, 100663343);
		NonPII.NativeMethodInfoPtr__ctor_Public_Void_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<NonPII>.NativeClassPtr, 100663344);
		NonPII.NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<NonPII>.NativeClassPtr, 100663345);
	}

	/// <summary>
	/// Binds the wrapper to an existing native object pointer without allocating; the constructor
	/// that takes argument chains to it.
	/// </summary>
	public NonPII(IntPtr pointer)
		: base(pointer)
	{
	}

	/// <summary>
	/// Allocates a new native object of this class but runs no native constructor on it.
	/// </summary>
	public NonPII()
		: base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<NonPII>.NativeClassPtr))
	{
	}
}
