/*
 * Sends a named method call with its arguments to a remote HTTP endpoint and returns the parsed
 * reply. Arguments come as a dictionary, or as an object whose public properties are read by
 * reflection. BuildRequest turns them into a request string, BuildEnvelope wraps it with the
 * method name and compression flags, and Call posts the text, loads the reply into an APIEnvelope
 * and turns a reported error into an exception. CallForDataSet then loads the envelope's decoded
 * response text into a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Data;

namespace RalraVan
{
    /// <summary>
    /// This class is used to create and call EC.API services from remote clients
    /// </summary>
    public class API
    {
        /// <summary>
        /// Returns an empty DataSet, not null, when the reply has no response element: rawResponse
        /// stays null and GetDataSetFromXML skips loading. The response text must be XML that
        /// DataSet.ReadXml can read.
        /// </summary>
        public static DataSet CallForDataSet(string apiURL, string method, Dictionary<string, object> args, bool compressRequest, bool compressResponse)
        {
            APIEnvelope apiEnvelope = Call(apiURL, method, args, compressRequest, compressResponse);
            return DataUtils.GetDataSetFromXML(apiEnvelope.rawResponse);
        }
        public static DataSet CallForDataSet(string apiURL, string method, object args, bool compressRequest, bool compressResponse)
        {
            APIEnvelope apiEnvelope = Call(apiURL, method, args, compressRequest, compressResponse);
            return DataUtils.GetDataSetFromXML(apiEnvelope.rawResponse);
        }

        /// <summary>
        /// <param name="method">Method in the EC.API Namespace, example, "Login"</param>
        /// </summary>
        public static APIEnvelope Call(string apiURL, string method, Dictionary<string, object> args, bool compressRequest, bool compressResponse)
        {
            try
            {
                string request = BuildRequest(args);
                string envelope = BuildEnvelope(method, request, null, null, compressRequest, compressResponse);

                byte[] bytes = Encoding.UTF8.GetBytes(envelope);

                WebRequest req = WebRequest.Create(apiURL);
                req.Method = "POST";
                req.ContentType = "text/plain; charset=UTF-8";
                // ContentLength must be the UTF-8 byte count, not envelope.Length, because a
                // character such as é takes two bytes; a character count would cut the body short.
                req.ContentLength = bytes.Length;
                
                Stream stream = req.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                // The request stream is closed before GetResponse so that the whole body has been
                // written first.
                stream.Close();

                WebResponse response = req.GetResponse(); 

                Stream resStream = response.GetResponseStream();

                StreamReader sr = new StreamReader(resStream); 
                string responseXML = sr.ReadToEnd(); 
                sr.Close();

                // APIEnvelope decodes the response and uncompresses it when the reply's own
                // compressResponse flag is True. It reads the other elements only when the reply
                // has a non-empty method element, so a reply without one never sets hasError.
                APIEnvelope apiEnvelope = new APIEnvelope(responseXML);

                if (apiEnvelope.hasError)
                {
                    throw new Exception(apiEnvelope.errorMessage);
                }

                return apiEnvelope;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static APIEnvelope Call(string apiURL, string method, object args, bool compressRequest, bool compressResponse)
        {
            try
            {
                Dictionary<string, object> paramDict = new Dictionary<string, object>();

                // GetProperties returns properties only, so public fields are not sent. For
                // example, new { Id = 5 } yields one argument named Id with the value 5.
                System.Reflection.PropertyInfo[] p = args.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo pi in p)
                {
                    string key = pi.Name;
                    object val = pi.GetValue(args, null);
                    paramDict.Add(key, val);
                }

                return Call(apiURL, method, paramDict, compressRequest, compressResponse);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Also used for replies through the response and error parameters. Example: method Login,
        /// both flags false, non-empty request gives
        /// &lt;envelope&gt;&lt;method&gt;Login&lt;/method&gt;&lt;compressRequest&gt;False&lt;/compressRequest&gt;&lt;compressResponse&gt;False&lt;/compressResponse&gt;&lt;request&gt;…&lt;/request&gt;&lt;/envelope&gt;.
        /// </summary>
        public static string BuildEnvelope(string method, string request, object response, string error, bool compressRequest, bool compressResponse)
        {
            string envelope = "<envelope>";

            if (string.IsNullOrEmpty(method)) { method = ""; }
            envelope += "<method>" + method + "</method>";
            // bool.ToString writes True or False, which APIEnvelope reads back with
            // Convert.ToBoolean.
            envelope += "<compressRequest>" + compressRequest.ToString() + "</compressRequest>";
            envelope += "<compressResponse>" + compressResponse.ToString() + "</compressResponse>";

            if (!String.IsNullOrEmpty(request))
            {
                // Compression happens before EncodeTo64, and APIEnvelope reverses this by decoding
                // first and then uncompressing.
                if (compressRequest)
                {
                    request = StringUtils.Compress(request);
                }
                envelope += "<request>" + StringUtils.EncodeTo64(request) + "</request>";
            }

            if (response != null)
            {
                string resp = response.ToString();
                if (compressResponse)
                {
                    resp = StringUtils.Compress(resp);
                }

                envelope += "<response>";

                // APIEnvelope passes this full name to Type.GetType and rebuilds the value with
                // Convert.ChangeType. The value therefore round-trips only for types that can be
                // resolved from that name and converted from their string form.
                envelope += "<type>" + response.GetType().FullName + "</type>";
                envelope += "<data>" + StringUtils.EncodeTo64(resp) + "</data>";

                envelope += "</response>";
            }

            if (!String.IsNullOrEmpty(error))
            {
                envelope += "<error>" + StringUtils.EncodeTo64(error) + "</error>";
            }

            envelope += "</envelope>";

            return envelope;
        }

        /// <summary>
        /// A null value is written with type null and an empty value. Otherwise the runtime type's
        /// full name and the EncodeTo64 form of ToString() are written. Example: ("Count", 5) gives
        /// &lt;arg&gt;&lt;name&gt;Count&lt;/name&gt;&lt;type&gt;System.Int32&lt;/type&gt;&lt;value&gt;…&lt;/value&gt;&lt;/arg&gt;.
        /// </summary>
        public static string BuildRequest(Dictionary<string, object> args)
        {
            string request = "<request>";


            foreach (KeyValuePair<string, object> kvp in args)
            {
                string typeName;
                string value;

                if (kvp.Value == null)
                {
                    typeName = "null";
                    value = "";
                }
                else
                {
                    typeName = kvp.Value.GetType().FullName;
                    value = StringUtils.EncodeTo64(kvp.Value.ToString());
                }

                request += "<arg>";
                request += "<name>" + kvp.Key + "</name>";
                request += "<type>" + typeName + "</type>";
                request += "<value>" + value + "</value>";
                request += "</arg>";
            }

            request += "</request>";

            return request;
        }
    }
}
