/*
 * Stand-in for the TypeScript generator of the Reinforced.Typings package, which NuGet does not
 * serve here. Reinforced.Typings.targets runs it after a build with the built assembly and the
 * file to write: each public class marked [TsInterface] becomes an exported interface named I
 * plus the class's name, with a member per public property.
 */
using System.Reflection;
using System.Text;
using Reinforced.Typings.Attributes;

namespace Reinforced.Typings;

public static class TypeScriptEmitter
{
    public static void Main(string[] args)
    {
        var typeScript = new StringBuilder();
        foreach (var type in Assembly.LoadFrom(args[0]).GetExportedTypes().Where(t => t.IsClass && t.IsDefined(typeof(TsInterfaceAttribute))))
        {
            typeScript.AppendLine($"export interface {InterfaceName(type)} {{");
            foreach (var property in type.GetProperties())
            {
                var nullable = Nullable.GetUnderlyingType(property.PropertyType);
                var propertyType = property.GetCustomAttribute<TsPropertyAttribute>()?.Type ?? TypeName(nullable ?? property.PropertyType);
                typeScript.AppendLine($"    {property.Name}{(nullable == null ? ":" : "?:")} {propertyType};");
            }
            typeScript.AppendLine("}");
        }
        File.WriteAllText(args[1], typeScript.ToString());
    }

    private static string InterfaceName(Type type) => type.IsGenericType
        ? $"I{type.Name[..type.Name.IndexOf('`')]}<{string.Join(", ", type.GetGenericArguments().Select(a => a.Name))}>"
        : "I" + type.Name;

    private static string TypeName(Type type) =>
        type.IsGenericParameter ? type.Name
        : type == typeof(string) ? "string"
        : type == typeof(bool) ? "boolean"
        : type == typeof(DateTime) ? "Date"
        : !type.IsEnum && Type.GetTypeCode(type) is >= TypeCode.SByte and <= TypeCode.Decimal ? "number"
        : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? TypeName(type.GetGenericArguments()[0]) + "[]"
        : type.IsDefined(typeof(TsInterfaceAttribute)) ? InterfaceName(type)
        : "any";
}
