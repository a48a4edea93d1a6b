// Part 014: types of the block-logic assembly that the first commit uses and does not hold.
using Blocks.DOLExternal;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hwcn.Timers;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal.Compile.ConfiguredTypes;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.Platform.DOLExternal.Extensions;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.DataModelExtension.IFRProviders;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Plus;
using Siemens.Welrator.PlcLanguages.FwData;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus
{
    public partial interface IIECPLOnlineExtensionHook
    {
        dynamic GetClassRidForBlock(params object[] args);
        dynamic GetInstanceRidForBlock(params object[] args);
        dynamic GetClassRidForBlock(object arg0, out Siemens.Automation.OMSPlus.Managed.Rid arg1);
        dynamic GetInstanceRidForBlock(object arg0, out Siemens.Automation.OMSPlus.Managed.Rid arg1);
    }

    public partial interface IMDDPlusServiceEdit
    {
        dynamic DBnumberDynRange { get; set; }
    }

    public partial class OmsPlusBlockUtilities2
    {
        public static dynamic SparseArrayGetSize(params object[] args) => null;
        public static dynamic GetChildObjects(params object[] args) => null;
        public static dynamic GetIdentES(params object[] args) => null;
        public static dynamic GetAttributeValue(params object[] args) => null;
    }

    public partial class OmspErrorHandling
    {
        public dynamic ShowError(params object[] args) => null;
    }
}
