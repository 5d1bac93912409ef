/*
 * Stand-in for the native code of the game's logging assembly, the classes that the wrappers under
 * src/ resolve: it registers them in the stand-in runtime under the names and metadata tokens that
 * the wrappers pass, with bodies that work on the data in native memory. A value type's own bodies
 * receive its unboxed data, where field i lies at 8 * i.
 */
using System;

namespace Il2CppInterop.Runtime;

internal static unsafe class LoggingAssembly
{
	private const string Assembly = "Microsoft.IdentityModel.Logging.dll";
	private const string Logging = "Microsoft.IdentityModel.Logging";

	internal static void Load()
	{
		nint nonPii = IL2CPP.RegisterClass(Assembly, Logging, "NonPII", true, "<Argument>k__BackingField");
		IL2CPP.RegisterMethod(nonPii, 100663342, GetArgument);
		IL2CPP.RegisterMethod(nonPii, 100663343, SetArgument);
		IL2CPP.RegisterMethod(nonPii, 100663344, SetArgument);
		IL2CPP.RegisterMethod(nonPii, 100663345, (data, args) => Text(*(nint*)data));

		nint safeLog = IL2CPP.RegisterClass(Assembly, Logging, "ISafeLogSecurityArtifact", false);
		nint abstractUnsafeToString = IL2CPP.RegisterMethod(safeLog, 100663323, (obj, args) => throw new EntryPointNotFoundException("ISafeLogSecurityArtifact.UnsafeToString is abstract"));

		nint artifact = IL2CPP.RegisterClass(Assembly, Logging, "SecurityArtifact", true, "<Argument>k__BackingField", "_callback");
		IL2CPP.RegisterMethod(artifact, 100663346, GetArgument);
		IL2CPP.RegisterMethod(artifact, 100663347, SetArgument);
		IL2CPP.RegisterMethod(artifact, 100663348, (data, args) =>
		{
			((nint*)data)[0] = (nint)args[0];
			((nint*)data)[1] = (nint)args[1];
			return 0;
		});
		// The safe form names the argument's class but never holds its text.
		IL2CPP.RegisterMethod(artifact, 100663349, (data, args) => *(nint*)data == 0 ? IL2CPP.il2cpp_string_new("Null") : IL2CPP.il2cpp_string_new($"[hidden {IL2CPP.ClassOf(*(nint*)data).FullName}]"));
		nint unsafeToString = IL2CPP.RegisterMethod(artifact, 100663350, (data, args) => ((nint*)data)[1] == 0 ? Text(*(nint*)data) : IL2CPP.InvokeDelegate(((nint*)data)[1], *(nint*)data));
		IL2CPP.RegisterOverride(artifact, abstractUnsafeToString, unsafeToString);

		nint attribute = IL2CPP.RegisterClass(Assembly, "System.Diagnostics.CodeAnalysis", "DynamicallyAccessedMembersAttribute", false, "<MemberTypes>k__BackingField");
		IL2CPP.RegisterMethod(attribute, 100663297, (obj, args) =>
		{
			*(int*)(obj + 16) = *(int*)args[0];
			return 0;
		});
	}

	private static nint GetArgument(nint data, void** args) => *(nint*)data;

	private static nint SetArgument(nint data, void** args)
	{
		*(nint*)data = (nint)args[0];
		return 0;
	}

	/// <summary>
	/// The argument's text: a native string itself, else its class's full name, and "Null" for null.
	/// </summary>
	private static nint Text(nint argument)
	{
		if (argument == 0)
			return IL2CPP.il2cpp_string_new("Null");
		return *(nint*)argument == IL2CPP.StringClass ? argument : IL2CPP.il2cpp_string_new(IL2CPP.ClassOf(argument).FullName);
	}
}
