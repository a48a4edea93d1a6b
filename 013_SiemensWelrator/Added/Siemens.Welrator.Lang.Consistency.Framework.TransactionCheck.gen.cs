// Missing own types (Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    public partial class ConsistencyMessageProviderProvider : global::Siemens.Welrator.Lang.Consistency.Consistency.IConsistencyMessageProviderProvider
    {
        public global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider GetProvider(int arg0, string frameworkShortId) { throw new System.NotImplementedException(); }
    }

    public partial class DlcIds
    {
        public static dynamic Platform { get; set; }
    }

    public partial interface ICheckDependencyProvider
    {
        global::System.Collections.Generic.IEnumerable<string> DependentCheckIds { get; }
    }

    public partial interface IConsistencyMessage
    {
        dynamic Code { get; set; }
        dynamic Tags { get; set; }
        string Description { get; set; }
    }

    public partial class Implementation
    {
        public static global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ICheck> GetChecks() { throw new System.NotImplementedException(); }
    }

    public partial interface IMultiObjectCheckDynamic
    {
    }

    public partial interface IObjectType
    {
    }

    public partial class ObjectReferenceExpression
    {
        public ObjectReferenceExpression(global::Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.TypeIterator iterator) { }
    }

    public partial class ProxyDlcBase<T>
    {
        protected virtual global::Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.TransactionConsistencyCheck CreateImplementation() { throw new System.NotImplementedException(); }
        protected virtual global::Siemens.Automation.Basics.IDlc Clone(global::Siemens.Automation.Basics.IWorkingContext workingContext) { throw new System.NotImplementedException(); }
    }

    public partial class ThrowOnError
    {
        public static dynamic Yes { get; set; }
    }

    public partial class TypeIterator
    {
        public TypeIterator(global::Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.IObjectType rootType, bool arg1, bool arg2) { }
    }

}
