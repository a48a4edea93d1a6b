/*
 * Presents the UDT-kind system library elements of one software target as named value types,
 * through lookups, declaration data and change notifications. Every query asks the provider for
 * the target's elements again, so results follow the provider's current state and nothing is
 * cached here. Load subscribes to the provider's Changed event and Shutdown unsubscribes. OnChange
 * only reacts between these two calls: it drops events for other targets and empty changes, turns
 * added and removed elements into change entries, and raises ChangeInfo. Queries by document id
 * return empty results.
 */
using Siemens.Automation.Basics.Extensions;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.DomainObjects;
using Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.Service.Eventing;
using Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service;
using Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.Message;
using Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider;
using Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.Declaration;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.Lang.Toolbox.DotNet.Event;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    /// <summary>
    /// Source of system <see cref="INamedValueType"/>s.
    /// </summary>
    internal class SystemNamedValueTypesSource : INamedValueTypesSource, INamedValueTypesLookup, INamedValueTypesCheck, INamedValueTypesDeclarationDataSource
    {
        /// <summary>
        /// Created once by the factory in the constructor. All element queries and the change
        /// subscription go through this one instance.
        /// </summary>
        private readonly IDocumentLibraryElementsInfoProvider m_DocumentLibraryElementsInfoProvider;
        private readonly ISwTarget m_SwTarget;

        /// <summary>
        /// Raised only from OnChange, so subscribers hear nothing until Load has hooked the
        /// provider's Changed event.
        /// </summary>
        public event EventHandler<ChangedNamedValueTypesEventArgs> ChangeInfo;

        /// <summary>
        /// Both arguments are required. A null swTarget throws before the factory argument is
        /// checked.
        /// </summary>
        public SystemNamedValueTypesSource(ISwTarget swTarget, IDocumentLibraryElementsInfoProviderFactory documentLibraryElementsInfoProviderFactory)
        {
            m_SwTarget = swTarget ?? throw new ArgumentNullException(nameof(swTarget));
            if (documentLibraryElementsInfoProviderFactory == null)
            {
                throw new ArgumentNullException(nameof(documentLibraryElementsInfoProviderFactory));
            }

            // ownership of lifetime remains on caller
            m_DocumentLibraryElementsInfoProvider = documentLibraryElementsInfoProviderFactory.CreateDocumentLibraryElementsInfoProvider();
        }

        /// <summary>
        /// Builds a new list on each call, with one business-logic object per UDT element, in the
        /// order the provider yields them.
        /// </summary>
        IList<INamedValueType> INamedValueTypesLookup.GetNamedValueTypes()
        {
            var result = new List<INamedValueType>();
            var systemLibraryElements = m_DocumentLibraryElementsInfoProvider.GetSystemLibraryElements(m_SwTarget, LibraryElementKind.UDT);
            foreach (var systemLibraryElement in systemLibraryElements)
            {
                result.Add(m_DocumentLibraryElementsInfoProvider.GetBusinessLogic<INamedValueType>(systemLibraryElement));
            }

            return result;
        }

        /// <summary>
        /// Filters by name without first fetching business logic, so only matching elements are
        /// resolved.
        /// </summary>
        IList<INamedValueType> INamedValueTypesLookup.GetNamedValueTypes(string fqn)
        {
            if (fqn == null)
            {
                throw new ArgumentNullException(nameof(fqn));
            }

            var result = new List<INamedValueType>();
            var systemLibraryElements = m_DocumentLibraryElementsInfoProvider.GetSystemLibraryElements(m_SwTarget, LibraryElementKind.UDT);
            foreach (var systemLibraryElement in systemLibraryElements)
            {
                // Matching is ordinal and case-sensitive. An element with namespace "A" and entity
                // "B" matches "A.B". An element with an empty namespace and entity "B" matches
                // "B".
                if (IsMatchingNamedValueType(systemLibraryElement, fqn))
                {
                    result.Add(m_DocumentLibraryElementsInfoProvider.GetBusinessLogic<INamedValueType>(systemLibraryElement));
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike the fqn overload, this resolves the business logic of every element before
        /// filtering.
        /// </summary>
        IList<INamedValueType> INamedValueTypesLookup.GetNamedValueTypes(string entityName, string @namespace)
        {
            if (entityName == null)
            {
                throw new ArgumentNullException(nameof(entityName));
            }

            if (@namespace == null)
            {
                throw new ArgumentNullException(nameof(@namespace));
            }

            var result = new List<INamedValueType>();
            var systemLibraryElements = m_DocumentLibraryElementsInfoProvider.GetSystemLibraryElements(m_SwTarget, LibraryElementKind.UDT);
            foreach (var systemLibraryElement in systemLibraryElements)
            {
                var namedValueType = m_DocumentLibraryElementsInfoProvider.GetBusinessLogic<INamedValueType>(systemLibraryElement);
                // Compares against the resolved object's Name and Namespace, both with ordinal,
                // case-sensitive equality.
                if (namedValueType.Name.Equals(entityName) && namedValueType.Namespace.Equals(@namespace))
                {
                    result.Add(namedValueType);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a fresh empty list for any document id.
        /// </summary>
        IList<INamedValueType> INamedValueTypesLookup.GetNamedValueTypes(SplDocumentId splDocumentId)
        {
            return new List<INamedValueType>();
        }

        /// <summary>
        /// Must be paired with Shutdown, which removes the same handler.
        /// </summary>
        void INamedValueTypesSource.Load()
        {
            m_DocumentLibraryElementsInfoProvider.Changed += OnChange;
        }

        void INamedValueTypesSource.Shutdown()
        {
            m_DocumentLibraryElementsInfoProvider.Changed -= OnChange;
        }

        /// <summary>
        /// Yields no messages for any document id.
        /// </summary>
        IEnumerable<INamedValueTypeMessage> INamedValueTypesCheck.GetMessages(SplDocumentId splDocumentId)
        {
            return new List<INamedValueTypeMessage>();
        }

        IEnumerable<DeclarationData> INamedValueTypesDeclarationDataSource.GetDeclarationDatas()
        {
            // The full name is "Namespace.EntityName", or EntityName alone when the namespace is
            // null or empty. For example, "A" and "B" give "A.B", while "" and "B" give "B". With
            // no namespace and a null entity name the result is "".
            return GetSystemNamedValueTypeElements().Select(c => new DeclarationData(c.EntityName, c.Namespace, DeclarationKind.NamedValueType,
                !c.Namespace.IsNullOrEmpty() ? $"{c.Namespace}.{c.EntityName}" : c.EntityName ?? ""));
        }

        private void OnChange(object sender, LibraryElementChangeEventArgs eventArgs)
        {
            // The provider reports changes for any target. Only this source's target is handled.
            if (!eventArgs.SwTarget.Equals(m_SwTarget))
            {
                // wrong sw target
                return;
            }

            // Leaves subscribers unnotified when neither list has entries, so no event carries an
            // empty change list.
            if (!eventArgs.AddedSystemLibraryElements.Any() && !eventArgs.RemovedSystemLibraryElements.Any())
            {
                return;
            }

            var changedNamedValueTypesEventArgs = GetChangedNamedValueTypesEventArgs(eventArgs);
            // Takes a snapshot of the current handlers, or an empty sequence when nobody
            // subscribed, and hands them to the helper together with the computed arguments.
            var subscribers = (ChangeInfo?.GetInvocationList() ?? Array.Empty<Delegate>()).Cast<EventHandler<ChangedNamedValueTypesEventArgs>>();
            RaiseEvents.RaiseEventsAndAggregateExceptions(subscribers, this, changedNamedValueTypesEventArgs);
        }

        private ChangedNamedValueTypesEventArgs GetChangedNamedValueTypesEventArgs(LibraryElementChangeEventArgs eventArgs)
        {
            // Added entries come first and removed entries follow. Each entry carries an empty
            // named-value list, so only whole-type changes are reported.
            var changeInfoNamedValueTypes = new List<IChangeInfoNamedValueType>();
            foreach (var addedLibraryElement in eventArgs.AddedSystemLibraryElements)
            {
                var namedValueType = m_DocumentLibraryElementsInfoProvider.GetBusinessLogic<INamedValueType>(addedLibraryElement);
                changeInfoNamedValueTypes.Add(new ChangeInfoNamedValueTypePrivate(ChangedProperty.ADD, namedValueType, new List<IChangeInfoNamedValue>()));
            }

            foreach (var removedLibraryElement in eventArgs.RemovedSystemLibraryElements)
            {
                // requesting removed library element will return entity. There is no check if element is really deleted.
                var namedValueType = m_DocumentLibraryElementsInfoProvider.GetBusinessLogic<INamedValueType>(removedLibraryElement);
                changeInfoNamedValueTypes.Add(new ChangeInfoNamedValueTypePrivate(ChangedProperty.REMOVE, namedValueType, new List<IChangeInfoNamedValue>()));
            }

            return new ChangedNamedValueTypesEventArgs(changeInfoNamedValueTypes, GetChangeReason(eventArgs.Action));
        }

        /// <summary>
        /// Updated maps to a system library change and SystemLibraryServerUpdated maps to a version
        /// update. Any other action throws, and that exception leaves OnChange before any
        /// subscriber is called.
        /// </summary>
        private ChangeReason GetChangeReason(LibraryChangedAction libraryChangedAction)
        {
            switch (libraryChangedAction)
            {
                case LibraryChangedAction.Updated:
                    return ChangeReason.SYSTEM_LIBRARY_CHANGE;

                case LibraryChangedAction.SystemLibraryServerUpdated:
                    return ChangeReason.LIBRARY_VERSION_UPDATE;

                default:
                    throw new InvalidOperationException("Unexpected libraryChangedAction encountered");
            }
        }

        /// <summary>
        /// Used by GetDeclarationDatas. The query methods call the provider directly instead.
        /// </summary>
        private IEnumerable<ISystemLibraryElement> GetSystemNamedValueTypeElements()
        {
            return m_DocumentLibraryElementsInfoProvider.GetSystemLibraryElements(m_SwTarget, LibraryElementKind.UDT);
        }

        /// <summary>
        /// Checks the plain entity name only when the namespace is empty. For an element with
        /// namespace "A", the fqn "B" fails both checks, because the second one compares "A.B".
        /// </summary>
        private static bool IsMatchingNamedValueType(ISystemLibraryElement systemLibraryElement, string fqn)
        {
            if (systemLibraryElement.Namespace.IsNullOrEmpty() && systemLibraryElement.EntityName.Equals(fqn))
            {
                return true;
            }

            var systemLibraryElementFqn = $"{systemLibraryElement.Namespace}.{systemLibraryElement.EntityName}";
            if (systemLibraryElementFqn.Equals(fqn))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Immutable record of one change. It rejects a null type or a null named-value list.
        /// </summary>
        private class ChangeInfoNamedValueTypePrivate : IChangeInfoNamedValueType
        {
            public ChangeInfoNamedValueTypePrivate(ChangedProperty changedProperty, INamedValueType namedValueType, IEnumerable<IChangeInfoNamedValue> changeInfoNamedValues)
            {
                ChangedContent = changedProperty;
                NamedValueType = namedValueType ?? throw new ArgumentNullException(nameof(namedValueType));
                ChangedNamedValues = changeInfoNamedValues ?? throw new ArgumentNullException(nameof(changeInfoNamedValues));
            }

            public ChangedProperty ChangedContent { get; }

            public INamedValueType NamedValueType { get; }

            public IEnumerable<IChangeInfoNamedValue> ChangedNamedValues { get; }
        }
    }
}
