/*
 * The contract of one report subscription: its schedule, email, status and audit fields, keyed by
 * TKey. ReportSubscriptionTelerikViewModel carries it to and from the client.
 */
namespace Talrenia.TelerikReporting.Models;

public interface IReportSubscriptionTelerik<TKey> where TKey : struct, IEquatable<TKey>
{
    bool Active { get; set; }
    string ActiveEnvironments { get; set; }
    TKey? ContactID { get; set; }
    string EmailBody { get; set; }
    string EmailBodyWithTags { get; set; }
    string EmailSubject { get; set; }
    string Format { get; set; }
    int? Frequency { get; set; }
    TKey IDReportSubscriptionTelerik { get; set; }
    string Interval { get; set; }
    DateTime? LastErrorDate { get; set; }
    TKey? LastReportSubscriptionTelerikRunID { get; set; }
    DateTime? LastRun { get; set; }
    DateTime? LastScheduleRun { get; set; }
    string LastStatus { get; set; }
    DateTime? NextScheduledRun { get; set; }
    string ReportName { get; set; }
    DateTime? StartDateTime { get; set; }
    string AddUser { get; set; }
    DateTime? AddDate { get; set; }
    string ChangeUser { get; set; }
    DateTime? ChangeDate { get; set; }
}
