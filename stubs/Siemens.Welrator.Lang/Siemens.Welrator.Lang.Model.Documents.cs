// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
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
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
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
using System.Linq;

namespace Siemens.Welrator.Lang.Model.Documents
{
    public partial class DocumentDataByCopyVersionObject
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new global::Siemens.Automation.ObjectFrame.Meta.TypeId(0x0140000E);
    }

    public partial class DocumentHandleData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new global::Siemens.Automation.ObjectFrame.Meta.TypeId(0x0140000F);
    }

    public partial class DocumentHandleDataByCopyTypeObject
    {
    }
}
