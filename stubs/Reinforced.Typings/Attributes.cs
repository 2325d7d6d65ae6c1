/*
 * Stand-in for the attributes of the Reinforced.Typings package, which NuGet does not serve here:
 * TsInterface marks a class whose TypeScript interface is emitted, and TsProperty(Type = ...)
 * replaces the TypeScript type computed for a property.
 */
namespace Reinforced.Typings.Attributes;

[AttributeUsage(AttributeTargets.Class)]
public class TsInterfaceAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.Property)]
public class TsPropertyAttribute : Attribute
{
    public string Type { get; set; }
}
