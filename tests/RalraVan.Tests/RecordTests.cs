/*
 * Tests the record classes that map data rows onto typed properties: items, images, SKUs,
 * discounts, blog posts, orders, cart lines, payments, customers, website settings, addresses and
 * emarketing rows. The Row helper builds a one-row table in a new DataSet, so each test can give
 * Create the row, its table or its DataSet. In these cases, columns that are absent or hold DBNull
 * come back as zero, false, null or a default DateTime rather than failing. A payment is checked
 * by a round trip through XML.
 */
using System;
using System.Data;
using RalraVan;
using Xunit;

public class RecordTests
{
    /// <summary>
    /// Both IDs are upper-case GUID text, so the lower-case lookup below tests that matching
    /// ignores case.
    /// </summary>
    private const string MugsID = "6F9619FF-8B86-D011-B42D-00C04FC964FF";
    private const string CupsID = "0F8FAD5B-D9CB-469F-A165-70867728950E";

    /// <summary>
    /// One row of a table in a DataSet, with a column for each name and value pair; DBNull gives a
    /// string column.
    /// </summary>
    private static DataRow Row(params object[] namesAndValues)
    {
        DataTable t = new DataSet().Tables.Add("Row");
        // Arguments are read in name and value pairs, so an odd count runs past the end of the
        // array on the last name.
        for (int i = 0; i < namesAndValues.Length; i += 2)
        {
            object value = namesAndValues[i + 1];
            // Any other value's runtime type becomes the column type, for example 9 gives an Int32
            // column and 1.5 a Double column.
            t.Columns.Add((string)namesAndValues[i], value == DBNull.Value ? typeof(string) : value.GetType());
        }
        DataRow row = t.NewRow();
        for (int i = 0; i < namesAndValues.Length; i += 2)
        {
            // Pair i fills column i / 2, for example index 2 fills column 1.
            row[i / 2] = namesAndValues[i + 1];
        }
        t.Rows.Add(row);
        return row;
    }

    [Fact]
    public void ItemWithCategories()
    {
        ItemProperties item = ItemProperties.Create(Row("ItemID", 9, "ItemName", "Red Mug").Table.DataSet);
        Assert.Equal(9, item.ItemID);
        Assert.Equal("Red Mug", item.ItemName);
        Assert.False(item.ContainsCategory(MugsID));

        // The categories DataSet holds two rows, Mugs then Cups, and the list count and index
        // asserts below rely on that order.
        DataSet categories = Row("CategoryID", MugsID, "CategoryName", "Mugs").Table.DataSet;
        categories.Tables[0].Rows.Add(CupsID, "Cups");
        item.AddCategories(categories);

        Assert.Equal(2, item.categoryList.Count);
        Assert.Equal("Cups", item.categoryList[1].CategoryName);
        Assert.True(item.ContainsCategory(MugsID.ToLower()));
        Assert.False(item.ContainsCategory(Guid.Empty.ToString()));
    }

    [Fact]
    public void ItemImageAndSKUColumns()
    {
        ItemImageProperties image = ItemImageProperties.Create(Row("ItemImageFile", "mug.jpg", "ItemImageOrder", 2));
        Assert.Equal("mug.jpg", image.ImageFile);
        Assert.Equal(2, image.Order);

        // The SKUOrderBy column feeds SKUOrder and keeps its fractional value.
        Assert.Equal(1.5, ItemSKUProperties.Create(Row("SKU", "M-1", "SKUOrderBy", 1.5)).SKUOrder);
    }

    [Fact]
    public void DiscountCodeExpiry()
    {
        DateTime now = DateTime.UtcNow;
        // A code inside its start and end window is not expired. A window that ended a day ago is
        // expired, and so is a row with a code but no dates.
        Assert.False(ItemDiscountProperties.Create(Row("ValidStartUTCDate", now.AddDays(-1), "ValidEndUTCDate", now.AddDays(1))).IsCodeExpired);
        Assert.True(ItemDiscountProperties.Create(Row("ValidStartUTCDate", now.AddDays(-2), "ValidEndUTCDate", now.AddDays(-1))).IsCodeExpired);
        Assert.True(ItemDiscountProperties.Create(Row("DiscountCode", "SPRING")).IsCodeExpired);
    }

    [Fact]
    public void BlogPostWithCategories()
    {
        BlogPostProperties post = BlogPostProperties.Create(Row("BlogPostID", 3, "BlogPostTitle", "Hello").Table.DataSet);
        Assert.Equal(3, post.BlogPostID);
        Assert.False(post.ContainsCategory(2));

        // Unlike item categories, blog categories are added from a DataTable and matched by
        // integer ID.
        DataTable categories = Row("BlogCategoryID", 2, "BlogCategoryTitle", "News").Table;
        categories.Rows.Add(4, "Shop");
        post.AddCategories(categories);

        Assert.Equal("Shop", post.categoryList[1].BlogCategoryTitle);
        Assert.True(post.ContainsCategory(4));
        Assert.False(post.ContainsCategory(5));
    }

    [Fact]
    public void OrderColumnsOfOtherNames()
    {
        // The postal abbreviation columns fill ShipStateProv and ShipCountry, and the money totals
        // absent from the row are expected to be zero.
        OrderProperties order = OrderProperties.Create(Row("ShipStateProvIDPostalAbrev", "ON", "ShipCountryIDPostalAbrev", "CA").Table.DataSet);

        Assert.Equal("ON", order.ShipStateProv);
        Assert.Equal("CA", order.ShipCountry);
        Assert.Equal(0m, order.SubTotal);
        Assert.Equal(0m, order.GrandTotal);
        Assert.Equal(0m, order.AmountToPay);
    }

    [Fact]
    public void OrderShipInfoEmailSentDateHasItsOwnColumn()
    {
        // The row itself is passed, and the two date strings differ, so a mix-up between the two
        // date properties would show.
        OrderProperties order = OrderProperties.Create(Row("ShipDate", "2024-03-07", "ShipInfoEmailSentDate", "2024-03-09"));

        Assert.Equal("2024-03-07", order.ShipDate);
        Assert.Equal("2024-03-09", order.ShipInfoEmailSentDate);
    }

    [Fact]
    public void OrderLineAndCartTotals()
    {
        OrderLineProperties line = OrderLineProperties.Create(Row("CustomerCartSessionID", "S1", "Quantity", 2));
        // For an order line built from a cart row, OrderLineID is expected to take the
        // CustomerCartSessionID value.
        Assert.Equal("S1", line.OrderLineID);
        Assert.Equal(2, line.Quantity);
        Assert.Equal(0m, line.LineTotal);

        // SubTotal is DBNull and GrandTotal is absent, and both are expected to read as zero.
        CartProperties cart = CartProperties.Create(Row("CustomerCartSessionID", "S1", "SubTotal", DBNull.Value));
        Assert.Equal(0m, cart.SubTotal);
        Assert.Equal(0m, cart.GrandTotal);

        CartLineProperties cartLine = CartLineProperties.Create(Row("CartLineID", "L1", "LineTotal", DBNull.Value));
        Assert.Equal("L1", cartLine.CartLineID);
        Assert.Equal(0m, cartLine.LineTotal);
        Assert.Equal(0m, cartLine.LineTaxableAmount);
    }

    [Fact]
    public void PaymentRoundTrip()
    {
        PaymentProperties payment = new PaymentProperties();
        payment.PaymentID = "P1";
        payment.OrderID = "O1";
        payment.CardHolderName = "Zoe Doe";
        payment.BillFirstName = "Zoe";
        payment.BillLastName = "Doe";
        payment.PaymentAmountAttempted = 12.50m;
        payment.PaymentCreateDate = new DateTime(2024, 3, 7, 10, 30, 0);
        payment.IsSuccessfulTransaction = true;
        payment.CardHolderVerificationNumber = "123";

        // The round trip goes through ToDataSet, then its XML, then DataUtils back to a DataSet,
        // and Create reads the payment from that.
        PaymentProperties back = PaymentProperties.Create(DataUtils.GetDataSetFromXML(payment.ToDataSet().GetXml()));

        Assert.Equal("P1", back.PaymentID);
        Assert.Equal("O1", back.OrderID);
        Assert.Equal("Zoe Doe", back.CardHolderName);
        Assert.Equal("Zoe", back.BillFirstName);
        Assert.Equal("Doe", back.BillLastName);
        Assert.Equal(12.50m, back.PaymentAmountAttempted);
        // The DateTime must come back through the XML text unchanged, down to the second.
        Assert.Equal(payment.PaymentCreateDate, back.PaymentCreateDate);
        Assert.True(back.IsSuccessfulTransaction);
        // PaymentAmountVoided was never set, so it reads as zero, and the verification number set
        // above is expected to be null after the round trip.
        Assert.Equal(0m, back.PaymentAmountVoided);
        Assert.Null(back.CardHolderVerificationNumber);
    }

    [Fact]
    public void CustomerWebsiteAndAddress()
    {
        CustomerProperties customer = CustomerProperties.Create(Row("CustomerID", "C1", "OrderCount", DBNull.Value).Table.DataSet);
        Assert.Equal("C1", customer.CustomerID);
        Assert.Equal(0, customer.OrderCount);
        Assert.False(customer.IsEmailOptIn);
        // With no create date column, the property keeps DateTime's default value.
        Assert.Equal(new DateTime(), customer.CustomerCreateDate);

        // These column names must match the property names letter for letter.
        WebsiteProperties website = WebsiteProperties.Create(Row("WesiteLicenseLevel", "Gold", "BusinesssCountryIDPostalAbrev", "CA", "LargeImageSize", 800));
        Assert.Equal("Gold", website.WesiteLicenseLevel);
        Assert.Equal("CA", website.BusinesssCountryIDPostalAbrev);
        Assert.Equal(800, website.LargeImageSize);

        AddressProperties address = AddressProperties.Create(Row("AddressFirstName", "Zoe", "AddressIsCommercial", true));
        Assert.Equal("Zoe", address.AddressFirstName);
        Assert.True(address.AddressIsCommercial);
    }

    [Fact]
    public void EmarketingNullCountsAndFlags()
    {
        // DBNull in the integer and boolean columns is expected to read as 0 and false, and the
        // absent decimal column as 0.
        EmarketingBlastEmailQueueProperties queued = EmarketingBlastEmailQueueProperties.Create(
            Row("ToEmailAddress", "zoe@example.com", "FailedCount", DBNull.Value, "DidOpenEmail", DBNull.Value));
        Assert.Equal("zoe@example.com", queued.ToEmailAddress);
        Assert.Equal(0, queued.FailedCount);
        Assert.False(queued.DidOpenEmail);
        Assert.Equal(0m, queued.DidPlaceOrder_Amount);

        // The contact is built from the whole DataSet, not the row, and its null BounceCount reads
        // as 0.
        EmarketingContactProperties contact = EmarketingContactProperties.Create(Row("EmailAddress", "zoe@example.com", "BounceCount", DBNull.Value).Table.DataSet);
        Assert.Equal("zoe@example.com", contact.EmailAddress);
        Assert.Equal(0, contact.BounceCount);
    }
}
