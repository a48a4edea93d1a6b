// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Blocks.DOLExternal;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Hwcn.Timers;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.BlockHandling.DOL.Services;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal.Compile.ConfiguredTypes;
using Siemens.Welrator.Lang.BlockInterface.Internal;
using Siemens.Welrator.Lang.BlockLogicInterfaces;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Extensions;
using Siemens.Welrator.Lang.FLDiagram.Workspace.IEC;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.Loader.AsomWriter.DAC.IfrHash;
using Siemens.Welrator.Lang.Loader.AsomWriter.DAC.Omsp.IfrHash;
using Siemens.Welrator.Lang.Loader.AsomWriter.DACPrivate;
using Siemens.Welrator.Lang.Loader.AsomWriter.DACPrivate.IfrHash;
using Siemens.Welrator.Lang.MetaModel.ProgUnit;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.ModelAccess.Blocks;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.PLInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface.Internal;
using Siemens.Welrator.Lang.Platform.DOLExternal.Extensions;
using Siemens.Welrator.Lang.Platform.IEC.Target.CodeUnit;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Internal;
using Siemens.Welrator.PlcLanguages.BlockLogic.DataModelExtension.IFRProviders;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Plus;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.FwData;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.Online.RidService.BlockRidStructures;
using Siemens.Welrator.PlcLanguages.SPLPlatformToolbox.Extensions;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Siemens.Welrator.Lang.BlockLogic
{
    public partial class Bitset8
    {
        /// <summary>
        /// Accepts any argument list and keeps none of it. A call with no arguments binds to the
        /// parameterless constructor below instead, because C# prefers a normal form over an
        /// expanded params form when both match.
        /// </summary>
        public Bitset8(params object[] args) { }
        public Bitset8() { }
    }

    /// <summary>What a block is: a block of the program, or a block that a library's block management generated.</summary>
    public enum BlockKind
    {
        /// <summary>
        /// Block has the value 0, so default(BlockKind) and an unset field both read as Block.
        /// </summary>
        Block,
        /// <summary>
        /// LibraryBlock has the value 1.
        /// </summary>
        LibraryBlock,
    }

    public partial class BlockReader : global::Siemens.Automation.OMSPlus.Managed.IDataInterfaceReader
    {
        /// <summary>
        /// Like the other readers that implement IDataInterfaceReader here, it pairs a params
        /// constructor that ignores its arguments with a parameterless one. Either way, nothing
        /// from the arguments is stored in the object.
        /// </summary>
        public BlockReader(params object[] args) { }
        public BlockReader() { }
    }

    public partial class CPURedundancyErrorEventData
    {
    }

    /// <summary>
    /// Both members take implicit values: None is 0 and IecCheckMask is 1. So (flags &amp;
    /// CompilerFlags.IecCheckMask) != 0 tests the only bit there is, while HasFlag(None) is true
    /// for every value because its mask is empty.
    /// </summary>
    [System.Flags]
    public enum CompilerFlags
    {
        /// <summary>
        /// Comparing a value with None tests whether no bit is set at all.
        /// </summary>
        None,
        IecCheckMask,
    }

    public partial class ControllerAreaReader : global::Siemens.Automation.OMSPlus.Managed.IDataInterfaceReader
    {
        /// <summary>
        /// The params constructor drops its arguments; a call with no arguments goes to the
        /// parameterless constructor.
        /// </summary>
        public ControllerAreaReader(params object[] args) { }
        public ControllerAreaReader() { }
    }

    public partial class CoreBlob
    {
        /// <summary>
        /// Same constructor pair: any argument list is accepted and ignored.
        /// </summary>
        public CoreBlob(params object[] args) { }
        public CoreBlob() { }
    }

    public partial class CyclicInterruptEventData
    {
    }

    public partial class DataAccessResult
    {
        /// <summary>
        /// All three return null for any arguments. Because the result is dynamic, the compiler
        /// checks no member use on it; that use is bound only at run time.
        /// </summary>
        public static dynamic FromOmspError(params object[] args) => null;
        public static dynamic FromOmspErrorCode(params object[] args) => null;
        public static dynamic Success(params object[] args) => null;
    }

    public partial class DataBagHostDeserializer
    {
        /// <summary>
        /// Returns null whatever arguments are passed.
        /// </summary>
        public static dynamic CreateInitializer(params object[] args) => null;
    }

    public partial class DataInterfaceReader : global::Siemens.Automation.OMSPlus.Managed.IDataInterfaceReader
    {
        /// <summary>
        /// The params constructor ignores its arguments; a call with no arguments binds to the
        /// parameterless one.
        /// </summary>
        public DataInterfaceReader(params object[] args) { }
        public DataInterfaceReader() { }
    }

    /// <summary>
    /// The values are Shared 0, TypeDb 1 and Array 2. The enum has no Flags attribute, so each
    /// value names exactly one kind, and a cast such as (DatablockType)3 matches no name.
    /// </summary>
    public enum DatablockType
    {
        Shared,
        TypeDb,
        Array,
    }

    public partial class DiagnosticErrorEventData
    {
    }

    public partial class FunctionalObjectReader : global::Siemens.Automation.OMSPlus.Managed.IDataInterfaceReader
    {
        /// <summary>
        /// Any argument list is accepted and ignored; a call with no arguments uses the
        /// parameterless constructor.
        /// </summary>
        public FunctionalObjectReader(params object[] args) { }
        public FunctionalObjectReader() { }
    }

    public partial interface ICodeBlockData
    {
    }

    public partial interface ICoreExpandoAttributes
    {
    }

    public partial interface ICoreTypeObjectAttributes
    {
    }

    public partial interface IExpandoInformationData
    {
    }

    public partial interface IGeneralDataBlockSourceData
    {
    }

    public partial interface IIecplBusinessLogicFacade
    {
        /// <summary>
        /// The result is dynamic, so any member the caller reads on the returned block is bound at
        /// run time.
        /// </summary>
        dynamic GetBusinessLogicBlock(params object[] args);
    }

    public partial interface IInternalFeatureSet
    {
        /// <summary>
        /// Returns a System.Version, so callers can compare language levels with its relational
        /// operators, for example level &gt;= new Version(2, 0).
        /// </summary>
        System.Version GetESLanguageLevel(params object[] args);
        /// <summary>
        /// A plain bool, usable directly in a condition without a dynamic conversion.
        /// </summary>
        bool HardwareOBsUseStandardRid(params object[] args);
        /// <summary>
        /// Typed dynamic: how the caller enumerates or tests the result is decided at run time.
        /// </summary>
        dynamic GetSupportedCompileUnitLanguages(params object[] args);
    }

    public partial interface IOAccessErrorEventData
    {
    }

    public partial interface IOBInfoData
    {
    }

    public partial interface IORedundancyErrorEventData
    {
    }

    public partial interface IObjectOriginInfoData
    {
    }

    public partial interface IPlcHeaderData
    {
    }

    public partial class IfrHashCalculator
    {
        /// <summary>
        /// Calculate ignores its arguments and returns null.
        /// </summary>
        public dynamic Calculate(params object[] args) => null;
    }

    public partial class LoadableDependentDataAccess
    {
        /// <summary>
        /// Each of the three factories returns null for any code block and any other arguments.
        /// </summary>
        public static dynamic PlcLoadableFromCodeBlock(params object[] args) => null;
        public static dynamic SimulationLoadableFromCodeBlock(params object[] args) => null;
        public static dynamic VPlcLoadableFromCodeBlock(params object[] args) => null;
    }

    public partial class LookAheadEventData
    {
    }

    public partial class OMSUtilities
    {
        /// <summary>
        /// Both helpers return null whatever arguments they get.
        /// </summary>
        public static dynamic TypeSpecificationFromDataBlockCoreObject(params object[] args) => null;
        public static dynamic CreateSubstituteRIdForUDTSDT(params object[] args) => null;
    }

    public partial class ObjectOriginInfoIFRUtilities
    {
        /// <summary>
        /// Returns null for any arguments.
        /// </summary>
        public static dynamic GetAttributesInitializer(params object[] args) => null;
    }

    public partial class OrganizationBlockEventData
    {
    }

    public partial class PeripheralAccessErrorEventData
    {
    }

    public partial class ProfileEventData
    {
    }

    public partial class ProgramCycleEventData
    {
    }

    public partial class ProgrammingErrorEventData
    {
    }

    public partial class PullPlugEventData
    {
    }

    public partial class RId2
    {
        /// <summary>
        /// Any argument list is accepted and ignored; a call with no arguments binds to the
        /// parameterless constructor.
        /// </summary>
        public RId2(params object[] args) { }
        public RId2() { }
        /// <summary>
        /// The conversion returns 0 for every instance, including null, because it reads nothing
        /// from the value. For example, (uint)new RId2(7) is 0.
        /// </summary>
        public static explicit operator uint(RId2 value) => default;
    }

    public partial class RIdCreationHelper
    {
        /// <summary>
        /// Returns null for any block and any other arguments.
        /// </summary>
        public static dynamic CreateRidFromBlock(params object[] args) => null;
    }

    public partial class RackStationFailureEventData
    {
    }

    public partial class RefToKind
    {
        /// <summary>
        /// A static, settable dynamic property: it stays null until something assigns it, and every
        /// reader in the process sees the same value.
        /// </summary>
        public static dynamic BlockInterface { get; set; }
    }

    public partial class RidException : System.Exception
    {
    }

    public partial class RidNS
    {
        /// <summary>
        /// Any argument list is accepted and ignored; a call with no arguments binds to the
        /// parameterless constructor.
        /// </summary>
        public RidNS(params object[] args) { }
        public RidNS() { }
    }

    public partial class SecureXmlTextReader
    {
        /// <summary>
        /// A call with a single TextReader binds to the more specific Create(TextReader) overload,
        /// which builds the restricted XmlReader. Any other argument list lands here and gets null.
        /// </summary>
        public static dynamic Create(params object[] args) => null;
    }

    public partial class StartupEventData
    {
    }

    public partial class StatusEventData
    {
    }

    public partial class Struct
    {
    }

    public partial class SynchronousCycleEventData
    {
    }

    /// <summary>The group of targets a block source is meant for.</summary>
    public enum TargetGroup
    {
        /// <summary>
        /// BT_S71500 is the only member and has the value 0, so default(TargetGroup) equals it.
        /// </summary>
        BT_S71500,
    }

    public partial class TimeDelayEventData
    {
    }

    public partial class TimeErrorEventData
    {
    }

    public partial class TimeOfDayEventData
    {
    }

    public partial class TimeStampDataIFRExtension
    {
        /// <summary>
        /// Returns null whatever arguments are passed.
        /// </summary>
        public static dynamic GetAttributesInitializer(params object[] args) => null;
    }

    public partial class TransformationEventData
    {
    }

    public partial class TypeRId
    {
        /// <summary>
        /// Any argument list is accepted and ignored; a call with no arguments binds to the
        /// parameterless constructor.
        /// </summary>
        public TypeRId(params object[] args) { }
        public TypeRId() { }
        /// <summary>
        /// The conversion yields 0 for every instance, null included; for example, (ushort)new
        /// TypeRId(3) is 0.
        /// </summary>
        public static explicit operator ushort(TypeRId value) => default;
    }

    public partial class UpdateEventData
    {
    }
}
