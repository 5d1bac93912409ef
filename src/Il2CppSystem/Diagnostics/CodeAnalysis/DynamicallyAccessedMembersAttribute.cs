/*
 * Exposes the member-types field of a native runtime attribute object to managed code. The static
 * constructor finds the native class, initializes it, and caches handles to its backing field and
 * constructor. The property then adds the field's offset to the object's native address and reads
 * or writes the enum value there directly.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Attributes;

namespace Il2CppSystem.Diagnostics.CodeAnalysis
{
public sealed class DynamicallyAccessedMembersAttribute : Attribute
{
private static readonly IntPtr NativeFieldInfoPtr__MemberTypes_k__BackingField;
private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_DynamicallyAccessedMemberTypes_0;
static DynamicallyAccessedMembersAttribute()
{
    Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("Microsoft.IdentityModel.Logging.dll", "System.Diagnostics.CodeAnalysis", "DynamicallyAccessedMembersAttribute");
    // Initializes the native class before its field and method handles are queried.
    IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr);
    NativeFieldInfoPtr__MemberTypes_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr, "<MemberTypes>k__BackingField");
    NativeMethodInfoPtr__ctor_Public_Void_DynamicallyAccessedMemberTypes_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DynamicallyAccessedMembersAttribute>.NativeClassPtr, 100663297);
}
/// <summary>
/// Wraps an existing native object, whose address the property uses.
/// </summary>
public DynamicallyAccessedMembersAttribute(IntPtr pointer) : base(pointer) { }
public unsafe DynamicallyAccessedMemberTypes _MemberTypes_k__BackingField
{
    get
    {
        // Field address is object start plus field offset; the NotNull conversion rejects a
        // wrapper without a native object.
        IntPtr val = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__MemberTypes_k__BackingField);
        return *(DynamicallyAccessedMemberTypes*)val;
    }
    set
    {
        IntPtr val = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__MemberTypes_k__BackingField);
        *(DynamicallyAccessedMemberTypes*)val = value;
    }
}
}
}
