/*
 * Tests of the report access providers: no filtering, and access granted by role claims.
 */
using System.Security.Claims;
using Talrenia.TelerikReporting.Abstractions;

namespace Talrenia.TelerikReporting.Tests;

public class ReportAccessProviderTests
{
    /// <summary>
    /// The "test" authentication type makes the identity authenticated; called with no claims it
    /// stands for a user without roles.
    /// </summary>
    private static ClaimsPrincipal User(params Claim[] claims) => new(new ClaimsIdentity(claims, "test"));

    [Fact]
    public async Task NullProviderAllowsEveryReportAndItsHooksComplete()
    {
        IReportAccessProvider provider = new NullReportAccessProvider();

        // Null means every report is allowed. The three hooks are awaited only to show they
        // complete without throwing.
        Assert.Null(await provider.GetAllowedReportsAsync(User()));
        await provider.OnReportCreatedAsync("Sales");
        await provider.OnReportRenamedAsync("Sales", "Revenue");
        await provider.OnReportDeletedAsync("Revenue");
    }

    [Fact]
    public async Task RoleClaimsWithThePrefixNameTheAllowedReports()
    {
        // Only role claims count: the Name claim is ignored despite its prefix, and "Admin" lacks
        // the prefix. Stripping the prefix from the other two, in claim order, gives Sales then
        // Stock.
        var user = User(
            new Claim(ClaimTypes.Role, "View Report - Sales"),
            new Claim(ClaimTypes.Role, "Admin"),
            new Claim(ClaimTypes.Name, "View Report - Payroll"),
            new Claim(ClaimTypes.Role, "View Report - Stock"));

        var allowed = await new RolePrefixReportAccessProvider().GetAllowedReportsAsync(user);

        Assert.Equal(new[] { "Sales", "Stock" }, allowed);
        // A user with no roles gets an empty list, unlike the null answer of the provider that
        // does no filtering.
        Assert.Empty(await new RolePrefixReportAccessProvider().GetAllowedReportsAsync(User()));
    }

    [Fact]
    public async Task GetRoleNameBuildsTheRoleThatGrantsTheReportUnderACustomPrefix()
    {
        // Under a custom prefix, a role under the default prefix grants nothing, so only the role
        // built by GetRoleName counts.
        var provider = new RolePrefixReportAccessProvider("Report: ");
        var user = User(new Claim(ClaimTypes.Role, provider.GetRoleName("Sales")), new Claim(ClaimTypes.Role, "View Report - Stock"));

        Assert.Equal(new[] { "Sales" }, await provider.GetAllowedReportsAsync(user));
    }

    [Fact]
    public async Task SubclassHookIsReachedThroughTheInterface()
    {
        var provider = new RecordingProvider();

        // The call goes through the interface, so the assertion shows the override is what runs.
        await ((IReportAccessProvider)provider).OnReportRenamedAsync("Sales", "Revenue");

        Assert.Equal("Sales>Revenue", provider.Renamed);
    }

    private class RecordingProvider : RolePrefixReportAccessProvider
    {
        public string Renamed { get; private set; }

        public override Task OnReportRenamedAsync(string oldReportName, string newReportName, CancellationToken cancellationToken = default)
        {
            // Joining with ">" lets one string check both names and their order.
            Renamed = oldReportName + ">" + newReportName;
            return Task.CompletedTask;
        }
    }
}
