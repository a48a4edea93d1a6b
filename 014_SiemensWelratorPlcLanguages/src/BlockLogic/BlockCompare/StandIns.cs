// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Hwcn.ValueObject;
using Siemens.Welrator.Lang.Block.Compiler.Internal.Elements;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;
using Siemens.Welrator.Lang.Compare.Utils;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Documents.DocumentService;
using Siemens.Welrator.Lang.FingerprintInfrastructure;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames;
using Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.Legacy;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Online;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.Online.Impl;
using Siemens.Welrator.Lang.Online.RequiredServices;
using Siemens.Welrator.Lang.Platform.DOLExternal.ComplexData.ModelLayout;
using Siemens.Welrator.Lang.Platform.DOLExternal.ConstantValueHandling;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.MethodContainer;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.Lang.Umac.DOLInternal.Util.AcpRootObjectSupport;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Internal;
using Siemens.Welrator.PlcLanguages.BlockLogic.Compiler;
using Siemens.Welrator.PlcLanguages.BlockLogic.Compiler.Util.Extensions;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.BlockLogic.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Browsables;
using Siemens.Welrator.PlcLanguages.Common.Toolbox;
using Siemens.Welrator.PlcLanguages.Compare;
using Siemens.Welrator.PlcLanguages.CompareValueExtension.SystemModel;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.LibraryTypes;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.OOC;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.PlcLanguages.TagTable;
using Siemens.Welrator.PlcLanguages.Udt;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>What a comparison compares (flags): offline with offline or online (with offline), the PLC family, the context.</summary>
    [System.Flags]
    public enum CompareScenarios
    {
        /// <summary>
        /// Each scenario has its own bit, so values can be combined with |. TryGetTargets tests bit
        /// 0x2 with HasFlag(CompareScenarios.Online) and returns false when it is clear.
        /// </summary>
        Offline = 0x1,
        Online = 0x2,
        /// <summary>
        /// IsOnline, OnlineOffline and Offline2Online all equal Online (0x2). Testing any of them
        /// tests the same bit, and a combined value cannot tell them apart.
        /// </summary>
        IsOnline = Online,
        OnlineOffline = Online,
        Offline2Online = Online,
        /// <summary>
        /// IsLibrary, LibraryCompare and Library share bit 0x4 in the same way, so setting one sets
        /// all three.
        /// </summary>
        IsLibrary = 0x4,
        LibraryCompare = IsLibrary,
        Library = IsLibrary,
        /// <summary>
        /// ClassicPlc is a bit of its own. It can be set together with Online, for example Online |
        /// ClassicPlc = 0xA, and HasFlag(Online) still holds.
        /// </summary>
        ClassicPlc = 0x8,
        S7_1200_15000 = 0x10,
        EditorContextCompare = 0x20,
        EditorContextCompareEventual = 0x40,
        Background = 0x80,
        CompareTwoFolders = 0x100,
        Checkpoint = 0x400,
        IsOpennessMode = 0x800,
        AssortmentOperation = 0x4000,
        /// <summary>
        /// OnlineOnline (0x8000) is a separate bit from Online (0x2). A result whose Scenario holds
        /// only OnlineOnline fails HasFlag(Online), so TryGetTargets returns false and both
        /// comparer checks answer true.
        /// </summary>
        OnlineOnline = 0x8000,
        /// <summary>
        /// Online2Memory and Offline2Memory are further single bits that do not include Online, so
        /// HasFlag(Online) is false unless 0x2 is also set.
        /// </summary>
        Online2Memory = 0x10000,
        Offline2Memory = 0x20000,
    }

    public partial class EnvironmentType
    {
        /// <summary>
        /// These static dynamic properties are shared by the whole process and stay null until
        /// assigned. Member access on them is bound only at run time.
        /// </summary>
        public static dynamic Library { get; set; }
        public static dynamic Simulation { get; set; }
        public static dynamic RuntimeSoftware { get; set; }
        public static dynamic Online { get; set; }
        public static dynamic OPNS { get; set; }
        public static dynamic Project { get; set; }
    }

    public partial class Feedback
    {
    }

    public partial class Helper2
    {
        /// <summary>The cultures of the project a target lives in, from the culture manager of its context (the cultures in use;
        /// the project keeps no others apart).</summary>
        public static IEnumerable<System.Globalization.CultureInfo> GetCultures(ICoreObject target, bool usedCultures)
        {
            // The result is the used cultures of the target's context whatever usedCultures is.
            // AreCulturesEqual puts both sides through a HashSet with SetEquals, so the order and
            // any duplicates in this sequence do not affect the comparison.
            IEnumerable<System.Globalization.CultureInfo> cultures = target.Context.GetCultureManager().GetUsedCultures();
            return cultures;
        }
        /// <summary>
        /// This overload serves calls without an out argument and returns null. A params array
        /// cannot take an out argument, so GetSafetyBlockChecksum(block, out x) binds to the bool
        /// overload below.
        /// </summary>
        public static dynamic GetSafetyBlockChecksum(params object[] args) => null;
        /// <summary>The safety checksum of a failsafe block; a standard block has none (false).</summary>
        public static bool GetSafetyBlockChecksum(object block, out int blockChecksum)
        {
            // The out parameter must be assigned before any return. As a result, a standard block
            // yields false together with a checksum of 0.
            blockChecksum = 0;
            if (!IecplUtilitiesFacade.Instance.IsFailsafeBlock(block))
                return false;
            // SafetyChecksum is looked up at run time through dynamic. If the block object has no
            // such member, a RuntimeBinderException is thrown. Otherwise the value is cast to int.
            blockChecksum = (int)((dynamic)block).SafetyChecksum;
            return true;
        }
    }

    public partial class HighLevelCompare
    {
    }

    public partial interface IBlockBase
    {
        /// <summary>
        /// The language is typed dynamic, so callers' member accesses on it are bound at run time.
        /// </summary>
        dynamic Language { get; set; }
    }

    public partial interface IDetailsTexts
    {
        /// <summary>
        /// The details texts are indexed by ClientId, and each index gives a MultiLanguageString.
        /// </summary>
        MultiLanguageString this[ClientId clientId] { get; }
    }

    public partial interface IIECPLCompareResult
    {
        /// <summary>
        /// Scenario holds the CompareScenarios flags. TryGetTargets reads it together with
        /// OfflineCoreObject and OnlineCoreObject, and only a set Online bit with both objects
        /// non-null lets the target checks run.
        /// </summary>
        CompareScenarios Scenario { get; }
        ICoreObject OnlineCoreObject { get; }
        ICoreObject CoreObject1 { get; }
        /// <summary>
        /// PlcTagsFolderComparer compares fingerprints only when CoreObject2 is non-null, that is,
        /// when there is a second side.
        /// </summary>
        ICoreObject CoreObject2 { get; }
        OnlineCompareState OnlineCompareState { get; }
        IDetailsTexts DetailsTexts { get; }
        IPropertyComparisonResults Results { get; }
        ICoreObject OfflineCoreObject { get; }
        /// <summary>
        /// IsSupported is a plain read-only flag of the result.
        /// </summary>
        bool IsSupported { get; }
    }

    public partial interface IPropertyComparisonResults : IEnumerable<KeyValuePair<ComparedProperty, bool>>
    {
        /// <summary>
        /// The collection enumerates pairs of a compared property and whether it was equal. TryGet
        /// returns false when the property is absent and otherwise sets isEqual. The indexer reads
        /// or writes that bool directly.
        /// </summary>
        bool Remove(ComparedProperty comparedProperty);
        bool TryGet(ComparedProperty comparedProperty, out bool isEqual);
        /// <summary>
        /// Changed is an ordinary EventHandler event for subscribers to the results.
        /// </summary>
        event EventHandler Changed;
        bool Contains(ComparedProperty comparedProperty);
        bool this[ComparedProperty comparedProperty] { get; set; }
        int Count { get; }
    }

    public partial class IdHelper
    {
        /// <summary>
        /// string.Join puts "." between the string forms of the arguments, so Gen("FB", 1, "Name")
        /// gives "FB.1.Name" and a null argument becomes an empty segment. GenModifyOnly and
        /// GenWithoutModify build their ids in exactly the same way.
        /// </summary>
        public static string Gen(params object[] args) => string.Join(".", args);
        public static string GenModifyOnly(params object[] args) => string.Join(".", args);
        public static string GenWithoutModify(params object[] args) => string.Join(".", args);
    }

    public partial class RightList
    {
        /// <summary>
        /// Count is a static dynamic property and stays null until something assigns it.
        /// </summary>
        public static dynamic Count { get; set; }
        /// <summary>
        /// GetEnumerator accepts any arguments and returns null.
        /// </summary>
        public static dynamic GetEnumerator(params object[] args) => null;
    }

    public partial class UnitCompareHelper
    {
        /// <summary>
        /// This constructor takes any arguments and keeps none of them. A call with no arguments
        /// binds to the parameterless constructor below, because C# prefers a candidate that needs
        /// no params expansion.
        /// </summary>
        public UnitCompareHelper(params object[] args) { }
        /// <summary>
        /// The helper's methods hold no instance state, so an instance built by either constructor
        /// gives the same results.
        /// </summary>
        public UnitCompareHelper() { }
    }
}
