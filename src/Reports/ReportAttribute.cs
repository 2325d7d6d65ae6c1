/*
 * Attribute that names the report file for a class; ReportBase reads it.
 */
namespace Talrenia.TelerikReporting.Reports;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public class ReportAttribute : Attribute
{
    public string ReportFile { get; set; }
}
