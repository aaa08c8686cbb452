/*
 * Checks the DataUtils helpers for DataSets, DataRows and XML nodes. This covers loading XML into
 * a DataSet, testing for records, copying and importing rows, and mapping values to DBNull. It
 * also checks the typed readers on good values and the defaults they return for missing, null or
 * malformed input.
 */
using System;
using System.Data;
using System.Xml;
using RalraVan;
using Xunit;

public class DataTests
{
    [Fact]
    public void DataSetHelpers()
    {
        // Repeated Item elements under Items become a table named Item. That is why the same table
        // can be found both by name and by index 0.
        DataSet ds = DataUtils.GetDataSetFromXML("<Items><Item><ID>1</ID><Name>Mug</Name></Item></Items>");
        Assert.True(DataUtils.HasRecords(ds, "Item"));
        Assert.True(DataUtils.HasRecords(ds, 0));

        DataTable table = ds.Tables[0];
        table.Columns.Add("Copy");
        // CopyColumns copies Name into Copy on each row. The next assertion requires the row to
        // stay Unchanged afterwards, not Modified.
        DataUtils.CopyColumns(ref table, "Name", "Copy");
        Assert.Equal("Mug", table.Rows[0]["Copy"]);
        Assert.Equal(DataRowState.Unchanged, table.Rows[0].RowState);

        // Clone copies only the schema, so any row in dest must have come from ImportTable.
        DataTable dest = table.Clone();
        DataUtils.ImportTable(ref dest, table);
        Assert.True(DataUtils.HasRecords(dest));
        Assert.Equal("Mug", DataUtils.GetFirstRow(dest)["Copy"]);
        // GetFirstRow on a DataSet returns the very row object from its first table, not a copy.
        Assert.Same(table.Rows[0], DataUtils.GetFirstRow(ds));

        // A value equal to the match string becomes DBNull, and any other value passes through
        // unchanged.
        Assert.Equal(DBNull.Value, DataUtils.ReplaceStrMatchDBNull("", ""));
        Assert.Equal("x", DataUtils.ReplaceStrMatchDBNull("x", ""));
        Assert.Equal(DBNull.Value, DataUtils.DBNV(null));
        Assert.Equal("x", DataUtils.DBNV("x"));
    }

    [Fact]
    public void DataSetHelpersOnEmptyOrBadInput()
    {
        // An empty XML string gives a DataSet with no tables instead of an exception, and
        // GetFirstRow then returns null.
        DataSet empty = DataUtils.GetDataSetFromXML("");
        Assert.Empty(empty.Tables);
        Assert.Null(DataUtils.GetFirstRow(empty));
        Assert.Null(DataUtils.GetFirstRow(new DataTable()));
        // XML that carries a DTD is rejected with an XmlException, so the entity is never
        // expanded.
        Assert.Throws<XmlException>(() => DataUtils.GetDataSetFromXML("<!DOCTYPE a [<!ENTITY x 'y'>]><a><b>&x;</b></a>"));

        DataSet ds = DataUtils.GetDataSetFromXML("<a><b><c>1</c></b></a>");
        Assert.False(DataUtils.HasRecords(ds, "missing"));
        // An index past the end and a negative index both return false instead of throwing.
        Assert.False(DataUtils.HasRecords(ds, 5));
        Assert.False(DataUtils.HasRecords(ds, -1));
    }

    [Fact]
    public void RowReaders()
    {
        DataTable t = new DataTable();
        t.Columns.Add("S");
        t.Columns.Add("I", typeof(int));
        t.Columns.Add("B", typeof(bool));
        t.Columns.Add("M", typeof(decimal));
        t.Columns.Add("D", typeof(double));
        t.Columns.Add("T", typeof(DateTime));
        // Each column has a different type, so each reader is checked against the type it is meant
        // to read.
        DataRow r = t.Rows.Add("s", 7, true, 1.5m, 2.5, new DateTime(2024, 3, 7));

        Assert.Equal("s", DataUtils.GetStr(r, "S"));
        Assert.Equal(7, DataUtils.GetInt(r, "I"));
        Assert.True(DataUtils.GetBool(r, "B"));
        Assert.Equal(1.5m, DataUtils.GetDecimal(r, "M"));
        Assert.Equal(2.5, DataUtils.GetDouble(r, "D"));
        Assert.Equal(new DateTime(2024, 3, 7), DataUtils.GetDateTime(r, "T"));
    }

    [Fact]
    public void RowReadersDefaultOnMissingOrNull()
    {
        DataTable t = new DataTable();
        t.Columns.Add("N", typeof(int));
        // The loop runs the same defaults against a DBNull value and against a column that does
        // not exist. Both cases must give identical results, with the explicit default used when
        // one is passed.
        DataRow r = t.Rows.Add(DBNull.Value);

        foreach (string column in new[] { "N", "Missing" })
        {
            Assert.Equal("", DataUtils.GetStr(r, column));
            Assert.Equal("d", DataUtils.GetStr(r, column, "d"));
            Assert.Equal(0, DataUtils.GetInt(r, column));
            Assert.Equal(9, DataUtils.GetInt(r, column, 9));
            Assert.False(DataUtils.GetBool(r, column));
            Assert.True(DataUtils.GetBool(r, column, true));
            Assert.Equal(0m, DataUtils.GetDecimal(r, column));
            Assert.Equal(4m, DataUtils.GetDecimal(r, column, 4m));
            Assert.Equal(0.0, DataUtils.GetDouble(r, column));
            Assert.Equal(new DateTime(), DataUtils.GetDateTime(r, column));
            Assert.Equal(new DateTime(2000, 1, 1), DataUtils.GetDateTime(r, column, new DateTime(2000, 1, 1)));
        }
    }

    [Fact]
    public void XmlReaders()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml("<r><S>s</S><I>7</I><B>true</B><M>1.5</M><D>2.5</D><T>2024-03-07</T></r>");
        XmlNode n = doc.DocumentElement;

        Assert.Equal("s", DataUtils.GetXMLStr(n, "S"));
        Assert.Equal(7, DataUtils.GetXMLInt(n, "I"));
        Assert.True(DataUtils.GetXMLBool(n, "B"));
        Assert.Equal(1.5m, DataUtils.GetXMLDecimal(n, "M"));
        Assert.Equal(2.5, DataUtils.GetXMLDouble(n, "D"));
        Assert.Equal(new DateTime(2024, 3, 7), DataUtils.GetXMLDateTime(n, "T"));
    }

    [Fact]
    public void XmlReadersDefaultOnMissingNode()
    {
        XmlDocument doc = new XmlDocument();
        // An empty element has no children at all, so every XML reader falls back to its default
        // or to the one supplied.
        doc.LoadXml("<r/>");
        XmlNode n = doc.DocumentElement;

        Assert.Equal("", DataUtils.GetXMLStr(n, "X"));
        Assert.Equal("d", DataUtils.GetXMLStr(n, "X", "d"));
        Assert.Equal(0, DataUtils.GetXMLInt(n, "X"));
        Assert.Equal(9, DataUtils.GetXMLInt(n, "X", 9));
        Assert.False(DataUtils.GetXMLBool(n, "X"));
        Assert.True(DataUtils.GetXMLBool(n, "X", true));
        Assert.Equal(0m, DataUtils.GetXMLDecimal(n, "X"));
        Assert.Equal(4m, DataUtils.GetXMLDecimal(n, "X", 4m));
        Assert.Equal(0.0, DataUtils.GetXMLDouble(n, "X"));
        Assert.Equal(3.5, DataUtils.GetXMLDouble(n, "X", 3.5));
        Assert.Equal(new DateTime(), DataUtils.GetXMLDateTime(n, "X"));
        Assert.Equal(new DateTime(2000, 1, 1), DataUtils.GetXMLDateTime(n, "X", new DateTime(2000, 1, 1)));
    }
}
