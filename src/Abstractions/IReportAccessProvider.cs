/*
 * Defines how the host decides which reports a user may see, and lets the host receive notice when
 * reports are created, renamed or deleted. NullReportAccessProvider is the no-op implementation
 * and permits every report.
 */
using System.Security.Claims;

namespace Talrenia.TelerikReporting.Abstractions;

/// <summary>
/// Host-app extension point for report-visibility filtering and report lifecycle callbacks.
/// </summary>
public interface IReportAccessProvider
{
    /// <summary>Report names the given user is allowed to access. Null means "all allowed" (no filtering).</summary>
    Task<IReadOnlyCollection<string>> GetAllowedReportsAsync(ClaimsPrincipal user, CancellationToken cancellationToken = default);

    Task OnReportCreatedAsync(string reportName, CancellationToken cancellationToken = default);

    Task OnReportRenamedAsync(string oldReportName, string newReportName, CancellationToken cancellationToken = default);

    Task OnReportDeletedAsync(string reportName, CancellationToken cancellationToken = default);
}

/// <summary>
/// Provider with no filtering and no lifecycle hooks.
/// </summary>
public class NullReportAccessProvider : IReportAccessProvider
{
    public Task<IReadOnlyCollection<string>> GetAllowedReportsAsync(ClaimsPrincipal user, CancellationToken cancellationToken = default)
        => Task.FromResult<IReadOnlyCollection<string>>(null);

    /// <summary>
    /// Each hook completes at once with no effect.
    /// </summary>
    public Task OnReportCreatedAsync(string reportName, CancellationToken cancellationToken = default) => Task.CompletedTask;

    public Task OnReportRenamedAsync(string oldReportName, string newReportName, CancellationToken cancellationToken = default) => Task.CompletedTask;

    public Task OnReportDeletedAsync(string reportName, CancellationToken cancellationToken = default) => Task.CompletedTask;
}
