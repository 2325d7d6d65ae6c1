/*
 * Base class for reports. It holds progress fields (instance id, percentage, and complete and
 * spinner flags) and exposes ReportFile, which is read by reflection.
 */
using System.Reflection;

namespace Talrenia.TelerikReporting.Reports;

public abstract class ReportBase
{
    // Progress tracking
    public string InstanceId { get; set; }
    public decimal ProgressPercentage { get; set; }
    public bool ProgressComplete { get; set; }
    public bool ProgressSpinner { get; set; }

    // Report file taken from the concrete report's [Report(ReportFile=...)] attribute.
    public string ReportFile
    {
        get
        {
            // GetType() returns the concrete subclass. Its own Report attribute comes first, then
            // those it inherits; a class with none has a null reportAttribute and the next line throws.
            var reportAttribute = GetType().GetCustomAttributes<ReportAttribute>().FirstOrDefault();
            return reportAttribute.ReportFile;
        }
    }
}
