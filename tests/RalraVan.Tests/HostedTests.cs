/*
 * Runs library code that needs an ASP.NET request inside a real hosted application domain.
 * HostedSite makes a temporary site folder, copies the test DLLs into its bin folder and creates
 * Runner there with ApplicationHost, so Runner's calls cross domains through remoting. Each Runner
 * method first installs a fresh HttpContext, so code that uses HttpContext.Current and
 * Server.MapPath resolves paths under the site folder. The tests then check the files and links
 * that this code produces.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Routing;
using System.Web.UI;
using RalraVan;
using Xunit;

/// <summary>
/// Runs inside an ASP.NET application hosted by the test, as a website's own code would.
/// </summary>
public class Runner : MarshalByRefObject
{
    public Runner()
    {
        // As a site's Application_Start registers them.
        RouteTable.Routes.MapPageRoute("ItemRoute", "item/{id}/{title}", "~/item.aspx");
        // Routes are registered once, when Runner is created in the hosted domain. GetURL relies
        // on these route names and patterns to build the links.
        RouteTable.Routes.MapPageRoute("PageRoute", "page/{id}/{title}", "~/page.aspx");
        RouteTable.Routes.MapPageRoute("BlogPostRoute", "blog/{id}/{name}", "~/blogpost.aspx");
        RouteTable.Routes.MapPageRoute("BlogCategoryRoute", "blog/category/{id}/{name}", "~/blogcategory.aspx");
    }

    /// <summary>
    /// Every Runner method calls this first. Each call replaces HttpContext.Current, so no state
    /// carries over from one test call to the next.
    /// </summary>
    private static void BeginRequest()
    {
        HttpContext.Current = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
    }

    public void Log(string message, string error, string info)
    {
        BeginRequest();
        MiscUtils.Log(message);
        MiscUtils.ErrorLog(new Exception(error), info);
    }

    public void CreateImageCache(string fileName)
    {
        BeginRequest();
        // The target sizes are 200, 100 and 50. The virtual paths map to the Images and Cache
        // folders created under AppDir.
        ImageUtils.CreateImageCache("~/Images/", "~/Cache/", fileName, 200, 100, 50);
    }

    public string[] Links()
    {
        BeginRequest();
        Page page = new Page();

        ItemProperties item = new ItemProperties();
        item.ItemID = 9;
        item.ItemName = "Red Mug";
        PageProperties aboutPage = new PageProperties();
        aboutPage.PageID = 5;
        aboutPage.PageTitle = "About Us";
        BlogPostProperties post = new BlogPostProperties();
        post.BlogPostID = 3;
        post.BlogPostTitle = "Hello, World";
        BlogCategoryProperties category = new BlogCategoryProperties();
        category.BlogCategoryID = 2;
        category.BlogCategoryTitle = "Shop News";

        // The order of these links must match the array that RoutedLinks asserts.
        return new[]
        {
            new SEOFields(item, null).GetURL(page),
            new SEOFields(null, aboutPage).GetURL(page),
            BlogPostProperties.GetURL(page, post),
            BlogCategoryProperties.GetURL(page, category),
        };
    }
}

public class HostedSite : IDisposable
{
    /// <summary>
    /// A GUID in the folder name gives each fixture instance its own site folder.
    /// </summary>
    public readonly string AppDir = Path.Combine(Path.GetTempPath(), "ralravan-site-" + Guid.NewGuid().ToString("N"));
    public readonly Runner Runner;

    public HostedSite()
    {
        Directory.CreateDirectory(Path.Combine(AppDir, "bin"));
        Directory.CreateDirectory(Path.Combine(AppDir, "App_Data", "Logs"));
        Directory.CreateDirectory(Path.Combine(AppDir, "Images"));
        Directory.CreateDirectory(Path.Combine(AppDir, "Cache"));
        // The hosted domain loads assemblies from bin, so Runner's assembly and the library must
        // be copied there before the host is created.
        foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
        {
            File.Copy(dll, Path.Combine(AppDir, "bin", Path.GetFileName(dll)));
        }
        // CreateApplicationHost returns a remoting proxy, which the cast accepts because Runner
        // derives from MarshalByRefObject.
        Runner = (Runner)ApplicationHost.CreateApplicationHost(typeof(Runner), "/", AppDir);
    }

    public void Dispose()
    {
        // Deleting the folder also removes the logs and cached images that the tests wrote.
        Directory.Delete(AppDir, true);
    }
}

public class HostedTests : IClassFixture<HostedSite>
{
    private readonly HostedSite site;

    public HostedTests(HostedSite site)
    {
        this.site = site;
    }

    [Fact]
    public void LogAndErrorLog()
    {
        site.Runner.Log("hello log", "boom", "order 7");

        DateTime now = DateTime.UtcNow;
        // The log file name uses the UTC month, day and year with no zero padding, so the test
        // must build the same name.
        string log = File.ReadAllText(Path.Combine(site.AppDir, "App_Data", "Logs", "Log_" + now.Month + "_" + now.Day + "_" + now.Year + ".txt"));
        Assert.Contains("hello log", log);
        // The error log writes the exception's text followed by an "Additional info:" line on a
        // CRLF line break.
        Assert.Contains("System.Exception: boom\r\nAdditional info: order 7", log);
    }

    private Image Cached(string name)
    {
        return Image.FromFile(Path.Combine(site.AppDir, "Cache", name));
    }

    [Fact]
    public void CreateImageCache()
    {
        new Bitmap(400, 300).Save(Path.Combine(site.AppDir, "Images", "photo.png"), ImageFormat.Png);
        new Bitmap(40, 30).Save(Path.Combine(site.AppDir, "Images", "icon.jpg"), ImageFormat.Jpeg);
        // Trace for photo.png at 400x300: the large target of 200 gives scales of 0.5 for width
        // and about 0.667 for height. The smaller, 0.5, gives 200x150. For the small size, 50/400
        // = 0.125 gives 50x37.5, which truncates to 50x37.
        site.Runner.CreateImageCache("photo.png");
        site.Runner.CreateImageCache("icon.jpg");

        Assert.Equal(new Size(200, 150), Cached("large-photo.png").Size);
        Assert.Equal(new Size(100, 75), Cached("medium-photo.png").Size);
        Assert.Equal(new Size(50, 37), Cached("small-photo.png").Size);
        // A .png name is saved as PNG, and any other name as JPEG.
        Assert.Equal(ImageFormat.Png, Cached("large-photo.png").RawFormat);
        Assert.Equal(ImageFormat.Jpeg, Cached("large-icon.jpg").RawFormat);
        // icon.jpg is smaller than every target, so each size is raised to its longer side, 40.
        // The scale is then 1 and every cached copy stays 40x30.
        Assert.Equal(new Size(40, 30), Cached("large-icon.jpg").Size);
        Assert.Equal(new Size(40, 30), Cached("small-icon.jpg").Size);
    }

    [Fact]
    public void RoutedLinks()
    {
        // Titles become lower case with spaces and punctuation collapsed to hyphens, as "Hello,
        // World" becomes hello-world.
        Assert.Equal(new[] { "/item/9/red-mug", "/page/5/about-us", "/blog/3/hello-world", "/blog/category/2/shop-news" }, site.Runner.Links());
    }
}
