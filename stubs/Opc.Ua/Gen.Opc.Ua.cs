// Stand-in (plain) members of Opc.Ua that part 012 calls, generated from its build errors.
using System;

namespace Opc.Ua
{
    public partial class ReferenceDescriptionCollection
    {
        public dynamic Capacity { get; set; }
        public dynamic Clear(params object[] args) { return null; }
    }
    public partial class CertificateValidationEventArgs
    {
        public dynamic Accept { get; set; }
    }
    public partial class ReferenceDescription
    {
        public dynamic NodeClass { get; set; }
        public dynamic NodeId { get; set; }
        public dynamic DisplayName { get; set; }
        public dynamic BrowseName { get; set; }
    }
    public partial class AccessLevels
    {
        public static dynamic CurrentRead { get; set; }
        public static dynamic CurrentWrite { get; set; }
        public static dynamic HistoryRead { get; set; }
        public static dynamic HistoryWrite { get; set; }
    }
    public partial class NodeId
    {
        public NodeId(params object[] args) { }
    }
    public partial class Utils
    {
        public static dynamic Trace(params object[] args) { return null; }
    }
    public partial class ServiceResult
    {
        public static dynamic IsBad(params object[] args) { return null; }
    }
    public partial class Node
    {
        public dynamic DataLock { get; set; }
    }
    public partial class VariableNode
    {
        public dynamic DataType { get; set; }
        public dynamic NodeId { get; set; }
        public dynamic ValueRank { get; set; }
        public dynamic AccessLevel { get; set; }
        public dynamic DisplayName { get; set; }
    }
    public partial class ApplicationDescription
    {
        public dynamic ApplicationType { get; set; }
        public dynamic DiscoveryUrls { get; set; }
    }
}
