// Stand-in for the sibling assembly's OPC UA client helper: endpoints, connect and browse through the OPC UA client stand-in.
using System;
using System.Linq;
using Opc.Ua;
using Opc.Ua.Client;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public partial class OpcUaDataAccessClientAPI
    {
        public Session Session { get; private set; }

        public EndpointDescriptionCollection GetEndpoints(string serverUrl)
        {
            if (serverUrl == null || !InstalledServers.Servers.ContainsKey(serverUrl)) throw new ServiceResultException("BadNotConnected: " + serverUrl);
            // Whatever server the URL names, exactly one endpoint comes back, with no security. An
            // OPC UA server answers GetEndpoints with each endpoint it is set up to offer.
            return new EndpointDescriptionCollection { new EndpointDescription { EndpointUrl = serverUrl, SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#None", SecurityMode = MessageSecurityMode.None } };
        }

        public static string GetSecurityPolicy(string securityPolicyUri)
        {
            return string.IsNullOrEmpty(securityPolicyUri) ? "http://opcfoundation.org/UA/SecurityPolicy#None" : securityPolicyUri;
        }

        public static MessageSecurityMode GetSecurityMode(string messageSecurityMode)
        {
            MessageSecurityMode mode;
            return Enum.TryParse(messageSecurityMode, true, out mode) ? mode : MessageSecurityMode.None;
        }

        public EndpointDescription GetMatchingEndpoint(EndpointDescriptionCollection endpoints, string securityPolicy, MessageSecurityMode mode)
        {
            return endpoints.FirstOrDefault(e => e.SecurityPolicyUri == securityPolicy && e.SecurityMode == mode);
        }

        public void Connect(EndpointDescription endpoint, bool isLogin, string userName, string password)
        {
            Session = new Session(InstalledServers.Servers[endpoint.EndpointUrl]);
        }

        public void Disconnect()
        {
            Session?.Close();
            Session = null;
        }

        /// <summary>The root holds the Objects folder.</summary>
        public ReferenceDescriptionCollection BrowseRoot()
        {
            return new ReferenceDescriptionCollection { new ReferenceDescription { NodeId = new NodeId("ns=0;i=85"), DisplayName = new LocalizedText("Objects"), BrowseName = new QualifiedName("Objects"), NodeClass = NodeClass.Object } };
        }

        public ReferenceDescriptionCollection BrowseNode(ReferenceDescription node)
        {
            string id = Convert.ToString(node.NodeId.Identifier);
            return Session.Browse(id.StartsWith("ns=2;s=", StringComparison.Ordinal) ? id.Substring(7) : string.Empty);
        }

        public Node ReadNode(string nodeId) { return Session.ReadNode(nodeId); }

        /// <summary>
        /// The servers the discovery server at the URL (opc.tcp://host:4840) knows: only this machine runs one, and it knows the
        /// servers whose endpoints name this machine.
        /// </summary>
        public ApplicationDescriptionCollection FindServers(string hostName)
        {
            if (!IsThisMachine(HostOf(hostName))) throw new ServiceResultException("BadNotConnected: no discovery server at " + hostName);
            var list = new ApplicationDescriptionCollection();
            foreach (string url in InstalledServers.Servers.Keys.Where(u => IsThisMachine(HostOf(u))))
                list.Add(new ApplicationDescription { ApplicationName = new LocalizedText(url), ApplicationType = ApplicationType.Server, DiscoveryUrls = new StringCollection { url } });
            return list;
        }

        private static string HostOf(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : string.Empty;
        }

        private static bool IsThisMachine(string host)
        {
            return new[] { "localhost", "127.0.0.1", Environment.MachineName, System.Net.Dns.GetHostName() }.Contains(host, StringComparer.OrdinalIgnoreCase);
        }
    }
}
