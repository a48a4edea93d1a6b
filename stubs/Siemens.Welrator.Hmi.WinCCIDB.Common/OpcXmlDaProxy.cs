// Stand-in for the XML-DA web service proxy of the sibling assembly: GetStatus and Browse posted as small XML requests to Url.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public partial class OPCXML_DataAccess
    {

        public ReplyBase GetStatus(string localeId, string clientRequestHandle, out ServerStatus status)
        {
            // GetStatus goes out as one bare XML element, not a SOAP envelope, and the status it
            // returns is always empty. An XML-DA service is called through SOAP and fills
            // ServerStatus from the server's reply.
            XmlDocument reply = Post("<GetStatus LocaleID=\"" + localeId + "\" ClientRequestHandle=\"" + clientRequestHandle + "\"/>");
            status = new ServerStatus();
            var state = reply.DocumentElement.GetAttribute("ServerState");
            return new ReplyBase { ServerState = state == "running" ? serverState.running : serverState.failed };
        }

        public ReplyBase Browse(string[] propertyNames, string localeId, string clientRequestHandle, string itemPath, string itemName,
                                ref string continuationPoint, int maxElementsReturned, browseFilter filter, string elementNameFilter,
                                string vendorFilter, bool returnAllProperties, bool returnPropertyValues, bool returnErrorText,
                                out BrowseElement[] elements, out OPCError[] errors, out bool moreElements)
        {
            // Only ItemName and the filter reach the request, and the other arguments are not
            // used. The reply never reports more elements and clears the continuation point.
            // XML-DA Browse uses MaxElementsReturned and the continuation point to hand results
            // over in pages.
            var request = new StringBuilder("<Browse ItemName=\"").Append(SecurityElement(itemName)).Append("\" Filter=\"").Append(filter).Append("\"/>");
            XmlDocument reply = Post(request.ToString());
            var list = new List<BrowseElement>();
            foreach (XmlElement e in reply.DocumentElement.SelectNodes("Element"))
            {
                list.Add(new BrowseElement { Name = e.GetAttribute("Name"), ItemName = e.GetAttribute("ItemName"), ItemPath = e.GetAttribute("ItemPath"),
                                             HasChildren = e.GetAttribute("HasChildren") == "true", IsItem = e.GetAttribute("IsItem") == "true",
                                             Properties = e.SelectNodes("Property").Cast<XmlElement>().Select(ToProperty).ToArray() });
            }
            elements = list.ToArray();
            errors = new OPCError[0];
            moreElements = false;
            continuationPoint = null;
            return new ReplyBase { ServerState = serverState.running };
        }

        private static ItemProperty ToProperty(XmlElement p)
        {
            string name = p.GetAttribute("Name"), value = p.GetAttribute("Value");
            return new ItemProperty { Name = new XmlQualifiedName(name), Value = name == "dataType" ? (object)new XmlQualifiedName(value, "http://www.w3.org/2001/XMLSchema") : value };
        }

        private static string SecurityElement(string text) { return System.Security.SecurityElement.Escape(text ?? string.Empty); }

        private XmlDocument Post(string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            byte[] data = Encoding.UTF8.GetBytes(body);
            using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                var doc = new XmlDocument();
                doc.LoadXml(reader.ReadToEnd());
                return doc;
            }
        }
    }
}
