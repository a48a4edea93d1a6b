/*
 * Declares the private PLC library service contract on top of the internal and public ones. It
 * adds controller-target cleanup, XML import, retrieval of active element versions and reference
 * object lookup, and defines two directory-name constants.
 */
using System;
using System.IO;
using System.Xml;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.PlcLibrary.DOL;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal interface IPLCLibraryServicePrivate : IPLCLibraryServiceInternal, IPLCLibraryService
    {
        void CleanupControllerTarget(ICoreObject controllerTarget);

        void ImportXml(Stream stream, ICoreObject controllerTarget);

        void RetrieveActiveElementVersions(
            ICoreObject controllerTarget,
            XmlDocument elementSettingsDocument,
            XmlDocument librarySettingsDocument,
            IDictionary<Guid, Guid> activeElementVersions,
            IDictionary<Guid, Guid> activeElementVersionsWithConflicts);

        ICoreObject GetRefObject(ICoreObject libObj, string objName);
    }

    internal static class MergeDefines
    {
        /// <summary>
        /// Both constants start with a backslash, so each can be appended directly to a directory
        /// path that has no trailing separator.
        /// </summary>
        public const string s_DirNameCombining = "\\Combining";
        public const string s_DirNamePreCombined = "\\PreCombined";
    }
}
