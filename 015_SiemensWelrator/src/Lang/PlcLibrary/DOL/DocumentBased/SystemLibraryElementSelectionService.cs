/*
 * A library version provider that selects elements from an explicit list of fully qualified names
 * and version prefixes, not from a display version. The same instance acts as the element
 * predicate, so GetElementPredicate hands out itself whatever the target or library.
 * SetSelectedLibraryElementInfo fills the list, and Matches reads it. ClearAllElements empties the
 * list and raises reset and deleted events for the first target of the target service.
 */
using System;
using InternalLib = Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    internal class SystemLibraryElementSelectionService : InternalLib.ISystemLibraryElementSelectionService, InternalLib.ILibraryVersionProvider, InternalLib.ILibraryElementPredicate
    {
        /// <summary>
        /// Maps an element's fully qualified name to the version prefix that its versions must
        /// start with.
        /// </summary>
        private readonly Dictionary<string, string> m_ElementsInfo = new Dictionary<string, string>();
        private readonly ISwTargetService m_SwTargetService;

        public SystemLibraryElementSelectionService(ISwTargetService swTargetService)
        {
            m_SwTargetService = swTargetService ?? throw new ArgumentNullException(nameof(swTargetService));
        }

        #region Additional members
        /// <summary>
        /// When the target service has no target yet, this returns early and leaves the selections
        /// in place. With a target, the map is cleared first, and then a reset event and a deleted
        /// event are raised in that order for that target.
        /// </summary>
        public void ClearAllElements()
        {
            // this is being called befor the target ist there (but now after the SwTargetService is opened)
            ISwTarget target = m_SwTargetService.Targets.FirstOrDefault();
            if (target == null)
            {
                return;
            }

            m_ElementsInfo.Clear();
            FireTargetResetEvent(new InternalLib.LibraryTargetResetEventArgs(target, InternalLib.LibraryChangedAction.None));
            FireTargetDeletedEvent(new InternalLib.LibraryTargetDeletedEventArgs(target.Id));
        }

        /// <summary>
        /// When a name is added again, the first version is kept and the new one is ignored, with
        /// no error.
        /// </summary>
        public void SetSelectedLibraryElementInfo(string fullyQualifiedName, string version)
        {
            if (!m_ElementsInfo.ContainsKey(fullyQualifiedName))
            {
                m_ElementsInfo.Add(fullyQualifiedName, version);
            }
        }

        /// <summary>
        /// Returns the live dictionary instead of a copy, so later Set or Clear calls show through
        /// to the caller.
        /// </summary>
        internal IEnumerable<KeyValuePair<string, string>> GetSelectedLibraryElementInfo()
        {
            return m_ElementsInfo;
        }
        #endregion

        #region ILibraryVersionProvider
        public InternalLib.ILibraryElementPredicate GetElementPredicate(ISwTarget target, string libraryName)
        {
            return this;
        }

        public event EventHandler<InternalLib.LibraryVersionChangedEventArgs> LibraryVersionChanged;
        public event EventHandler<InternalLib.LibraryTargetResetEventArgs> LibraryTargetReset;
        public event EventHandler<InternalLib.LibraryTargetDeletedEventArgs> LibraryTargetDeleted;
        #endregion

        #region ILibraryElementPredicate
        /// <summary>
        /// An element matches when its name has a stored prefix and its version string starts with
        /// that prefix, ignoring case: with a stored "V1.2", the version "v1.2.3" matches. A null
        /// element, version, version string or stored prefix gives false.
        /// </summary>
        bool InternalLib.ILibraryElementPredicate.Matches(ISystemLibraryElement element, ISystemLibraryElementVersion version)
        {
            if (element == null || version == null)
            {
                return false;
            }
            string versionStr = version.Version;
            return versionStr != null &&
                m_ElementsInfo.TryGetValue(element.GetFullyQualifiedName(), out string compareVersion) && 
                compareVersion != null &&
                versionStr.StartsWith(compareVersion, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region RaiseEvents

        void FireVersionChangedEvent(InternalLib.LibraryVersionChangedEventArgs args)
        {
            LibraryVersionChanged?.Invoke(this, args);
        }

        void FireTargetResetEvent(InternalLib.LibraryTargetResetEventArgs args)
        {
            LibraryTargetReset?.Invoke(this, args);
        }

        void FireTargetDeletedEvent(InternalLib.LibraryTargetDeletedEventArgs args)
        {
            LibraryTargetDeleted?.Invoke(this, args);
        }
        #endregion
    }
}
