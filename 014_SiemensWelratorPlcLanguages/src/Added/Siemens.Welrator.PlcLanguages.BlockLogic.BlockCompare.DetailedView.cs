// Part 014: types of the block-logic assembly that the first commit uses and does not hold.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Compare.DOL;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Internal;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    [System.Flags]
    public enum Features
    {
        None,
        BumplessDownload,
        LowLatency,
        Simulation,
        ProDiagAssignedFb,
        DbAccessibleFromOpcua,
        DbAccessibleFromWebserver,
        TagTableRuntime,
        UnitSupport,
        Namespace,
        MultiCore,
    }

    public partial class Node<T>
    {
        public dynamic Children { get; set; }
        public dynamic Value { get; set; }
        public Node(params object[] args) { }
        public Node() { }
        public dynamic Add(params object[] args) => null;
    }
}
