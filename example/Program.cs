/*
 * The library's example: for each text given, it builds NonPII and SecurityArtifact over a native
 * string and prints what their native methods give, then writes the given member types into a
 * native DynamicallyAccessedMembersAttribute and reads them back.
 * Usage: dotnet run --project example -- <member types> <text> [<text>...]
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppMicrosoft.IdentityModel.Logging;
using Il2CppSystem.Diagnostics.CodeAnalysis;

if (args.Length < 2 || !Enum.TryParse(args[0], out DynamicallyAccessedMemberTypes memberTypes))
{
	Console.WriteLine("usage: dotnet run --project example -- <member types, e.g. PublicConstructors,PublicMethods> <text> [<text>...]");
	return 1;
}

// The callback computes its result from the native argument: the text in upper case.
Il2CppSystem.Func<Il2CppSystem.Object, string> upper = (Func<Il2CppSystem.Object, string>)(argument => IL2CPP.Il2CppStringToManaged(argument.Pointer).ToUpperInvariant());
foreach (string text in args[1..])
{
	var argument = new Il2CppSystem.Object(IL2CPP.ManagedStringToIl2Cpp(text));
	var nonPii = new NonPII(argument);
	Console.WriteLine($"NonPII.ToString(): {nonPii}");
	Console.WriteLine($"NonPII.Argument: {IL2CPP.Il2CppStringToManaged(nonPii.Argument.Pointer)}");
	Console.WriteLine($"NonPII._Argument_k__BackingField: {IL2CPP.Il2CppStringToManaged(nonPii._Argument_k__BackingField.Pointer)}");
	var artifact = new SecurityArtifact(argument, upper);
	Console.WriteLine($"SecurityArtifact.ToString(): {artifact}");
	Console.WriteLine($"SecurityArtifact.UnsafeToString(): {artifact.UnsafeToString()}");
	Console.WriteLine($"ISafeLogSecurityArtifact.UnsafeToString(): {new ISafeLogSecurityArtifact(artifact.Pointer).UnsafeToString()}");
}

var attribute = new DynamicallyAccessedMembersAttribute(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr));
attribute._MemberTypes_k__BackingField = memberTypes;
Console.WriteLine($"DynamicallyAccessedMembersAttribute._MemberTypes_k__BackingField: {attribute._MemberTypes_k__BackingField}");
Console.WriteLine($"DynamicallyAccessedMembersAttribute._MemberTypes_k__BackingField.HasFlag(PublicParameterlessConstructor): {attribute._MemberTypes_k__BackingField.HasFlag(DynamicallyAccessedMemberTypes.PublicParameterlessConstructor)}");
return 0;
