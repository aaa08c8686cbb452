using System;
using System.Data;
using System.Xml;
using RalraVan;
using Xunit;

public class PageTests
{
    [Fact]
    public void XmlAndRowGiveTheSameTemplatePageID()
    {
        DataSet ds = new DataSet();
        DataTable t = ds.Tables.Add("Page");
        t.Columns.Add("PageID", typeof(int));
        t.Columns.Add("PageTitle");
        t.Columns.Add("TemplatePageID", typeof(int));
        t.Rows.Add(5, "About", 12);

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(ds.GetXml());
        PageProperties fromXml = PageProperties.Create(doc.DocumentElement.FirstChild);

        Assert.Equal(12, PageProperties.Create(t.Rows[0]).TemplatePageID);
        Assert.Equal(12, fromXml.TemplatePageID);
        Assert.Equal(5, fromXml.PageID);
    }
}
