/*
 * Tests PageProperties, which can be built from a DataSet, a DataRow or an XML node, and the
 * SEOFields it derives. A helper builds a four-column Page table. The tests check that the row and
 * XML paths agree and that CalculatePublishStatus sets IsPublished from a status code and two date
 * strings. They also check how SEOFields picks the route, ID, friendly URL and titles for plain
 * pages, category pages and pages linked to an item.
 */
using System;
using System.Data;
using System.Xml;
using RalraVan;
using Xunit;

public class PageTests
{
    /// <summary>
    /// The table is created inside a DataSet because the tests pass that DataSet to Create or turn
    /// it into XML.
    /// </summary>
    private static DataTable PageTable()
    {
        DataSet ds = new DataSet();
        DataTable t = ds.Tables.Add("Page");
        t.Columns.Add("PageID", typeof(int));
        t.Columns.Add("PageTitle");
        t.Columns.Add("TemplatePageID", typeof(int));
        t.Columns.Add("PagePublishStatus", typeof(int));
        return t;
    }

    [Fact]
    public void CreateFromRowAndDataSet()
    {
        DataTable t = PageTable();
        t.Rows.Add(5, "About Us", 12, 1);
        PageProperties page = PageProperties.Create(t.DataSet);

        Assert.Equal(5, page.PageID);
        Assert.Equal("About Us", page.PageTitle);
        Assert.Equal(1, page.PagePublishStatus);
        // No PageFriendlyURL column exists, so the property stays empty, while the SEO friendly
        // URL is still derived from the title.
        Assert.Equal("", page.PageFriendlyURL);
        Assert.Equal("about-us", page.SEO.FriendlyURL);
    }

    [Fact]
    public void XmlAndRowGiveTheSameTemplatePageID()
    {
        DataTable t = PageTable();
        t.Rows.Add(5, "About", 12, 1);

        XmlDocument doc = new XmlDocument();
        // GetXml writes each row as an element under the DataSet element, so FirstChild of the
        // document element is the single Page row.
        doc.LoadXml(t.DataSet.GetXml());
        PageProperties fromXml = PageProperties.Create(doc.DocumentElement.FirstChild);

        Assert.Equal(12, PageProperties.Create(t.Rows[0]).TemplatePageID);
        Assert.Equal(12, fromXml.TemplatePageID);
        Assert.Equal(5, fromXml.PageID);
    }

    /// <summary>
    /// Sets only the status and the two date strings on a new page, so each PublishStatus case
    /// depends on these three inputs alone.
    /// </summary>
    private static bool Published(int? status, string publishOn, string expiresOn)
    {
        PageProperties page = new PageProperties();
        page.PagePublishStatus = status;
        page.PagePublishOnDate = publishOn;
        page.PageExpiresOnDate = expiresOn;
        PageProperties.CalculatePublishStatus(ref page, 0);
        return page.IsPublished;
    }

    [Fact]
    public void PublishStatus()
    {
        // Status 1 publishes even with a future start, and status 0 with a past start does not.
        // Status 2 publishes with a past start and no expiry, or with no start and a future
        // expiry. With status 2, a future start, a past expiry or no dates at all leave the page
        // unpublished, and a null status throws.
        Assert.True(Published(1, "2999-01-01", null));
        Assert.False(Published(0, "2000-01-01", null));
        Assert.True(Published(2, "2000-01-01", null));
        Assert.False(Published(2, "2999-01-01", "2000-01-01"));
        Assert.False(Published(2, "2000-01-01", "2001-01-01"));
        Assert.False(Published(2, "2999-01-01", "2999-06-01"));
        Assert.True(Published(2, null, "2999-01-01"));
        Assert.False(Published(2, null, null));
        Assert.Throws<InvalidOperationException>(() => Published(null, null, null));
    }

    private static PageProperties Page(int pageID, string title)
    {
        PageProperties page = new PageProperties();
        page.PageID = pageID;
        page.PageTitle = title;
        return page;
    }

    [Fact]
    public void SEOForAPageAlone()
    {
        // A page with no category and no linked item gets the page route, keyed by PageID, and
        // takes every title from PageTitle.
        SEOFields seo = new SEOFields(null, Page(5, "About Us"));

        Assert.Equal("PageRoute", seo.RouteName);
        Assert.Equal("5", seo.ID);
        Assert.Equal("about-us", seo.FriendlyURL);
        Assert.Equal("About Us", seo.HeadTitle);
        Assert.Equal("About Us", seo.MenuLinkText);
        Assert.Equal("About Us", seo.H1Title);
    }

    [Fact]
    public void SEOForACategoryPage()
    {
        PageProperties page = Page(6, "");
        page.PageFriendlyURL = "own-url";
        page.PageMenuLinkText = "Kitchen";
        page.CategoryID = "C1";
        page.CategoryName = "Kitchen Goods";
        // The category wins: the friendly URL and titles come from CategoryName, not from
        // PageFriendlyURL or the empty title, while MenuLinkText still comes from
        // PageMenuLinkText.
        SEOFields seo = new SEOFields(null, page);

        Assert.Equal("PageRoute", seo.RouteName);
        Assert.Equal("kitchen-goods", seo.FriendlyURL);
        Assert.Equal("Kitchen", seo.MenuLinkText);
        Assert.Equal("Kitchen Goods", seo.HeadTitle);
        Assert.Equal("Kitchen Goods", seo.H1Title);
    }

    [Fact]
    public void SEOForAPageLinkedToAnItem()
    {
        PageProperties page = Page(7, "Mugs");
        page.PageLinkItemID = 9;
        page.ItemName = "Red Mug";
        // Setting PageLinkItemID switches to the item route, keyed by the item ID. The URL and
        // menu text come from ItemName, but the head title stays the page title.
        SEOFields seo = new SEOFields(null, page);

        Assert.Equal("ItemRoute", seo.RouteName);
        Assert.Equal("9", seo.ID);
        Assert.Equal("red-mug", seo.FriendlyURL);
        Assert.Equal("Red Mug", seo.MenuLinkText);
        Assert.Equal("Mugs", seo.HeadTitle);
    }

    [Fact]
    public void SEOForAnItemAlone()
    {
        DataTable t = new DataTable();
        t.Columns.Add("ItemID", typeof(int));
        t.Columns.Add("ItemName");
        t.Columns.Add("ItemFriendlyURL");
        t.Columns.Add("ItemMenuLinkText");
        // For an item row, the expected URL is derived from ItemFriendlyURL rather than ItemName,
        // and the menu text comes from ItemMenuLinkText.
        SEOFields seo = ItemProperties.Create(t.Rows.Add(9, "Red Mug", "Best Red Mug", "Mug")).SEO;

        Assert.Equal("ItemRoute", seo.RouteName);
        Assert.Equal("9", seo.ID);
        Assert.Equal("best-red-mug", seo.FriendlyURL);
        Assert.Equal("Mug", seo.MenuLinkText);
    }
}
