/*
 * A flags enum naming kinds of members that can be accessed, which can be combined with bitwise
 * OR.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;

namespace Il2CppSystem.Diagnostics.CodeAnalysis;

[OriginalName("Microsoft.IdentityModel.Logging.dll", "System.Diagnostics.CodeAnalysis", "DynamicallyAccessedMemberTypes")]
[System.Flags]
public enum DynamicallyAccessedMemberTypes
{
	None = 0,
	PublicParameterlessConstructor = 1,
	/// <summary>
	/// 3 is 1 | 2, so PublicConstructors also carries the PublicParameterlessConstructor bit, and a
	/// HasFlag test for that bit on it returns true.
	/// </summary>
	PublicConstructors = 3,
	NonPublicConstructors = 4,
	PublicMethods = 8,
	NonPublicMethods = 0x10,
	PublicFields = 0x20,
	NonPublicFields = 0x40,
	PublicNestedTypes = 0x80,
	NonPublicNestedTypes = 0x100,
	PublicProperties = 0x200,
	NonPublicProperties = 0x400,
	PublicEvents = 0x800,
	NonPublicEvents = 0x1000,
	Interfaces = 0x2000,
	/// <summary>
	/// -1 sets every bit of the int, so All contains each flag above.
	/// </summary>
	All = -1
}
