// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Diff.Utilities;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration
{
    public partial interface IFolderService
    {
        dynamic FindAppropriateFolder(params object[] args);
        dynamic CanCreateFolderByTypeName(params object[] args);
        dynamic CreateFolderByTypeName(params object[] args);
    }

    public partial interface ITiaDocumentData
    {
        string Name { get; }
        string Path { get; }
        Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
    }

    public partial interface ITiaDocumentDataService
    {
        IEnumerable<ITiaDocumentData> GetDocuments();
    }

    public partial interface ITiaDocumentDataServiceFactory
    {
        ITiaDocumentDataService Create(Siemens.Automation.ObjectFrame.ICoreObject target, Func<ITiaDocumentData, bool> filter);
    }

    public partial class UnitNameFromDocumentResolver
    {
        public static bool IsTypeInUnitPath(params object[] args) => false;
        public static bool IsNamedValueTypeDocument(params object[] args) => false;
        public static bool TryExtractUnitName(string path, out string unitName) { unitName = null; if (string.IsNullOrEmpty(path)) return false; int i = path.IndexOfAny(new[] { '/', '\\' }); if (i <= 0) return false; unitName = path.Substring(0, i); return true; }
        public static bool TryExtractPathWithinUnit(string path, out string[] pathWithinUnit) { pathWithinUnit = null; if (string.IsNullOrEmpty(path)) return false; var parts = path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries); if (parts.Length < 2) return false; pathWithinUnit = parts.Skip(1).ToArray(); return true; }
        public static bool TryExtractPathWithinUnit(string path, out string[] pathWithinUnit, out string unitName) { unitName = null; if (!TryExtractPathWithinUnit(path, out pathWithinUnit)) return false; return TryExtractUnitName(path, out unitName); }
    }
}
