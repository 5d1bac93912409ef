/*
 * Wraps a boxed native value of the identity library's SecurityArtifact type, which pairs an
 * object with a function from object to string. Managed code can create it from both, and can read
 * or replace the object either directly in memory or through the native accessors. It can also
 * reach the function field directly and ask the native side for two separate text forms. The
 * static constructor resolves the class, two field handles and five method handles, and all later
 * calls rely on them. Each native call passes the unboxed data as its instance and rethrows any
 * native exception as a managed one.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;

namespace Il2CppMicrosoft.IdentityModel.Logging;

public sealed class SecurityArtifact : Il2CppSystem.ValueType
{
	/// <summary>
	/// Handle of the native backing field of Argument. Only its offset is used, to reach the field
	/// inside the boxed object.
	/// </summary>
	private static readonly nint NativeFieldInfoPtr__Argument_k__BackingField;

	/// <summary>
	/// Direct in-memory access that skips the native Argument accessors, so no native code runs.
	/// </summary>
	public unsafe Il2CppSystem.Object _Argument_k__BackingField
	{
		get
		{
			nint num = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint num2 = num + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Argument_k__BackingField);
			// A zero pointer in the field maps to null; any other pointer is turned into a managed
			// wrapper by the object pool.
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
			// Written through the GC write barrier, so the native collector tracks the reference
			// that the field now holds.
			IL2CPP.il2cpp_gc_wbarrier_set_field(num, num + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Argument_k__BackingField), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	/// <summary>
	/// Handle of the native _callback field. No native accessor for it is resolved here, so the
	/// property below is the only way to read or replace it.
	/// </summary>
	private static readonly nint NativeFieldInfoPtr__callback;

	public unsafe Il2CppSystem.Func<Il2CppSystem.Object, string> _callback
	{
		get
		{
			nint num = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			nint num2 = num + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__callback);
			// Uses the same null mapping as the Argument field, but the pool wraps the pointer as
			// a function from object to string.
			IntPtr value = *(nint*)num2;
			Il2CppSystem.Func<Il2CppSystem.Object, string> result;
			if (value == IntPtr.Zero)
			{
				result = null;
			}
			else
			{
				result = Il2CppObjectPool.Get<Il2CppSystem.Func<Il2CppSystem.Object, string>>(value);
			}
			return result;
		}
		set
		{
			nint num = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Replaces the function reference through the write barrier, in the same way as the
			// Argument setter.
			IL2CPP.il2cpp_gc_wbarrier_set_field(num, num + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__callback), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	private static readonly nint NativeMethodInfoPtr_get_Argument_Private_get_Object_0;

	public unsafe Il2CppSystem.Object Argument
	{
		[CallerCount(1)]
		[CachedScanResults(RefRangeStart = 14944u, RefRangeEnd = 14945u, XrefRangeStart = 14944u, XrefRangeEnd = 14945u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		get
		{
			nint ptr = default(nint);
			// The instance passed is the unboxed data, as native value-type methods expect. The
			// getter takes no arguments, so null is passed.
			nint num = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Argument_Private_get_Object_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref ptr);
			Il2CppException.RaiseExceptionIfNecessary(ptr);
			return (num == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppSystem.Object>(num);
		}
		[CallerCount(1662)]
		[CachedScanResults(RefRangeStart = 14945u, RefRangeEnd = 16607u, XrefRangeStart = 14945u, XrefRangeEnd = 16607u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		set
		{
			nint ptr = default(nint);
			// A one-slot stack array holding the native pointer of the new value, which is the
			// single argument of the native setter.
			IntPtr* ptr2 = stackalloc IntPtr[1];
			*ptr2 = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value);
			IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Argument_Private_set_Void_Object_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)ptr2, ref ptr);
			Il2CppException.RaiseExceptionIfNecessary(ptr);
		}
	}

	private static readonly nint NativeMethodInfoPtr_set_Argument_Private_set_Void_Object_0;

	[CallerCount(0)]
	public unsafe SecurityArtifact(Il2CppSystem.Object argument, Il2CppSystem.Func<Il2CppSystem.Object, string> toStringCallback)
		: this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr))
	{
		// The chained constructor has already allocated the native object. Here the native
		// two-parameter constructor runs on its unboxed data.
		nint ptr = default(nint);
		IntPtr* ptr2 = stackalloc IntPtr[2];
		*ptr2 = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(argument);
		// Slot order must match the native parameter order, with the argument first and then the
		// callback. Swapping them would hand the native constructor values of the wrong types.
		ptr2[1] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(toStringCallback);
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_Object_Func_2_Object_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)ptr2, ref ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
	}

	private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_Object_Func_2_Object_String_0;

	private static readonly nint NativeMethodInfoPtr_ToString_Public_Virtual_String_0;

	private static readonly nint NativeMethodInfoPtr_UnsafeToString_Public_Virtual_Final_New_String_0;

	[CachedScanResults(RefRangeStart = 0u, RefRangeEnd = 0u, XrefRangeStart = 2197716u, XrefRangeEnd = 2197718u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	[CallerCount(0)]
	public unsafe override string ToString()
	{
		nint ptr = default(nint);
		nint num = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ToString_Public_Virtual_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
		// Converts the native string pointer returned by ToString into a managed string.
		return Il2CppInterop.Runtime.IL2CPP.Il2CppStringToManaged(num);
	}

	[CachedScanResults(RefRangeStart = 0u, RefRangeEnd = 0u, XrefRangeStart = 2197718u, XrefRangeEnd = 2197720u, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	[CallerCount(0)]
	public unsafe string UnsafeToString()
	{
		nint ptr = default(nint);
		// Invokes its own native method handle, distinct from the one ToString uses, and converts
		// the result in the same way.
		nint num = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_UnsafeToString_Public_Virtual_Final_New_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
		return Il2CppInterop.Runtime.IL2CPP.Il2CppStringToManaged(num);
	}

	static SecurityArtifact()
	{
		// The class pointer is resolved and the class initialized before any field or method
		// handle is looked up from it. Every member above reads these handles.
		Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr = IL2CPP.GetIl2CppClass("Microsoft.IdentityModel.Logging.dll", "Microsoft.IdentityModel.Logging", "SecurityArtifact");
		IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr);
		NativeFieldInfoPtr__Argument_k__BackingField = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr, "<Argument>k__BackingField");
		// Both field handles are looked up by their native names, so these strings must match the
		// field names in the native class exactly.
		NativeFieldInfoPtr__callback = IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr, "_callback");
		NativeMethodInfoPtr_get_Argument_Private_get_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr, 100663346);
		NativeMethodInfoPtr_set_Argument_Private_set_Void_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr, 100663347);
		NativeMethodInfoPtr__ctor_Public_Void_Object_Func_2_Object_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr, 100663348);
		NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr, 100663349);
		NativeMethodInfoPtr_UnsafeToString_Public_Virtual_Final_New_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr, 100663350);
	}

	/// <summary>
	/// Binds the wrapper to an existing native object without allocating; the constructor taking
	/// argument and callback chains to it.
	/// </summary>
	public SecurityArtifact(IntPtr pointer)
		: base(pointer)
	{
	}

	/// <summary>
	/// Allocates a native object but runs no native constructor, so neither the argument nor the
	/// callback is set through native code.
	/// </summary>
	public SecurityArtifact()
		: base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SecurityArtifact>.NativeClassPtr))
	{
	}
}
