/*
 * A host's use of the library: the reports allowed by the role names given on the command line, a
 * report class and its attributes, the rendering settings, and a subscription sent as JSON.
 */
using System.Reflection;
using System.Security.Claims;
using System.Text.Json;
using Talrenia.Common.Calculations;
using Talrenia.TelerikReporting.Abstractions;
using Talrenia.TelerikReporting.Reports;
using Talrenia.TelerikReporting.ViewModels;

namespace Talrenia.TelerikReporting.Example;

[Report(ReportFile = "Reports/Sales.trdp")]
public class SalesReport : ReportBase
{
    [ReportParameter(ParameterName = "Region")]
    public string Region { get; set; }

    [ReportDataSource(DataSourceName = "Regions", ParameterDataSource = true)]
    public List<string> Regions() => new() { "North", "South" };
}

public static class Program
{
    public static async Task Main(string[] args)
    {
        // Each command-line argument becomes one role claim. The authentication type "example"
        // makes the identity count as authenticated, which a ClaimsIdentity built without one does
        // not.
        var user = new ClaimsPrincipal(new ClaimsIdentity(args.Select(role => new Claim(ClaimTypes.Role, role)), "example"));
        // Only role claims that carry the provider's prefix name a report. For example, the
        // argument "View Report - Sales" yields Sales, while "Admin" yields nothing. With no
        // arguments the list is empty rather than null, so "none" is printed.
        var allowed = await new RolePrefixReportAccessProvider().GetAllowedReportsAsync(user);
        // This provider answers null, meaning no filtering, which is why the next lines test for
        // null instead of counting entries.
        var all = await new NullReportAccessProvider().GetAllowedReportsAsync(user);
        Console.WriteLine($"Reports allowed by role: {(allowed.Count == 0 ? "none" : string.Join(", ", allowed))}");
        Console.WriteLine($"NullReportAccessProvider answers: {(all == null ? "null (every report allowed)" : string.Join(", ", all))}");

        // ReportFile is not set here. It is read from the [Report] attribute on SalesReport, so
        // the next line prints Reports/Sales.trdp.
        var report = new SalesReport { InstanceId = "sales-1", ProgressPercentage = 50 };
        Console.WriteLine($"Report file: {report.ReportFile}, instance {report.InstanceId} at {report.ProgressPercentage}%");
        // Reflection over the public properties finds only Region carrying the attribute, so this
        // prints "Region".
        Console.WriteLine("Parameters: " + string.Join(", ", typeof(SalesReport).GetProperties().SelectMany(p => p.GetCustomAttributes<ReportParameterAttribute>()).Select(a => a.ParameterName)));
        // GetMethods also returns inherited public methods, but only Regions carries the
        // attribute, so this prints "Regions".
        Console.WriteLine("Data sources: " + string.Join(", ", typeof(SalesReport).GetMethods().SelectMany(m => m.GetCustomAttributes<ReportDataSourceAttribute>()).Select(a => a.DataSourceName)));

        var options = new TelerikReportingOptions
        {
            ResolveConnectionString = name => $"Server=localhost;Database={name}",
            RenderPageTimeoutSeconds = 30,
        };
        // The delegate receives the name, so "Sales" becomes "Server=localhost;Database=Sales".
        Console.WriteLine($"Connection string for Sales: {options.ResolveConnectionString("Sales")}");
        Console.WriteLine($"Timeouts: page {options.RenderPageTimeoutSeconds} s, report {options.RenderReportTimeoutSeconds} s");

        // The "From" parameter has no fixed date. Its ParameterValueCalculated holds the JSON text
        // of a DateTimeJson naming FirstDayOfLastMonth, so one JSON document sits inside a string
        // of another.
        var subscription = new ReportSubscriptionTelerikViewModel<int>
        {
            IDReportSubscriptionTelerik = 1,
            ReportName = "Sales",
            Active = true,
            Frequency = 1,
            Interval = "Month",
            ReportParameters = new()
            {
                new() { Name = "Region", IsString = true, ParameterValue = "North" },
                new() { Name = "From", IsDateTime = true, ParameterValueCalculated = JsonSerializer.Serialize(new DateTimeJson { DateCalculatedValue = DateCalculatedValues.FirstDayOfLastMonth }) },
            },
        };
        // The same object is read through ISchedule, giving "every 1 Month".
        ISchedule schedule = subscription;
        Console.WriteLine($"Schedule: every {schedule.Frequency} {schedule.Interval}");
        // Because ParameterValueCalculated is a string, its nested JSON appears here with escaped
        // quotes.
        Console.WriteLine(JsonSerializer.Serialize(subscription, new JsonSerializerOptions { WriteIndented = true }));
    }
}
