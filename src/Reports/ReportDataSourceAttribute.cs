/*
 * Attribute that tags a method as a named report data source, with a flag that marks it as one
 * that feeds parameters.
 */
namespace Talrenia.TelerikReporting.Reports;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
public sealed class ReportDataSourceAttribute : Attribute
{
    public string DataSourceName { get; set; }
    public bool ParameterDataSource { get; set; }
}
