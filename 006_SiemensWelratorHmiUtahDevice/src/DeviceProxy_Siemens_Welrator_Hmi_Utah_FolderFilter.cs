/*
 * Supplies fixed configuration strings that say which object types, folder subtypes and instances
 * a device folder filter covers. Each getter returns the same string literal on every call, and no
 * state is held, so call order does not matter. CoreTypes packs semicolon-separated entries, each
 * a type name, a tilde and an optional filter expression. InstanceFilter repeats the one filter
 * expression that appears in that list.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Localize;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// All members are static, so an instance of this class carries no data.
	/// </summary>
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_FolderFilter
	{
		public static string CoreTypes
		{
			get
			{
				// Split on ';' and then on '~': for example,
				// 'Siemens.Welrator.Hmi.Utah.Tag.HmiTag~' gives type HmiTag with an empty filter.
				// The HmiScreen entry gives a filter that excludes the OverView and
				// GlobalElementsView subtypes. HmiScreen is the only entry with a non-empty
				// filter, and the last entry has no trailing semicolon.
				return "Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiAlarmBlock~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiControlFilter~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiControlFilterExpression~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiControlOperatorAlarm~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiControlProcessValue~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiControlStatusbarElement~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiControlToolbarButton~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiFunctionTrend~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiOnlineTrend~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiTimeAxis~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiTimeColumn~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiTrendRulerBlock~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiTrendWindow~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiUserArchiveBlock~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiValueAxis~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiValueAxisSegment~;Siemens.Welrator.Hmi.Utah.GraphX.Controls.HmiValueColumn~;Siemens.Welrator.Hmi.Utah.Device.HmiDevice~;Siemens.Welrator.Hmi.Utah.Device.HmiRuntimeSettings~;Siemens.Welrator.Hmi.Utah.Globalization.HmiFontList~;Siemens.Welrator.Hmi.Utah.Globalization.HmiLanguageAndFontSettings~;Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.HmiPropertyInterfaceCategory~;Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.HmiPropertyInterfaceProperty~;Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.HmiPropertyInterfaceStructureMember~;Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.HmiScreenModuleVersion~;Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem~;Siemens.Welrator.Hmi.Utah.GraphX.HmiGraphXSettings~;Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen~(NOT(Siemens.Automation.ObjectFrame.ICoreAttributes.Subtype='OverView')) AND (NOT(Siemens.Automation.ObjectFrame.ICoreAttributes.Subtype='GlobalElementsView'));Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem~;Siemens.Welrator.Hmi.Utah.Scripting.HmiCScript~;Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList~;Siemens.Welrator.Hmi.Utah.Scripting.HmiSystemFunction~;Siemens.Welrator.Hmi.Utah.Scripting.HmiVBScript~;Siemens.Welrator.Hmi.Utah.Tag.HmiMultiplexEntry~;Siemens.Welrator.Hmi.Utah.Tag.HmiStructureType~;Siemens.Welrator.Hmi.Utah.Tag.HmiStructureTypeMember~;Siemens.Welrator.Hmi.Utah.Tag.HmiTag~;Siemens.Welrator.Hmi.Utah.Tag.HmiTagSettings~;Siemens.Welrator.Hmi.Utah.Curve.HmiCurve~";
			}
		}
		public static string AdditionalCoreTypes
		{
			get
			{
				// A single type name with no tilde or filter part, unlike the CoreTypes entries.
				return "Siemens.Welrator.Hmi.Utah.SettingsEditor.HmiSettingsEditorData";
			}
		}
		public static string VirtualFolderTypeIdentifier
		{
			get
			{
				return "Siemens.Welrator.Hmi.Utah.SettingsEditor.HmiSettingsEditor";
			}
		}
		public static string InstanceFilter
		{
			get
			{
				// Matches the text after the tilde in the HmiScreen entry of CoreTypes, so editing
				// one string without the other makes the two disagree.
				return "(NOT(Siemens.Automation.ObjectFrame.ICoreAttributes.Subtype='OverView')) AND (NOT(Siemens.Automation.ObjectFrame.ICoreAttributes.Subtype='GlobalElementsView'))";
			}
		}
		public static string CoreFolderSubTypeIdentifier
		{
			get
			{
				// Two semicolon-separated subtype names: the base name, and the same name with a
				// '.Subfolder' suffix.
				return "HmiVBScript;HmiVBScript.Subfolder";
			}
		}
	}
}
