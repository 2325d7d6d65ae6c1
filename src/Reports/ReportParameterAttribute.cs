/*
 * Attribute that tags a property with a report parameter name; it can be applied several times to
 * the same property.
 */
namespace Talrenia.TelerikReporting.Reports;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
public sealed class ReportParameterAttribute : Attribute
{
    public string ParameterName { get; set; }
}
