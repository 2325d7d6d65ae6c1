/*
 * Tests of the client shapes as JSON through System.Text.Json.
 */
using System.Text.Json;
using Talrenia.TelerikReporting.ViewModels;

namespace Talrenia.TelerikReporting.Tests;

public class ViewModelJsonTests
{
    [Fact]
    public void SubscriptionRoundTripsWithItsParameters()
    {
        var subscription = new ReportSubscriptionTelerikViewModel<int>
        {
            IDReportSubscriptionTelerik = 7,
            ContactID = 3,
            ReportName = "Sales",
            Frequency = 1,
            ReportParameters = new()
            {
                new() { Name = "Region", IsMultiSelect = true, AvailableValues = new() { new() { Text = "North", Value = "N" } } },
                new() { Name = "From", IsDateTime = true, ParameterValueDateTime = new DateTime(2026, 1, 31) },
            },
        };

        // Default options are used both ways, so property names and nested lists must map without
        // any custom naming.
        var back = JsonSerializer.Deserialize<ReportSubscriptionTelerikViewModel<int>>(JsonSerializer.Serialize(subscription));

        Assert.Equal((7, 3, "Sales", 1), (back.IDReportSubscriptionTelerik, back.ContactID, back.ReportName, back.Frequency));
        Assert.Equal(new[] { "Region", "From" }, back.ReportParameters.Select(p => p.Name));
        Assert.Equal("North", back.ReportParameters[0].AvailableValues.Single().Text);
        // The date 2026-01-31 must come back as the same DateTime, checking ParameterValueDateTime
        // separately from the calculated form.
        Assert.Equal(new DateTime(2026, 1, 31), back.ReportParameters[1].ParameterValueDateTime);
        Assert.Null(back.LastReportSubscriptionTelerikRunID);
    }

    [Fact]
    public void CalculatedDateIsWrittenByName()
    {
        // The expected JSON holds the member name FirstDayOfLastMonth rather than a number, and
        // reading it back must give the same member.
        var json = JsonSerializer.Serialize(new DateTimeJson { DateCalculatedValue = DateCalculatedValues.FirstDayOfLastMonth });

        Assert.Contains("\"DateCalculatedValue\":\"FirstDayOfLastMonth\"", json);
        Assert.Equal(DateCalculatedValues.FirstDayOfLastMonth, JsonSerializer.Deserialize<DateTimeJson>(json).DateCalculatedValue);
    }

    [Fact]
    public void ParameterValueComesBackAsJsonElement()
    {
        // Value is declared loosely enough that System.Text.Json cannot know its type when
        // reading. The number 10 therefore returns as a JsonElement, read with GetInt32, not as an
        // int.
        var back = JsonSerializer.Deserialize<ReportParameterValue>(JsonSerializer.Serialize(new ReportParameterValue { Text = "Ten", Value = 10 }));

        var value = Assert.IsType<JsonElement>(back.Value);
        Assert.Equal(10, value.GetInt32());
    }
}
