using System;
using System.Data;
using RalraVan;
using Xunit;

public class RecordTests
{
    [Fact]
    public void OrderShipInfoEmailSentDateHasItsOwnColumn()
    {
        DataTable t = new DataTable();
        t.Columns.Add("ShipDate");
        t.Columns.Add("ShipInfoEmailSentDate");
        OrderProperties order = OrderProperties.Create(t.Rows.Add("2024-03-07", "2024-03-09"));

        Assert.Equal("2024-03-07", order.ShipDate);
        Assert.Equal("2024-03-09", order.ShipInfoEmailSentDate);
    }
}
