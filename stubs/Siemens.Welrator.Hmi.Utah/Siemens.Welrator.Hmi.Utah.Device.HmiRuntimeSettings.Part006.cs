// Stand-in members of the host type HmiRuntimeSettings that the device proxies of part 006 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class HmiRuntimeSettings
    {
        public int BackwardHotkeys
        {
            get { return Get<int>("BackwardHotkeys"); }
            set { this["BackwardHotkeys"] = value; }
        }

        public int CursorDownHotkeys
        {
            get { return Get<int>("CursorDownHotkeys"); }
            set { this["CursorDownHotkeys"] = value; }
        }

        public int CursorLeftHotkeys
        {
            get { return Get<int>("CursorLeftHotkeys"); }
            set { this["CursorLeftHotkeys"] = value; }
        }

        public int CursorRightHotkeys
        {
            get { return Get<int>("CursorRightHotkeys"); }
            set { this["CursorRightHotkeys"] = value; }
        }

        public int CursorUpHotkeys
        {
            get { return Get<int>("CursorUpHotkeys"); }
            set { this["CursorUpHotkeys"] = value; }
        }

        public bool DeviceWizardDone
        {
            get { return Get<bool>("DeviceWizardDone"); }
            set { this["DeviceWizardDone"] = value; }
        }

        public int ForwardHotkeys
        {
            get { return Get<int>("ForwardHotkeys"); }
            set { this["ForwardHotkeys"] = value; }
        }

        public bool GoOnline
        {
            get { return Get<bool>("GoOnline"); }
            set { this["GoOnline"] = value; }
        }

        public bool HideMainWindow
        {
            get { return Get<bool>("HideMainWindow"); }
            set { this["HideMainWindow"] = value; }
        }

        public bool IsDisplayWindowsSecurityDialog
        {
            get { return Get<bool>("IsDisplayWindowsSecurityDialog"); }
            set { this["IsDisplayWindowsSecurityDialog"] = value; }
        }

        public bool IsOpenWindowsStartMenu
        {
            get { return Get<bool>("IsOpenWindowsStartMenu"); }
            set { this["IsOpenWindowsStartMenu"] = value; }
        }

        public bool IsSendWindowInBackground
        {
            get { return Get<bool>("IsSendWindowInBackground"); }
            set { this["IsSendWindowInBackground"] = value; }
        }

        public bool IsTaskSwitching
        {
            get { return Get<bool>("IsTaskSwitching"); }
            set { this["IsTaskSwitching"] = value; }
        }

        public bool IsTurnOn
        {
            get { return Get<bool>("IsTurnOn"); }
            set { this["IsTurnOn"] = value; }
        }

        public int MaxCountOfConcurrentConnections
        {
            get { return Get<int>("MaxCountOfConcurrentConnections"); }
            set { this["MaxCountOfConcurrentConnections"] = value; }
        }

        public int MaxCountOfTabsPerBrowser
        {
            get { return Get<int>("MaxCountOfTabsPerBrowser"); }
            set { this["MaxCountOfTabsPerBrowser"] = value; }
        }

        public string MonitoringOnlyCursorPath
        {
            get { return Get<string>("MonitoringOnlyCursorPath"); }
            set { this["MonitoringOnlyCursorPath"] = value; }
        }

        public int RecallScreenHotkeys
        {
            get { return Get<int>("RecallScreenHotkeys"); }
            set { this["RecallScreenHotkeys"] = value; }
        }

        public string RedundantPartnerServerName
        {
            get { return Get<string>("RedundantPartnerServerName"); }
            set { this["RedundantPartnerServerName"] = value; }
        }

        public string RedundantServerName
        {
            get { return Get<string>("RedundantServerName"); }
            set { this["RedundantServerName"] = value; }
        }

        public int StartScreenHotkeys
        {
            get { return Get<int>("StartScreenHotkeys"); }
            set { this["StartScreenHotkeys"] = value; }
        }

        public StartSequenceArray StartSequence
        {
            get { return Get<StartSequenceArray>("StartSequence"); }
            set { this["StartSequence"] = value; }
        }

        public int StoreScreenHotkeys
        {
            get { return Get<int>("StoreScreenHotkeys"); }
            set { this["StoreScreenHotkeys"] = value; }
        }

        public int ToggleCursorModeHotkeys
        {
            get { return Get<int>("ToggleCursorModeHotkeys"); }
            set { this["ToggleCursorModeHotkeys"] = value; }
        }

        public int ToggleFocusDisplayHotkeys
        {
            get { return Get<int>("ToggleFocusDisplayHotkeys"); }
            set { this["ToggleFocusDisplayHotkeys"] = value; }
        }

        public int ToggleWindowHotkey
        {
            get { return Get<int>("ToggleWindowHotkey"); }
            set { this["ToggleWindowHotkey"] = value; }
        }

        public bool UseOnScreenKeyboard
        {
            get { return Get<bool>("UseOnScreenKeyboard"); }
            set { this["UseOnScreenKeyboard"] = value; }
        }

        public bool UseStartupLanguageForArchiving
        {
            get { return Get<bool>("UseStartupLanguageForArchiving"); }
            set { this["UseStartupLanguageForArchiving"] = value; }
        }

        public bool UseWebNavigatorLicensesForWebUx
        {
            get { return Get<bool>("UseWebNavigatorLicensesForWebUx"); }
            set { this["UseWebNavigatorLicensesForWebUx"] = value; }
        }

        public bool UseWinccClassicDesign
        {
            get { return Get<bool>("UseWinccClassicDesign"); }
            set { this["UseWinccClassicDesign"] = value; }
        }

        public AdditionalTasksArray AdditionalTasks
        {
            get { return Get<AdditionalTasksArray>("AdditionalTasks"); }
            set { this["AdditionalTasks"] = value; }
        }
    }
}
