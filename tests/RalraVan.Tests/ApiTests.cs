/*
 * Tests the API client against a live ECApiStub. The ApiService fixture starts the stub on a free
 * loopback port, and the ApiTests in this class share it through IClassFixture. Because the stub
 * answers each call with a table named after the method and one row of the posted args, each test
 * can check a full round trip. Other tests build and parse envelopes directly, without any HTTP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using RalraVan;
using Xunit;

public class ApiService : IDisposable
{
    public readonly string Url;
    private readonly ECApiStub stub;

    public ApiService()
    {
        Url = FreeLoopbackUrl();
        stub = new ECApiStub(Url);
        stub.Start();
    }

    /// <summary>
    /// Binding to port 0 makes the OS choose a free port. The probe reads that port and releases
    /// it, and the URL ends with a slash because HttpListener prefixes require one.
    /// </summary>
    public static string FreeLoopbackUrl()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return "http://127.0.0.1:" + port + "/";
    }

    public void Dispose()
    {
        // Closing the listener makes the stub's blocked GetContext throw, which ends its
        // background serving thread.
        stub.Stop();
    }
}

public class ApiTests : IClassFixture<ApiService>
{
    private readonly string url;

    public ApiTests(ApiService service)
    {
        url = service.Url;
    }

    /// <summary>
    /// This mixes string, int, bool and null values so that each test exercises every conversion
    /// the envelope must carry.
    /// </summary>
    private static Dictionary<string, object> Args()
    {
        Dictionary<string, object> args = new Dictionary<string, object>();
        args.Add("Name", "Zoe");
        args.Add("Count", 3);
        args.Add("Active", true);
        args.Add("Note", null);
        return args;
    }

    [Fact]
    public void CallWithCompression()
    {
        APIEnvelope reply = API.Call(url, "Echo", Args(), true, true);

        Assert.Equal("Echo", reply.method);
        Assert.True(reply.compressResponse);
        DataRow row = DataUtils.GetFirstRow(DataUtils.GetDataSetFromXML(reply.rawResponse));
        Assert.Equal("Echo", row.Table.TableName);
        Assert.Equal("Zoe", DataUtils.GetStr(row, "Name"));
        Assert.Equal(3, DataUtils.GetInt(row, "Count"));
        // A bool arg arrives as a bool, which DataSet XML writes in lower case.
        Assert.Equal("true", DataUtils.GetStr(row, "Active"));
        // The null arg reaches the stub as DBNull in a string-typed column, and GetStr turns that
        // into an empty string.
        Assert.Equal("", DataUtils.GetStr(row, "Note"));
    }

    [Fact]
    public void CallForDataSetWithObjectArgs()
    {
        // Args can also be an anonymous object, whose properties arrive as named args. The stub
        // echoes them, so CustomerProperties reads them back.
        DataSet ds = API.CallForDataSet(url, "GetCustomer", new { CustomerID = "C-1", OrderCount = 2 }, false, false);

        CustomerProperties customer = CustomerProperties.Create(ds);
        Assert.Equal("GetCustomer", ds.Tables[0].TableName);
        Assert.Equal("C-1", customer.CustomerID);
        Assert.Equal(2, customer.OrderCount);
    }

    [Fact]
    public void ServiceErrorIsThrown()
    {
        // With an empty method, the stub replies with an error envelope. API.Call surfaces that
        // error as an Exception that carries the service's message unchanged.
        Exception ex = Assert.Throws<Exception>(() => API.Call(url, "", Args(), false, false));
        Assert.Equal("The envelope names no method.", ex.Message);
    }

    [Fact]
    public void EnvelopeRoundTrip()
    {
        string request = API.BuildRequest(Args());
        APIRequest parsed = new APIRequest(request);
        Assert.True(parsed.isValid);
        Assert.Equal("Zoe", parsed.args["Name"]);
        Assert.Equal(3, parsed.args["Count"]);
        Assert.Equal(true, parsed.args["Active"]);
        // Parsing the request restores each arg with its original type, and null stays null.
        Assert.Null(parsed.args["Note"]);

        APIEnvelope call = new APIEnvelope(API.BuildEnvelope("Echo", request, null, null, true, true));
        Assert.True(call.isValid);
        Assert.Equal("Echo", call.method);
        Assert.True(call.compressRequest);
        Assert.Equal(request, call.requestXML);
        Assert.Equal(3, call.request.args["Count"]);

        APIEnvelope reply = new APIEnvelope(API.BuildEnvelope("Echo", null, "<a>1</a>", null, true, true));
        Assert.True(reply.isValid);
        Assert.Equal("<a>1</a>", reply.response);
        // With compression requested, response holds the decoded XML and rawResponse holds the
        // same text.
        Assert.Equal("<a>1</a>", reply.rawResponse);
    }

    [Fact]
    public void NonAsciiArgWithoutCompression()
    {
        Dictionary<string, object> args = new Dictionary<string, object>();
        args.Add("Name", "Zo\u00eb");
        Assert.Equal("Zo\u00eb", new APIRequest(API.BuildRequest(args)).args["Name"]);
    }

    [Fact]
    public void EnvelopeErrorAndBlankMethod()
    {
        APIEnvelope error = new APIEnvelope(API.BuildEnvelope("Echo", null, null, "It failed", false, false));
        Assert.True(error.isValid);
        Assert.True(error.hasError);
        Assert.Equal("It failed", error.errorMessage);

        // A blank method makes the envelope invalid even though a request and an error are
        // present. The parser then reports no error and leaves request null.
        APIEnvelope blank = new APIEnvelope(API.BuildEnvelope("", API.BuildRequest(Args()), null, "It failed", false, false));
        Assert.False(blank.isValid);
        Assert.False(blank.hasError);
        Assert.Null(blank.request);
    }
}
