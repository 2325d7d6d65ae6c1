/*
 * Grants report access from role claims. A role claim whose value starts with the prefix names a
 * report, and the text after the prefix is that report's name. GetRoleName builds the matching
 * role name in the other direction. The lifecycle hooks do nothing, but they are virtual so a
 * subclass can override them.
 */
using System.Security.Claims;

namespace Talrenia.TelerikReporting.Abstractions;

/// <summary>
/// IReportAccessProvider implementation for the "View Report - " role naming convention:
/// a user has access to a report if they have a role claim named "View Report - {reportName}".
/// Host apps needing a different convention implement IReportAccessProvider themselves.
/// </summary>
public class RolePrefixReportAccessProvider : IReportAccessProvider
{
    public const string DefaultRolePrefix = "View Report - ";

    public RolePrefixReportAccessProvider(string rolePrefix = DefaultRolePrefix)
    {
        RolePrefix = rolePrefix;
    }

    public string RolePrefix { get; }

    public string GetRoleName(string reportName) => RolePrefix + reportName;

    public virtual Task<IReadOnlyCollection<string>> GetAllowedReportsAsync(ClaimsPrincipal user, CancellationToken cancellationToken = default)
    {
        // StartsWith(string) compares with the current culture and is case sensitive. For example,
        // with the default prefix the claim "View Report - Sales" yields "Sales", while a role
        // such as "Admin" yields nothing. Duplicate claims produce duplicate names.
        var allowed = user.Claims
            .Where(c => c.Type == ClaimTypes.Role && c.Value.StartsWith(RolePrefix))
            .Select(c => c.Value.Substring(RolePrefix.Length))
            .ToList();

        return Task.FromResult<IReadOnlyCollection<string>>(allowed);
    }

    public virtual Task OnReportCreatedAsync(string reportName, CancellationToken cancellationToken = default) => Task.CompletedTask;

    public virtual Task OnReportRenamedAsync(string oldReportName, string newReportName, CancellationToken cancellationToken = default) => Task.CompletedTask;

    public virtual Task OnReportDeletedAsync(string reportName, CancellationToken cancellationToken = default) => Task.CompletedTask;
}
