/*
 * Tests of report classes: the report file taken from [Report], and the parameter and data source
 * attributes read back by reflection.
 */
using System.Reflection;
using Talrenia.TelerikReporting.Reports;

namespace Talrenia.TelerikReporting.Tests;

public class ReportTests
{
    [Report(ReportFile = "Sales.trdp")]
    private class SalesReport : ReportBase
    {
        [ReportParameter(ParameterName = "From")]
        [ReportParameter(ParameterName = "StartDate")]
        public DateTime From { get; set; }

        [ReportDataSource(DataSourceName = "Regions", ParameterDataSource = true)]
        public List<string> Regions() => new();
    }

    private class UntaggedReport : ReportBase
    {
    }

    private class MonthlySalesReport : SalesReport
    {
    }

    [Report(ReportFile = "Stock.trdp")]
    [Report(ReportFile = "StockByRegion.trdp")]
    private class StockReport : ReportBase
    {
    }

    [Fact]
    public void ReportFileComesFromTheConcreteClassAndIsRequired()
    {
        Assert.Equal("Sales.trdp", new SalesReport().ReportFile);
        Assert.Equal("Sales.trdp", new MonthlySalesReport().ReportFile);
        Assert.Contains(new StockReport().ReportFile, new[] { "Stock.trdp", "StockByRegion.trdp" });
        // A report class without [Report] throws when ReportFile is read, rather than returning
        // null.
        Assert.Throws<NullReferenceException>(() => new UntaggedReport().ReportFile);
    }

    [Fact]
    public void ParameterAndDataSourceAttributesReadBack()
    {
        var names = typeof(SalesReport).GetProperty("From").GetCustomAttributes<ReportParameterAttribute>().Select(a => a.ParameterName);
        var dataSource = typeof(SalesReport).GetMethod("Regions").GetCustomAttribute<ReportDataSourceAttribute>();

        // Order() is used because reflection does not fix the order in which attributes come back.
        Assert.Equal(new[] { "From", "StartDate" }, names.Order());
        Assert.Equal("Regions", dataSource.DataSourceName);
        Assert.True(dataSource.ParameterDataSource);
    }
}
