/*
 * Defines the parameter shapes sent to and from the client. ReportParameters describes one report
 * parameter: its value as text, as a date or in calculated form, its type flags, and its
 * selectable values. ReportParameterValue pairs display text with a value. DateTimeJson holds
 * either a fixed date or a relative DateCalculatedValues choice.
 */
using Reinforced.Typings.Attributes;
using System.Text.Json.Serialization;

namespace Talrenia.TelerikReporting.ViewModels;

#region Generic Classes

[TsInterface]
public class ReportParameters
{
    public string Name { get; set; }
    public string Text { get; set; }
    public string ParameterValue { get; set; }
    public DateTime? ParameterValueDateTime { get; set; }
    public string ParameterValueCalculated { get; set; }
    public bool IsDateTime { get; set; }
    public bool IsString { get; set; }
    public bool IsInteger { get; set; }
    public bool IsDecimal { get; set; }
    public bool IsBool { get; set; }
    public string DataType { get; set; }
    public bool IsNullable { get; set; }
    public bool IsMultiSelect { get; set; }
    public int? IDReportSubscriptionParameter { get; set; }
    public bool Checked { get; set; }
    public List<ReportParameterValue> AvailableValues { get; set; }
}

[TsInterface]
public class ReportParameterValue
{
    public string Text { get; set; }
    /// <summary>
    /// Because this is typed object, any JSON value is accepted, and System.Text.Json deserializes
    /// it as a JsonElement rather than as a primitive.
    /// </summary>
    public object Value { get; set; }
}

[TsInterface]
public class DateTimeJson
{
    public DateTime? DateTime { get; set; }

    /// <summary>
    /// This is declared as string for TypeScript because the enum is serialized by name, such as
    /// "FirstDayOfLastMonth", and not by number.
    /// </summary>
    [TsProperty(Type = "string")]
    public DateCalculatedValues? DateCalculatedValue { get; set; }
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DateCalculatedValues
{
    Today,
    Yesterday,
    FirstDayOfThisWeek,
    LastDayOfThisWeek,
    FirstDayOfLastWeek,
    LastDayOfLastWeek,
    FirstDayOfThisMonth,
    LastDayOfThisMonth,
    FirstDayOfLastMonth,
    LastDayOfLastMonth,
    FirstDayOfThisYear,
    LastDayOfThisYear,
    FirstDayOfLastYear,
    LastDayOfLastYear
}

#endregion Generic Classes
