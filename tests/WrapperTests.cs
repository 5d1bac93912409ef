/*
 * Tests of the wrappers under src/, joined with the stand-in runtime as the example joins them: one
 * per job, then the error paths that the jobs rest on.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppMicrosoft.IdentityModel.Logging;
using Il2CppSystem.Diagnostics.CodeAnalysis;
using Xunit;

namespace Security.Tests;

public class WrapperTests
{
	private static Il2CppSystem.Object Text(string text) => new(IL2CPP.ManagedStringToIl2Cpp(text));

	private static string Managed(Il2CppSystem.Object obj) => IL2CPP.Il2CppStringToManaged(obj.Pointer);

	/// <summary>
	/// The return converts through the implicit operator, so each call makes a new native delegate
	/// with its own pointer.
	/// </summary>
	private static Il2CppSystem.Func<Il2CppSystem.Object, string> Callback(Func<Il2CppSystem.Object, string> function) => function;

	[Fact]
	public void NonPIIHoldsItsArgument()
	{
		var nonPii = new NonPII(Text("alice"));
		Assert.Equal("alice", Managed(nonPii.Argument));
		Assert.Equal("alice", Managed(nonPii._Argument_k__BackingField));
		Assert.Equal("alice", nonPii.ToString());
		nonPii.Argument = Text("bob");
		Assert.Equal("bob", Managed(nonPii._Argument_k__BackingField));
		nonPii._Argument_k__BackingField = Text("carol");
		Assert.Equal("carol", Managed(nonPii.Argument));
		// An instance built with no argument is expected to read its argument as null.
		Assert.Null(new NonPII().Argument);
	}

	[Fact]
	public void SecurityArtifactHidesItsArgumentUnlessAskedUnsafely()
	{
		var callback = Callback(argument => Managed(argument).ToUpperInvariant());
		var artifact = new SecurityArtifact(Text("alice"), callback);
		Assert.Equal("alice", Managed(artifact.Argument));
		Assert.Equal(callback.Pointer, artifact._callback.Pointer);
		// The safe form names only the argument's class, for example "[hidden System.String]".
		Assert.DoesNotContain("alice", artifact.ToString());
		Assert.Equal("ALICE", artifact.UnsafeToString());
		// Replacing the callback changes what UnsafeToString returns: "alice" has 5 characters, so
		// the result is "5".
		artifact._callback = Callback(argument => Managed(argument).Length.ToString());
		Assert.Equal("5", artifact.UnsafeToString());
	}

	[Fact]
	public void ISafeLogSecurityArtifactRunsTheArtifactsUnsafeToString()
	{
		var artifact = new SecurityArtifact(Text("alice"), Callback(argument => Managed(argument) + "!"));
		// The interface call reaches the artifact's own body through the registered override,
		// which unboxes the value type before running it.
		Assert.Equal(artifact.UnsafeToString(), new ISafeLogSecurityArtifact(artifact.Pointer).UnsafeToString());
	}

	[Fact]
	public void DynamicallyAccessedMembersAttributeHoldsItsMemberTypes()
	{
		var attribute = new DynamicallyAccessedMembersAttribute(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr));
		attribute._MemberTypes_k__BackingField = DynamicallyAccessedMemberTypes.PublicConstructors;
		Assert.Equal(DynamicallyAccessedMemberTypes.PublicConstructors, attribute._MemberTypes_k__BackingField);
		// PublicConstructors includes the parameterless-constructor bit, so HasFlag holds.
		Assert.True(attribute._MemberTypes_k__BackingField.HasFlag(DynamicallyAccessedMemberTypes.PublicParameterlessConstructor));
		// Every defined flag must lie within All.
		foreach (DynamicallyAccessedMemberTypes flag in Enum.GetValues<DynamicallyAccessedMemberTypes>())
			Assert.True(DynamicallyAccessedMemberTypes.All.HasFlag(flag), flag.ToString());
	}

	[Fact]
	public void WrappersOverAZeroPointerAreRefused()
	{
		// A wrapper over a zero pointer must fail with NullReferenceException rather than reading
		// native memory.
		Assert.Throws<NullReferenceException>(() => new NonPII(IntPtr.Zero).ToString());
		Assert.Throws<NullReferenceException>(() => new SecurityArtifact(IntPtr.Zero).UnsafeToString());
		Assert.Throws<NullReferenceException>(() => new ISafeLogSecurityArtifact(IntPtr.Zero).UnsafeToString());
		Assert.Throws<NullReferenceException>(() => new DynamicallyAccessedMembersAttribute(IntPtr.Zero)._MemberTypes_k__BackingField);
	}

	[Fact]
	public void AThrowingCallbackComesBackAsIl2CppException()
	{
		var artifact = new SecurityArtifact(Text("alice"), Callback(argument => throw new InvalidOperationException("callback failed")));
		// The runtime catches the callback's exception and stores its message in a native
		// exception, which comes back to managed code as Il2CppException with that same message.
		Assert.Equal("callback failed", Assert.Throws<Il2CppException>(() => artifact.UnsafeToString()).Message);
	}
}
