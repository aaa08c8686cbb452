// The stand-in for the EC.API service that API.Call posts to. It reads each posted envelope with
// the library's APIEnvelope and answers with API.BuildEnvelope: a DataSet whose one table is named
// after the method and whose one row holds the request's args, or an error when the envelope has
// no method or cannot be read.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using RalraVan;

public class ECApiStub
{
    private readonly HttpListener listener = new HttpListener();

    /// <summary>
    /// prefix is a URL prefix such as http://127.0.0.1:8731/.
    /// </summary>
    public ECApiStub(string prefix)
    {
        listener.Prefixes.Add(prefix);
    }

    public static void Main(string[] args)
    {
        new ECApiStub(args[0]).Start();
        Console.WriteLine("EC.API stand-in listening on " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Close();
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                // The listener was stopped.
                return;
            }

            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            byte[] reply = Encoding.UTF8.GetBytes(Answer(body));
            context.Response.ContentType = "text/plain; charset=UTF-8";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// The reply envelope for one posted envelope.
    /// </summary>
    public static string Answer(string body)
    {
        APIEnvelope envelope;
        try
        {
            envelope = new APIEnvelope(body);
        }
        catch (Exception ex)
        {
            return API.BuildEnvelope("Error", null, null, "The envelope could not be read: " + ex.Message, false, false);
        }

        if (string.IsNullOrEmpty(envelope.method))
        {
            return API.BuildEnvelope("Error", null, null, "The envelope names no method.", false, false);
        }

        Dictionary<string, object> args = envelope.request == null ? new Dictionary<string, object>() : envelope.request.args;

        DataSet ds = new DataSet();
        DataTable table = ds.Tables.Add(envelope.method);
        foreach (KeyValuePair<string, object> arg in args)
        {
            table.Columns.Add(arg.Key, arg.Value == null ? typeof(string) : arg.Value.GetType());
        }
        DataRow row = table.NewRow();
        foreach (KeyValuePair<string, object> arg in args)
        {
            row[arg.Key] = arg.Value ?? DBNull.Value;
        }
        table.Rows.Add(row);

        return API.BuildEnvelope(envelope.method, null, ds.GetXml(), null, false, envelope.compressResponse);
    }
}
