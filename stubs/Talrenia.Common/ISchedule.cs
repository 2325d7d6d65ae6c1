/*
 * Stand-in for ISchedule of Talrenia.Common, another library of the maker that no registry serves:
 * the schedule fields that ReportSubscriptionTelerikViewModel carries.
 */
namespace Talrenia.Common.Calculations;

public interface ISchedule
{
    DateTime? StartDateTime { get; set; }
    int? Frequency { get; set; }
    string Interval { get; set; }
    DateTime? LastScheduleRun { get; set; }
    DateTime? NextScheduledRun { get; set; }
}
