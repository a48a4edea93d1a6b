// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.System;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Umac.DOLInternal.Util.AcpRootObjectSupport;
using Siemens.Welrator.PlcLanguages.LibraryTypes;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Safety.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Siemens.Welrator.Lang.ProgUnit.DOLInternal
{
    public partial interface IOnlineBlockService
    {
        dynamic GetOnlineOnlys(params object[] args);
    }

    public partial interface ISplSwUnit
    {
        Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
        string Name { get; }
        bool IsDefaultUnit { get; set; }
        dynamic Author { get; set; }
        string GetName(params object[] args);
    }

    public partial interface ISplSwUnitCodeElement
    {
        dynamic Unit { get; set; }
        dynamic AccessQualifier { get; set; }
        dynamic CoreObject { get; set; }
    }

    public partial interface ISplSwUnitManager
    {
        dynamic GetContainingUnit(params object[] args);
        dynamic FindUnit(params object[] args);
        dynamic CreateUnit(params object[] args);
    }

    public partial interface ISplSwUnitOnlineCache
    {
        dynamic GetOnlineOnlyUnitCodeElements(params object[] args);
        dynamic GetRequestedOnlineOnlys(params object[] args);
    }

    public enum SplUnitCodeElementType
    {
        SplBlock,
        TagTables,
    }
}
