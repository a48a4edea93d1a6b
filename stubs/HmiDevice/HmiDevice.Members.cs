// Stand-in members of the host type HmiDevice that the device proxies of part 005 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class HmiDevice
    {
        public Siemens.Welrator.HwConfiguration.Hmi.Model.SerialBaudRateEnum SerialBaudRate
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.SerialBaudRateEnum>("SerialBaudRate"); }
            set { this["SerialBaudRate"] = value; }
        }

        public System.String SerialPort
        {
            get { return Get<System.String>("SerialPort"); }
            set { this["SerialPort"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Server
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("Server"); }
            set { this["Server"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Device.IHmiStyleAndThemeSettings StyleAndThemeSettings
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Device.IHmiStyleAndThemeSettings>("StyleAndThemeSettings"); }
            set { this["StyleAndThemeSettings"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle StyleAndThemeSettingsHandle
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("StyleAndThemeSettingsHandle"); }
            set { this["StyleAndThemeSettingsHandle"] = value; }
        }

        public System.String SymbolicName
        {
            get { return Get<System.String>("SymbolicName"); }
            set { this["SymbolicName"] = value; }
        }

        public System.Boolean SymbolicNameOfAccessPoints
        {
            get { return Get<System.Boolean>("SymbolicNameOfAccessPoints"); }
            set { this["SymbolicNameOfAccessPoints"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Device.IHmiTagSettings TagSettings
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Device.IHmiTagSettings>("TagSettings"); }
            set { this["TagSettings"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TagSettingsHandle
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("TagSettingsHandle"); }
            set { this["TagSettingsHandle"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum TimeDisplay
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum>("TimeDisplay"); }
            set { this["TimeDisplay"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum TimeFormatting
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum>("TimeFormatting"); }
            set { this["TimeFormatting"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum TransferMode
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum>("TransferMode"); }
            set { this["TransferMode"] = value; }
        }

        public System.Boolean UseDeviceAddress
        {
            get { return Get<System.Boolean>("UseDeviceAddress"); }
            set { this["UseDeviceAddress"] = value; }
        }

        public System.Boolean ViaSystemBus
        {
            get { return Get<System.Boolean>("ViaSystemBus"); }
            set { this["ViaSystemBus"] = value; }
        }

        public System.Boolean ViaTerminalBus
        {
            get { return Get<System.Boolean>("ViaTerminalBus"); }
            set { this["ViaTerminalBus"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint1Enum AccessPoint1
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint1Enum>("AccessPoint1"); }
            set { this["AccessPoint1"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum AccessPoint1Master
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum>("AccessPoint1Master"); }
            set { this["AccessPoint1Master"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint2Enum AccessPoint2
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint2Enum>("AccessPoint2"); }
            set { this["AccessPoint2"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum AccessPoint2Master
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum>("AccessPoint2Master"); }
            set { this["AccessPoint2Master"] = value; }
        }

        public System.String AccessPointPhysical1
        {
            get { return Get<System.String>("AccessPointPhysical1"); }
            set { this["AccessPointPhysical1"] = value; }
        }

        public System.String AccessPointPhysical2
        {
            get { return Get<System.String>("AccessPointPhysical2"); }
            set { this["AccessPointPhysical2"] = value; }
        }

        public System.Boolean ActivateTimeSync
        {
            get { return Get<System.Boolean>("ActivateTimeSync"); }
            set { this["ActivateTimeSync"] = value; }
        }

        public System.Boolean AlarmEvents
        {
            get { return Get<System.Boolean>("AlarmEvents"); }
            set { this["AlarmEvents"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper AlarmFilters
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper>("AlarmFilters"); }
            set { this["AlarmFilters"] = value; }
        }

        public System.String Author
        {
            get { return Get<System.String>("Author"); }
            set { this["Author"] = value; }
        }

        public System.Boolean CanTransferIPSuite
        {
            get { return Get<System.Boolean>("CanTransferIPSuite"); }
            set { this["CanTransferIPSuite"] = value; }
        }

        public System.Int32 CompilerBuildNumber
        {
            get { return Get<System.Int32>("CompilerBuildNumber"); }
            set { this["CompilerBuildNumber"] = value; }
        }

        public System.String Computer1
        {
            get { return Get<System.String>("Computer1"); }
            set { this["Computer1"] = value; }
        }

        public System.String Computer2
        {
            get { return Get<System.String>("Computer2"); }
            set { this["Computer2"] = value; }
        }

        public System.String ComputerName
        {
            get { return Get<System.String>("ComputerName"); }
            set { this["ComputerName"] = value; }
        }

        public System.String ComputerNameOrIP
        {
            get { return Get<System.String>("ComputerNameOrIP"); }
            set { this["ComputerNameOrIP"] = value; }
        }

        public System.UInt32 CPUFrontPanelPowersaveMode
        {
            get { return Get<System.UInt32>("CPUFrontPanelPowersaveMode"); }
            set { this["CPUFrontPanelPowersaveMode"] = value; }
        }

        public System.UInt32 CPUFrontPanelStandby
        {
            get { return Get<System.UInt32>("CPUFrontPanelStandby"); }
            set { this["CPUFrontPanelStandby"] = value; }
        }

        public System.Boolean DataLogFast
        {
            get { return Get<System.Boolean>("DataLogFast"); }
            set { this["DataLogFast"] = value; }
        }

        public System.Boolean DataLogSlow
        {
            get { return Get<System.Boolean>("DataLogSlow"); }
            set { this["DataLogSlow"] = value; }
        }

        public System.DateTime DateOfLastCompile
        {
            get { return Get<System.DateTime>("DateOfLastCompile"); }
            set { this["DateOfLastCompile"] = value; }
        }

        public System.DateTime DateOfLastTransfer
        {
            get { return Get<System.DateTime>("DateOfLastTransfer"); }
            set { this["DateOfLastTransfer"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.DeltaTransferModeEnum DeltaTransfer
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.DeltaTransferModeEnum>("DeltaTransfer"); }
            set { this["DeltaTransfer"] = value; }
        }

        public System.String DeviceApplicationType
        {
            get { return Get<System.String>("DeviceApplicationType"); }
            set { this["DeviceApplicationType"] = value; }
        }

        public System.Int64 DeviceDefaultGateway
        {
            get { return Get<System.Int64>("DeviceDefaultGateway"); }
            set { this["DeviceDefaultGateway"] = value; }
        }

        public System.Boolean DeviceDefaultGatewayUsed
        {
            get { return Get<System.Boolean>("DeviceDefaultGatewayUsed"); }
            set { this["DeviceDefaultGatewayUsed"] = value; }
        }

        public System.Boolean DeviceInMigration
        {
            get { return Get<System.Boolean>("DeviceInMigration"); }
            set { this["DeviceInMigration"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Device.DeviceInterfaceInfo DeviceInterface
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Device.DeviceInterfaceInfo>("DeviceInterface"); }
            set { this["DeviceInterface"] = value; }
        }

        public System.Int64 DeviceIpAddress
        {
            get { return Get<System.Int64>("DeviceIpAddress"); }
            set { this["DeviceIpAddress"] = value; }
        }

        public System.Boolean DeviceIpSuiteViaOtherPath
        {
            get { return Get<System.Boolean>("DeviceIpSuiteViaOtherPath"); }
            set { this["DeviceIpSuiteViaOtherPath"] = value; }
        }

        public System.String DeviceNoSConverted
        {
            get { return Get<System.String>("DeviceNoSConverted"); }
            set { this["DeviceNoSConverted"] = value; }
        }

        public System.Boolean DeviceNoSViaOtherPath
        {
            get { return Get<System.Boolean>("DeviceNoSViaOtherPath"); }
            set { this["DeviceNoSViaOtherPath"] = value; }
        }

        public System.Int64 DeviceSubnetMask
        {
            get { return Get<System.Int64>("DeviceSubnetMask"); }
            set { this["DeviceSubnetMask"] = value; }
        }

        public System.Type DeviceType
        {
            get { return Get<System.Type>("DeviceType"); }
            set { this["DeviceType"] = value; }
        }

        public System.UInt32 FailSafeAddress
        {
            get { return Get<System.UInt32>("FailSafeAddress"); }
            set { this["FailSafeAddress"] = value; }
        }

        public System.String FileTargetDir
        {
            get { return Get<System.String>("FileTargetDir"); }
            set { this["FileTargetDir"] = value; }
        }

        public System.Boolean FullTransfer
        {
            get { return Get<System.Boolean>("FullTransfer"); }
            set { this["FullTransfer"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Device.IHmiGraphXSettings GraphXSettings
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Device.IHmiGraphXSettings>("GraphXSettings"); }
            set { this["GraphXSettings"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle GraphXSettingsHandle
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("GraphXSettingsHandle"); }
            set { this["GraphXSettingsHandle"] = value; }
        }

        public System.String HmiApplicationName
        {
            get { return Get<System.String>("HmiApplicationName"); }
            set { this["HmiApplicationName"] = value; }
        }

        public System.String HmiStationName
        {
            get { return Get<System.String>("HmiStationName"); }
            set { this["HmiStationName"] = value; }
        }

        public System.String HttpAddress
        {
            get { return Get<System.String>("HttpAddress"); }
            set { this["HttpAddress"] = value; }
        }

        public System.String HttpUserName
        {
            get { return Get<System.String>("HttpUserName"); }
            set { this["HttpUserName"] = value; }
        }

        public System.Boolean HttpUseSSL
        {
            get { return Get<System.Boolean>("HttpUseSSL"); }
            set { this["HttpUseSSL"] = value; }
        }

        public System.Boolean IsClientServerVersionsCompatible
        {
            get { return Get<System.Boolean>("IsClientServerVersionsCompatible"); }
            set { this["IsClientServerVersionsCompatible"] = value; }
        }

        public System.Boolean IsS7RtmInstalled
        {
            get { return Get<System.Boolean>("IsS7RtmInstalled"); }
            set { this["IsS7RtmInstalled"] = value; }
        }

        public System.Boolean IsSingleLevelHmiStation
        {
            get { return Get<System.Boolean>("IsSingleLevelHmiStation"); }
            set { this["IsSingleLevelHmiStation"] = value; }
        }

        public System.Boolean IsWinACMPInstalled
        {
            get { return Get<System.Boolean>("IsWinACMPInstalled"); }
            set { this["IsWinACMPInstalled"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Device.IHmiLanguageAndFontSettings LanguageAndFontSettings
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Device.IHmiLanguageAndFontSettings>("LanguageAndFontSettings"); }
            set { this["LanguageAndFontSettings"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle LanguageAndFontSettingsHandle
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("LanguageAndFontSettingsHandle"); }
            set { this["LanguageAndFontSettingsHandle"] = value; }
        }

        public System.Int64 MemoryNeededAtRuntime
        {
            get { return Get<System.Int64>("MemoryNeededAtRuntime"); }
            set { this["MemoryNeededAtRuntime"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Device.IHmiMobileSettings MobileSettings
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Device.IHmiMobileSettings>("MobileSettings"); }
            set { this["MobileSettings"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle MobileSettingsHandle
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("MobileSettingsHandle"); }
            set { this["MobileSettingsHandle"] = value; }
        }

        public System.String MPIAddress
        {
            get { return Get<System.String>("MPIAddress"); }
            set { this["MPIAddress"] = value; }
        }

        public System.String MPIRouter
        {
            get { return Get<System.String>("MPIRouter"); }
            set { this["MPIRouter"] = value; }
        }

        public System.Boolean MPIRouting
        {
            get { return Get<System.Boolean>("MPIRouting"); }
            set { this["MPIRouting"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.NoExternalTimeSourceEnum NoExternalTimeSource
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.NoExternalTimeSourceEnum>("NoExternalTimeSource"); }
            set { this["NoExternalTimeSource"] = value; }
        }

        public System.Int32 NumberOfPowerTags
        {
            get { return Get<System.Int32>("NumberOfPowerTags"); }
            set { this["NumberOfPowerTags"] = value; }
        }

        public System.Boolean OverwritePassword
        {
            get { return Get<System.Boolean>("OverwritePassword"); }
            set { this["OverwritePassword"] = value; }
        }

        public System.Boolean OverwriteRecipie
        {
            get { return Get<System.Boolean>("OverwriteRecipie"); }
            set { this["OverwriteRecipie"] = value; }
        }

        public System.String PathToTargetOS
        {
            get { return Get<System.String>("PathToTargetOS"); }
            set { this["PathToTargetOS"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.PreferredServerType PreferredServer
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.PreferredServerType>("PreferredServer"); }
            set { this["PreferredServer"] = value; }
        }

        public System.Int32 RegularlyMinutes
        {
            get { return Get<System.Int32>("RegularlyMinutes"); }
            set { this["RegularlyMinutes"] = value; }
        }

        public System.String RuntimeCompilerFamily
        {
            get { return Get<System.String>("RuntimeCompilerFamily"); }
            set { this["RuntimeCompilerFamily"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Device.IHmiRuntimeSettings RuntimeSettings
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Device.IHmiRuntimeSettings>("RuntimeSettings"); }
            set { this["RuntimeSettings"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RuntimeSettingsHandle
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("RuntimeSettingsHandle"); }
            set { this["RuntimeSettingsHandle"] = value; }
        }

        public System.String ScriptingCHeaderPaths
        {
            get { return Get<System.String>("ScriptingCHeaderPaths"); }
            set { this["ScriptingCHeaderPaths"] = value; }
        }

        public System.String ScriptingFullPCHFileName
        {
            get { return Get<System.String>("ScriptingFullPCHFileName"); }
            set { this["ScriptingFullPCHFileName"] = value; }
        }

        public Siemens.Welrator.HwConfiguration.Hmi.Model.SendOnceEnum SendOnce
        {
            get { return Get<Siemens.Welrator.HwConfiguration.Hmi.Model.SendOnceEnum>("SendOnce"); }
            set { this["SendOnce"] = value; }
        }
    }
}
