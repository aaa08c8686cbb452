/*
 * Checks the smaller helpers. These cover cookie lookup, password, email and card checks,
 * UTC-to-local time, and reading files and web pages. They also cover the widget ("doodad")
 * helpers that build an instance's ID and path, replace bracketed tokens and parse a property XML
 * string into a dictionary. The page test serves one request from its own HttpListener on a free
 * loopback port.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using RalraVan;
using Xunit;

public class HelperTests
{
    [Fact]
    public void GetCookie()
    {
        HttpRequest request = new HttpRequest("default.aspx", "http://localhost/default.aspx", "");
        request.Cookies.Add(new HttpCookie("cart", "abc"));

        // When the cookie is absent, the given fallback is returned in place of null.
        Assert.Equal("abc", DataUtils.GetCookie(request, "cart", "none"));
        Assert.Equal("none", DataUtils.GetCookie(request, "missing", "none"));
    }

    [Fact]
    public void InputChecks()
    {
        // By these cases, a value made only of letters fails, and so does a two-character value
        // even though it holds a digit.
        Assert.True(MiscUtils.IsValidPassword("secret1"));
        Assert.False(MiscUtils.IsValidPassword("secret"));
        Assert.False(MiscUtils.IsValidPassword("1a"));
        Assert.True(MiscUtils.IsValidEmailAddress("zoe@example.com"));
        // An address whose domain has no dot is rejected.
        Assert.False(MiscUtils.IsValidEmailAddress("zoe@example"));
    }

    [Fact]
    public void CardPrefixes()
    {
        Assert.True(MiscUtils.IsCreditCardProbablyValid("Visa", "4111111111111111"));
        Assert.True(MiscUtils.IsCreditCardProbablyValid("Amex", "378282246310005"));
        Assert.True(MiscUtils.IsCreditCardProbablyValid("Discover", "6500000000000002"));
        // A number that starts with 5 is rejected for Visa. A card type the helper does not know
        // is accepted whatever the number.
        Assert.False(MiscUtils.IsCreditCardProbablyValid("Visa", "5555555555554444"));
        Assert.True(MiscUtils.IsCreditCardProbablyValid("Unknown", "0000"));
    }

    [Fact]
    public void WebsiteTime()
    {
        DateTime utc = new DateTime(2024, 3, 7, 15, 0, 0, DateTimeKind.Utc);
        // An offset of -5 hours turns 15:00 UTC into 10:00 local time.
        Assert.Equal(new DateTime(2024, 3, 7, 10, 0, 0), MiscUtils.UTCTimeToLocalTime(utc, -5));
    }

    [Fact]
    public void ReadFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "line one\nline two");
        Assert.Equal("line one\nline two", MiscUtils.ReadFile(path));
        File.Delete(path);
    }

    [Fact]
    public void GetPageResponse()
    {
        string url = ApiService.FreeLoopbackUrl();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        // The background task answers exactly one request, so GetPageResponse must make a single
        // call.
        Task.Run(() =>
        {
            HttpListenerContext context = listener.GetContext();
            byte[] page = Encoding.UTF8.GetBytes("<html>hello</html>");
            context.Response.OutputStream.Write(page, 0, page.Length);
            context.Response.Close();
        });

        Assert.Equal("<html>hello</html>", MiscUtils.GetPageResponse(url, 5000));
        listener.Close();
    }

    [Fact]
    public void WidgetInstance()
    {
        DataSet ds = new DataSet();
        DataTable t = ds.Tables.Add("Doodad");
        t.Columns.Add("DoodadInstanceID");
        t.Columns.Add("DoodadInstanceFolderName");
        t.Rows.Add("6f9619ff-8b86-d011-b42d-00c04fc964ff", "Slider");
        DoodadInstanceProperties doodad = DoodadInstanceProperties.Create(ds);

        // ElementID holds an encoded form of the instance GUID, and DecodeSGUID turns it back into
        // the original text.
        Assert.Equal("6f9619ff-8b86-d011-b42d-00c04fc964ff", StringUtils.DecodeSGUID(doodad.ElementID));
        Assert.Equal("/Doodads/Slider", doodad.Path);

        WebsiteProperties website = new WebsiteProperties();
        website.DesignFolder = "Blue";
        // Only the lower-case tokens are replaced. The upper-case [ID] at the end stays as
        // written, and the theme path is built from the website's DesignFolder.
        Assert.Equal(doodad.ElementID + " /Doodads/Slider Slider /ProductImagesCache /SiteImagesCache Blue /Files/Themes/Blue [ID]",
            DoodadUtils.ReplaceUserVars("[id] [path] [name] [productimagedir] [siteimagedir] [themefolder] [themepath] [ID]", doodad, website));
    }

    [Fact]
    public void WidgetProperties()
    {
        // Each p element becomes an entry keyed by its name. Its o children become a nested
        // Property dictionary, which is null when the element has no children.
        Dictionary<string, DoodadInstanceProperty> properties = DoodadUtils.ProcessProperties(
            "<properties><p name='Speed' value='5' type='int'/>" +
            "<p name='Colours' value='Red' type='multiselect'><o name='Red' value='1' type='color'/><o name='Blue'/></p></properties>");

        Assert.Equal("5", properties["Speed"].Value);
        Assert.Equal(DoodadInstanceProperty.Int, properties["Speed"].Type);
        Assert.Null(properties["Speed"].Property);
        Assert.Equal(DoodadInstanceProperty.MultiSelect, properties["Colours"].Type);
        Assert.Equal("1", properties["Colours"].Property["Red"].Value);
        // A child's type stays as the raw string, while the top-level type is mapped to a
        // DoodadInstanceProperty constant. A child with no value attribute gets a null Value.
        Assert.Equal("color", properties["Colours"].Property["Red"].Type);
        Assert.Null(properties["Colours"].Property["Blue"].Value);
    }
}
