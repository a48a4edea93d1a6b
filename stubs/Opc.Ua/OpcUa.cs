// Stand-in for the OPC UA client stack (Opc.Ua, Opc.Ua.Client): servers that live in this process (installed by the caller with the
// variables of their address space); a session browses the Objects folder and its folders and reads the variables' attributes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua
{
    public partial class NodeId
    {
        public NodeId() { }
        public NodeId(object identifier) { Identifier = identifier is NodeId ? ((NodeId)identifier).Identifier : identifier; }
        public object Identifier { get; set; }
        public override string ToString() { return Convert.ToString(Identifier); }
        public override bool Equals(object o) { return o is NodeId && Equals(((NodeId)o).Identifier, Identifier); }
        public override int GetHashCode() { return Identifier == null ? 0 : Identifier.GetHashCode(); }
        public static bool operator ==(NodeId a, NodeId b) { return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b)); }
        public static bool operator !=(NodeId a, NodeId b) { return !(a == b); }
    }

    public partial class LocalizedText
    {
        public LocalizedText(string text) { Text = text; }
        public string Text { get; private set; }
        public override string ToString() { return Text; }
    }

    public partial class QualifiedName
    {
        public QualifiedName(string name) { Name = name; }
        public string Name { get; private set; }
        public override string ToString() { return Name; }
    }

    public partial class ReferenceDescription
    {
        public NodeId NodeId { get; set; }
        public LocalizedText DisplayName { get; set; }
        public QualifiedName BrowseName { get; set; }
        public NodeClass NodeClass { get; set; }
        public override string ToString() { return DisplayName?.Text; }
    }

    public partial class ReferenceDescriptionCollection : List<ReferenceDescription> { }

    public partial class Node
    {
        public NodeId NodeId { get; set; }
        public LocalizedText DisplayName { get; set; }
        /// <summary>The node's attributes (a VariableNode for a variable).</summary>
        public object DataLock { get { return this; } }
    }

    public partial class VariableNode : Node
    {
        public NodeId DataType { get; set; }
        public int ValueRank { get; set; }
        public byte AccessLevel { get; set; }
    }

    public static partial class AccessLevels
    {
        public const byte CurrentRead = 1;
        public const byte CurrentWrite = 2;
        public const byte HistoryRead = 4;
        public const byte HistoryWrite = 8;
    }

    public partial class ServiceResult
    {
        public static bool IsBad(ServiceResult result) { return result != null && result.Bad; }
        public bool Bad { get; set; }
    }

    public partial class ServiceResultException : Exception
    {
        public ServiceResultException(string message) : base(message) { }
    }

    public partial class EndpointDescription
    {
        public string EndpointUrl { get; set; }
        public string SecurityPolicyUri { get; set; }
        public MessageSecurityMode SecurityMode { get; set; }
    }

    public partial class EndpointDescriptionCollection : List<EndpointDescription> { }

    public partial class ApplicationDescription
    {
        public LocalizedText ApplicationName { get; set; }
        public ApplicationType ApplicationType { get; set; }
        public StringCollection DiscoveryUrls { get; set; }
    }

    public partial class ApplicationDescriptionCollection : List<ApplicationDescription> { }
    public partial class StringCollection : List<string> { }
    public partial class CertificateValidator { }
    public delegate void CertificateValidationEventHandler(CertificateValidator sender, CertificateValidationEventArgs e);

    public partial class CertificateValidationEventArgs : EventArgs
    {
        public bool Accept { get; set; }
    }

    public static partial class Utils
    {
        /// <summary>
        /// The arguments are only joined with spaces and written to standard error; the stack's
        /// Utils.Trace takes a format string and its arguments and writes to its configured trace
        /// output.
        /// </summary>
        public static void Trace(params object[] args) { Console.Error.WriteLine(string.Join(" ", args.Select(Convert.ToString))); }
    }

    /// <summary>The OPC UA servers of this machine: endpoint url to the variables of its address space (path a/b/c to data type name).</summary>
    public static class InstalledServers
    {
        public static readonly Dictionary<string, SortedDictionary<string, string>> Servers = new Dictionary<string, SortedDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public static void Install(string endpointUrl, IDictionary<string, string> variables)
        {
            Servers[endpointUrl] = new SortedDictionary<string, string>(variables, StringComparer.Ordinal);
        }
    }
}

namespace Opc.Ua.Client
{
    public partial class Session
    {
        private readonly SortedDictionary<string, string> m_Variables;
        public Session(SortedDictionary<string, string> variables) { m_Variables = variables; }
        public bool Disposed { get; private set; }
        /// <summary>
        /// Does nothing here; the stack's Reconnect re-establishes the session's connection to the
        /// server.
        /// </summary>
        public void Reconnect() { }
        public void Close() { Disposed = true; }

        /// <summary>The children of a folder ("" is Objects): folders as objects, variables as variables.</summary>
        public ReferenceDescriptionCollection Browse(string folder)
        {
            var result = new ReferenceDescriptionCollection();
            string prefix = string.IsNullOrEmpty(folder) ? string.Empty : folder + "/";
            foreach (string path in m_Variables.Keys.Where(p => p.StartsWith(prefix, StringComparison.Ordinal)))
            {
                string rest = path.Substring(prefix.Length);
                int slash = rest.IndexOf('/');
                string name = slash >= 0 ? rest.Substring(0, slash) : rest;
                if (result.Any(r => r.BrowseName.Name == name)) continue;
                result.Add(new ReferenceDescription { NodeId = new NodeId("ns=2;s=" + prefix + name), DisplayName = new LocalizedText(name),
                                                      BrowseName = new QualifiedName(name), NodeClass = slash >= 0 ? NodeClass.Object : NodeClass.Variable });
            }
            return result;
        }

        /// <summary>
        /// Only installed variables can be read, and each one reads as a scalar with current read
        /// and write access; the stack's ReadNode reads the node's own attributes from the server
        /// and returns an ObjectNode for a folder, where this throws.
        /// </summary>
        public Node ReadNode(string nodeId)
        {
            string path = nodeId.StartsWith("ns=2;s=", StringComparison.Ordinal) ? nodeId.Substring(7) : nodeId;
            string type;
            if (!m_Variables.TryGetValue(path, out type)) throw new ServiceResultException("BadNodeIdUnknown: " + nodeId);
            return new VariableNode { NodeId = new NodeId(nodeId), DisplayName = new LocalizedText(path.Substring(path.LastIndexOf('/') + 1)),
                                      DataType = new NodeId(type), ValueRank = -1, AccessLevel = AccessLevels.CurrentRead | AccessLevels.CurrentWrite };
        }

        /// <summary>The display name of each data type node is its identifier.</summary>
        public void ReadDisplayName(IList<NodeId> nodeIds, out List<string> displayNames, out List<ServiceResult> errors)
        {
            displayNames = nodeIds.Select(n => Convert.ToString(n.Identifier)).ToList();
            errors = nodeIds.Select(n => new ServiceResult()).ToList();
        }
    }

    public delegate void KeepAliveEventHandler(Session session, KeepAliveEventArgs e);

    public partial class Subscription
    {
        /// <summary>
        /// Deletes nothing here; the stack's Delete removes the subscription from the server.
        /// </summary>
        public void Delete(bool silent) { }
    }

    public partial class KeepAliveEventArgs : EventArgs
    {
        public ServiceResult Status { get; set; }
    }
}
