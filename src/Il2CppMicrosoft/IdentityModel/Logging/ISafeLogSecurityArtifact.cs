/*
 * Gives managed code access to a native interface: the static constructor resolves the native
 * class and its UnsafeToString method once, and UnsafeToString calls that method on the wrapped
 * object and returns the native string as a managed one.
 */
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using System;
using System.Runtime.CompilerServices;

namespace Il2CppMicrosoft.IdentityModel.Logging;

public class ISafeLogSecurityArtifact : Il2CppObjectBase
{
	private static readonly nint NativeMethodInfoPtr_UnsafeToString_Public_Abstract_Virtual_New_String_0;

	[CallerCount(0)]
	public unsafe virtual string UnsafeToString()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint exception = default;
		// The virtual lookup picks the implementation of the object's runtime class; the argument
		// array is null because the method takes no parameters.
		nint result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_UnsafeToString_Public_Abstract_Virtual_New_String_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
		// Rethrows a native exception before the result is converted.
		Il2CppException.RaiseExceptionIfNecessary(exception);
		return IL2CPP.Il2CppStringToManaged(result);
	}

	static ISafeLogSecurityArtifact()
	{
		Il2CppClassPointerStore<ISafeLogSecurityArtifact>.NativeClassPtr = IL2CPP.GetIl2CppClass("Microsoft.IdentityModel.Logging.dll", "Microsoft.IdentityModel.Logging", "ISafeLogSecurityArtifact");
		// Looks the method up by its metadata token within the class resolved above.
		NativeMethodInfoPtr_UnsafeToString_Public_Abstract_Virtual_New_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ISafeLogSecurityArtifact>.NativeClassPtr, 100663323);
	}

	/// <summary>
	/// Wraps an existing native object pointer.
	/// </summary>
	public ISafeLogSecurityArtifact(nint pointer)
		: base(pointer)
	{
	}
}
