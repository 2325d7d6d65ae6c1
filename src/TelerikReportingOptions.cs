/*
 * Holds rendering settings: a caller-supplied function that maps one connection string to another,
 * plus page and whole-report timeouts that default to 20 and 120.
 */
namespace Talrenia.TelerikReporting;

public class TelerikReportingOptions
{
    /// <summary>
    /// Caller-provided hook for resolving an entity's connection string to
    /// the actual DataSource connection string used by rendering/validation.
    /// </summary>
    public Func<string, string> ResolveConnectionString { get; set; }

    public int RenderPageTimeoutSeconds { get; set; } = 20;

    public int RenderReportTimeoutSeconds { get; set; } = 120;
}
