// Stand-in for an XML-DA server outside the program: an HTTP listener on this machine that answers the page probe, GetStatus and Browse
// of the proxy from an address space of items given to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public sealed class OpcXmlDaStandInServer : IDisposable
    {
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly SortedSet<string> m_Items;
        private readonly Thread m_Thread;

        public OpcXmlDaStandInServer(int port, IEnumerable<string> itemIds)
        {
            Url = "http://localhost:" + port + "/";
            m_Items = new SortedSet<string>(itemIds, StringComparer.Ordinal);
            m_Listener.Prefixes.Add(Url);
            m_Listener.Start();
            m_Thread = new Thread(Serve) { IsBackground = true };
            m_Thread.Start();
        }

        public string Url { get; private set; }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_Listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                // Any request that is not a POST gets a bare html page, and a POST body is read as
                // the proxy's bare XML element. A real XML-DA server expects SOAP messages.
                string reply = "<html/>";
                if (ctx.Request.HttpMethod == "POST")
                {
                    var request = new XmlDocument();
                    using (var reader = new StreamReader(ctx.Request.InputStream)) request.LoadXml(reader.ReadToEnd());
                    reply = Answer(request.DocumentElement);
                }
                byte[] data = Encoding.UTF8.GetBytes(reply);
                ctx.Response.ContentType = "text/xml";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>GetStatus reports running; Browse lists the children of ItemName that the filter lets through.</summary>
        private string Answer(XmlElement request)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement(request.Name + "Response");
            doc.AppendChild(root);
            // Every reply reports ServerState running, whatever was asked. An XML-DA server
            // reports the state it is actually in.
            root.SetAttribute("ServerState", "running");
            if (request.Name == "Browse")
            {
                string parent = request.GetAttribute("ItemName");
                string prefix = string.IsNullOrEmpty(parent) ? string.Empty : parent + "/";
                string filter = request.GetAttribute("Filter");
                foreach (string child in m_Items.Where(i => i.StartsWith(prefix, StringComparison.Ordinal)).Select(i => i.Substring(prefix.Length)))
                {
                    int slash = child.IndexOf('/');
                    bool branch = slash >= 0;
                    string name = branch ? child.Substring(0, slash) : child;
                    if ((filter == "branch" && !branch) || (filter == "item" && branch)) continue;
                    if (root.SelectSingleNode("Element[@Name='" + name.Replace("'", "") + "']") != null) continue;
                    XmlElement e = doc.CreateElement("Element");
                    e.SetAttribute("Name", name);
                    e.SetAttribute("ItemName", prefix + name);
                    e.SetAttribute("HasChildren", branch ? "true" : "false");
                    e.SetAttribute("IsItem", branch ? "false" : "true");
                    // Every leaf item gets the same fixed properties: type double, value 0, good
                    // quality, read-writable access, and the current UTC time. An XML-DA server
                    // reports each item's own data type, value and quality.
                    if (!branch)
                    {
                        // The item properties in the order XML-DA lists them: data type, value, quality, time stamp, access rights.
                        foreach (var p in new[] { new[] { "dataType", "double" }, new[] { "value", "0" }, new[] { "quality", "good" }, new[] { "timestamp", DateTime.UtcNow.ToString("o") }, new[] { "accessRights", "readWritable" } })
                        {
                            XmlElement prop = doc.CreateElement("Property");
                            prop.SetAttribute("Name", p[0]);
                            prop.SetAttribute("Value", p[1]);
                            e.AppendChild(prop);
                        }
                    }
                    root.AppendChild(e);
                }
            }
            return doc.OuterXml;
        }

        public void Dispose()
        {
            m_Listener.Stop();
            m_Listener.Close();
        }
    }
}
