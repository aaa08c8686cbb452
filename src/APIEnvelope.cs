using System;
using System.Xml;

namespace RalraVan
{
    /// <summary>
    /// Summary description for APIEnvelope.
    /// </summary>
    public class APIEnvelope
    {
        /// <summary>
        /// Constructors the new service envelope directly from the envelope xml.
        /// It also deconsturcts the envelope to make the characteristics neatly avaialble
        /// through the properties of the class.
        /// </summary>
        /// <param name="envelopeXML">Envelop xml.</param>
        public APIEnvelope(string envelopeXML)
        {
            this.rawXML = envelopeXML;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external entities and DTD references are not fetched while
                // loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(envelopeXML);

                XmlNode xnMethod = xmlDoc.SelectSingleNode("/envelope/method");
                // Without a non-blank method nothing else is read, so isValid stays false and
                // hasError false.
                if (xnMethod != null && !String.IsNullOrEmpty(xnMethod.InnerText.Trim()))
                {

                    this.method = xnMethod.InnerText.Trim();


                    XmlNode xnCompressRequest = xmlDoc.SelectSingleNode("/envelope/compressRequest");
                    if (xnCompressRequest != null)
                    {
                        // Flags must be read before the request and response, because they decide
                        // whether the bodies are uncompressed.
                        this.compressRequest = Convert.ToBoolean(xnCompressRequest.InnerText);
                    }

                    XmlNode xnCompressResponse = xmlDoc.SelectSingleNode("/envelope/compressResponse");
                    if (xnCompressResponse != null)
                    {
                        this.compressResponse = Convert.ToBoolean(xnCompressResponse.InnerText);
                    }


                    XmlNode xnRequest = xmlDoc.SelectSingleNode("/envelope/request");
                    if (xnRequest != null && !String.IsNullOrEmpty(xnRequest.InnerText.Trim()))
                    {
                        this.isValid = true;

                        requestXML = StringUtils.DecodeFrom64(xnRequest.InnerText.Trim());

                        // Decoding comes first: the sender compresses then Base64 encodes, so the
                        // reverse order here is required.
                        if (compressRequest)
                        {
                            requestXML = StringUtils.Uncompress(requestXML);
                        }

                        this.request = new APIRequest(requestXML);
                    }

                    XmlNode xnResponse = xmlDoc.SelectSingleNode("/envelope/response");
                    if (xnResponse != null)
                    {
                        isValid = true;

                        // A response element without data or type children throws
                        // NullReferenceException here.
                        rawResponse = StringUtils.DecodeFrom64(xnResponse.SelectSingleNode("data").InnerText);
                        string responseType = xnResponse.SelectSingleNode("type").InnerText;

                        if (compressResponse)
                        {
                            rawResponse = StringUtils.Uncompress(rawResponse);
                        }

                        // Type.GetType finds only types by full name in mscorlib or this assembly;
                        // an unknown name makes ChangeType throw.
                        response = Convert.ChangeType(rawResponse, Type.GetType(responseType));
                    }

                    XmlNode xnError = xmlDoc.SelectSingleNode("/envelope/error");

                    if (xnError != null && !String.IsNullOrEmpty(xnError.InnerText.Trim()))
                    {
                        // An error element alone still counts as a valid envelope; hasError is
                        // what callers check.
                        this.isValid = true;
                        this.hasError = true;
                        this.errorMessage = StringUtils.DecodeFrom64(xnError.InnerText.Trim());
                    }

                }

            }
            catch (Exception ex)
            {
                this.isValid = false;
                throw ex;
            }
        }


        /// <summary>
        /// The service reponse value.
        /// </summary>
        public object response;
        /// <summary>
        /// Decoded and uncompressed response text; API.CallForDataSet parses it as DataSet XML.
        /// </summary>
        public string rawResponse;
        /// <summary>
        /// The service request value.
        /// </summary>
        public APIRequest request;
        /// <summary>
        /// The original service request value.
        /// </summary>
        public string requestXML;
        /// <summary>
        /// The envelope raw XML.
        /// </summary>
        public string rawXML;
        /// <summary>
        /// The error message when an error has occurred.
        /// </summary>
        public string errorMessage;
        /// <summary>
        /// The requested service method.
        /// </summary>
        public string method;
        /// <summary>
        /// Default false when the element is missing.
        /// </summary>
        public bool compressRequest;
        public bool compressResponse;

        /// <summary>
        /// Whether or not the envelope is valid.
        /// </summary>
        public bool isValid;

        /// <summary>
        /// Whether or not the envelope or its service call have errors.
        /// </summary>
        public bool hasError;

    }
}
