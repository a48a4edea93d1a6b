// Own types of the part (Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    public partial class ConsistencyMessageProviderProvider : global::Siemens.Welrator.Lang.Consistency.Consistency.IConsistencyMessageProviderProvider
    {
        /// <summary>
        /// Passes both arguments unchanged to the static ConsistencyMessages.GetProvider and
        /// returns its result, adding no lookup or caching of its own.
        /// </summary>
        public global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider GetProvider(int productId, string frameworkShortId) { return global::Siemens.Welrator.PlcLanguages.Consistency.ConsistencyMessages.GetProvider(productId, frameworkShortId); }
    }

    public partial interface ICheckDependencyProvider
    {
        global::System.Collections.Generic.IEnumerable<string> DependentCheckIds { get; }
    }

    public partial interface IConsistencyMessage
    {
        /// <summary>
        /// Code has the type that CheckConsistencyMessageCode implements; its ToString joins the
        /// component id with the local id padded to three digits, so component "AB" with local id 7
        /// prints as "AB007".
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.Utilities.Properties.ICheckConsistencyMessageCode Code { get; }
        global::Siemens.Welrator.PlcLanguages.Consistency.ConsistencyMessageTags Tags { get; }
        string Description { get; }
    }

}
