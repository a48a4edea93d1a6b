// Own types of the part (Siemens.Welrator.Lang.Library.SystemLibrary.DOL): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL
{
    public enum ChangedProperty
    {
        ADD,
        REMOVE,
    }

    public enum ChangeReason
    {
        SYSTEM_LIBRARY_CHANGE,
        LIBRARY_VERSION_UPDATE,
    }

    public enum DeclarationKind
    {
        NamedValueType,
    }

    public partial interface IChangeInfoNamedValue
    {
    }

    public partial interface IChangeInfoNamedValueType
    {
        ChangedProperty ChangedContent { get; }
        global::Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType NamedValueType { get; }
    }

    public partial interface INamedValueTypesLookup
    {
        global::System.Collections.Generic.IList<global::Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType> GetNamedValueTypes(global::Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.SplDocumentId splDocumentId);
        global::System.Collections.Generic.IList<global::Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType> GetNamedValueTypes();
        global::System.Collections.Generic.IList<global::Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType> GetNamedValueTypes(string entityName, string @namespace);
        global::System.Collections.Generic.IList<global::Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType> GetNamedValueTypes(string fqn);
    }

    public partial class RaiseEvents
    {
        /// <summary>
        /// Calls each subscriber in turn and catches what it throws, so later subscribers still
        /// run. After the loop, one AggregateException carries every caught exception in call
        /// order.
        /// </summary>
        public static void RaiseEventsAndAggregateExceptions(global::System.Collections.Generic.IEnumerable<global::System.EventHandler<global::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.Message.ChangedNamedValueTypesEventArgs>> subscribers, object sender, global::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.Message.ChangedNamedValueTypesEventArgs changedNamedValueTypesEventArgs)
        {
            var exceptions = new global::System.Collections.Generic.List<System.Exception>();
            foreach (var subscriber in subscribers)
            {
                // Example: with three subscribers where the second throws, the third still runs
                // and the aggregate holds one inner exception.
                try { subscriber(sender, changedNamedValueTypesEventArgs); }
                catch (System.Exception e) { exceptions.Add(e); }
            }
            // With no subscribers, or none failing, nothing is thrown. Exceptions surface only
            // after all subscribers have been called.
            if (exceptions.Count > 0) throw new System.AggregateException(exceptions);
        }
    }

}
