/*
 * Carries one report subscription between server and client. It has flat fields for a single
 * parameter, two lists of ReportParameters, and the subscription's own schedule, email, status and
 * audit fields, which satisfy IReportSubscriptionTelerik and ISchedule. TKey must be a value type,
 * so the optional keys such as ContactID are Nullable<TKey>.
 */
using Reinforced.Typings.Attributes;
using Talrenia.Common.Calculations;
using Talrenia.TelerikReporting.Models;

namespace Talrenia.TelerikReporting.ViewModels;

/// <summary>
/// Reinforced.Typings emits a TypeScript interface from this class, so renaming or retyping a
/// property also changes the generated client shape.
/// </summary>
[TsInterface]
public class ReportSubscriptionTelerikViewModel<TKey> : IReportSubscriptionTelerik<TKey>, ISchedule where TKey : struct, IEquatable<TKey>
{
    public string FullName { get; set; }
    public string ParameterName { get; set; }
    public string ParameterValue { get; set; }
    public string ParameterDataType { get; set; }
    /// <summary>
    /// These two flags are held as strings here, whereas ReportParameters keeps IsNullable and
    /// IsMultiSelect as bool.
    /// </summary>
    public string IsNullable { get; set; }
    public string IsMultiSelect { get; set; }

    public string NextScheduledRunString { get; set; }

    public List<ReportParameters> ReportParameters { get; set; }

    public List<ReportParameters> gridReportParameters { get; set; }

    #region ReportSubscriptionTelerik 

    public bool Active { get; set; }
    public string ActiveEnvironments { get; set; }
    public TKey? ContactID { get; set; }
    public string EmailBody { get; set; }
    public string EmailBodyWithTags { get; set; }

    public string EmailSubject { get; set; }
    public string Format { get; set; }
    public int? Frequency { get; set; }
    public TKey IDReportSubscriptionTelerik { get; set; }
    public string Interval { get; set; }
    public DateTime? LastErrorDate { get; set; }
    public TKey? LastReportSubscriptionTelerikRunID { get; set; }
    public DateTime? LastRun { get; set; }
    public DateTime? LastScheduleRun { get; set; }
    public string LastStatus { get; set; }
    public DateTime? NextScheduledRun { get; set; }

    public string ReportName { get; set; }
    public DateTime? StartDateTime { get; set; }
    public string AddUser { get; set; }
    public DateTime? AddDate { get; set; }
    public string ChangeUser { get; set; }
    public DateTime? ChangeDate { get; set; }

    #endregion ReportSubscriptionTelerik
}
