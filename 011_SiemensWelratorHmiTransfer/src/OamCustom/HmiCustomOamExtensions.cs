/*
 * Defines the custom OAM configuration extensions for Ethernet boot, Ethernet, file, COM, HTTP,
 * PPI COM, PPI USB and USB transfer, plus a file board extension. Each configuration reports a
 * fixed Name and ConfigurationType string; these are the same strings that
 * HmiBaseConnectionPoint.SetAddress switches on to create the matching address. Localized display
 * names come from a resource manager tied to DownloadService, shared through the
 * HmiBaseConfigurationExtension base class. None of the extensions offers services or attribute
 * values except the board, whose "IsVirtual" attribute is true. The board always reports itself
 * online.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Base for the configuration extensions; its only job is to create the resource manager the
    /// derived classes use for display names.
    /// </summary>
    public class HmiBaseConfigurationExtension
    {
        #region Ctor
        public HmiBaseConfigurationExtension()
        {
            // Resources are looked up by DownloadService's full type name in that type's assembly;
            // GetString returns null for a missing key.
            this.ResourceManager = new System.Resources.ResourceManager(typeof(DownloadService));

        }
        #endregion
        #region Properties
        protected System.Resources.ResourceManager ResourceManager
        {
            get;
            private set;
        }
        #endregion
    }
    /// <summary>
    /// Unlike the later configurations, the members are public, and several are virtual, so a
    /// derived class can change the configuration type, name or display name.
    /// </summary>
    public class EthernetBootConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public EthernetBootConfigurationExtension()
            : base()
        {

        }
        #endregion
        #region IOamConfigurationExtension Members

        public string[] Attributes
        {
            // A new empty array is returned on each call, so no attributes are advertised and
            // callers cannot alter shared state.
            get { return new string[] { }; }
        }

        public virtual string ConfigurationType
        {
            // ConfigurationType, Name and ProtocolTypeName all return the same identifier, which
            // selects HmiEthernetBootAddress in HmiBaseConnectionPoint.SetAddress.
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration"; }
        }

        public virtual string DisplayName
        {
            // Uses the same resource key as EthernetConfigurationExtension, so both Ethernet
            // configurations show the same display name.
            get { return base.ResourceManager.GetString("Transfer_CustomConfEthernet_DispName"); }
        }

        /// <summary>
        /// No attribute is supported, so any name yields false.
        /// </summary>
        public bool GetAttributeValue(string attribute)
        {
            return false;
        }

        public virtual string Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration"; }
        }

        /// <summary>
        /// Here the protocol type name is the fixed identifier, whereas the non-Ethernet
        /// configurations return their localized display name.
        /// </summary>
        public string ProtocolTypeName
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration"; }
        }

        /// <summary>
        /// Holds whatever state the caller assigns; before the first assignment it is the enum's
        /// default value.
        /// </summary>
        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }

    /// <summary>
    /// Same shape as the Ethernet boot configuration, but its identifier selects HmiEthernetAddress
    /// in HmiBaseConnectionPoint.SetAddress.
    /// </summary>
    public class EthernetConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public EthernetConfigurationExtension()
            : base()
        {

        }
        #endregion
        #region IOamConfigurationExtension Members

        public string[] Attributes
        {
            get { return new string[] { }; }
        }

        public virtual string ConfigurationType
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration"; }
        }

        public virtual string DisplayName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfEthernet_DispName"); }
        }

        public bool GetAttributeValue(string attribute)
        {
            return false;
        }

        public virtual string Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration"; }
        }

        public string ProtocolTypeName
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration"; }
        }

        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }

    #region FileConfiguration
    /// <summary>
    /// Most members are implemented explicitly, so they are reachable only through
    /// IOamConfigurationExtension or IServiceProvider, while State stays public.
    /// </summary>
    public class FileConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public FileConfigurationExtension()
            : base()
        {
        }
        #endregion
        #region IOamConfigurationExtension Members

        string[] IOamConfigurationExtension.Attributes
        {
            get { return new string[] { }; }
        }

        string IOamConfigurationExtension.ConfigurationType
        {
            // Selects HmiFileAddress in HmiBaseConnectionPoint.SetAddress.
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration"; }
        }

        string IOamConfigurationExtension.DisplayName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfFile_DispName"); }
        }

        bool IOamConfigurationExtension.GetAttributeValue(string attribute)
        {
            return false;
        }

        string IOamConfigurationExtension.Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration"; }
        }

        string IOamConfigurationExtension.ProtocolTypeName
        {
            // The protocol type name is the localized display name, so it depends on the current
            // UI culture.
            get { return base.ResourceManager.GetString("Transfer_CustomConfFile_DispName"); }
        }

        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }
    #endregion

    #region FileBoardExtension

    /// <summary>
    /// Board for file-based transfer that is marked virtual and always online; it numbers its
    /// instances from a static counter.
    /// </summary>
    public class FileBoardExtension : IOamBoardExtension, IServiceProvider
    {
        #region DictionaryEntry

        /// <summary>
        /// Shared by all instances; the static constructor starts it at 0.
        /// </summary>
        private static int s_instanceCount;

        static FileBoardExtension()
        {
            s_instanceCount = 0;
        }

        #region Ctor
        public FileBoardExtension()
        {
            // Pre-increment gives the first instance number 1, the second 2, and so on for the
            // process lifetime; numbers are never reused.
            m_instanceNumber = ++s_instanceCount;
            ResourceManager = new System.Resources.ResourceManager(typeof(DownloadService));
        }
        #endregion
        #region IOamBoardExtension Members

        string[] IOamBoardExtension.Attributes
        {
            get
            {
                // The only advertised attribute, reported as true by GetAttributeValue.
                return new string[] { "IsVirtual" };
            }
        }

        string IOamBoardExtension.BoardType
        {
            // The board type string is also the single entry in SupportedNetTypeNames.
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileBoard"; }
        }

        protected System.Resources.ResourceManager ResourceManager
        {
            get;
            private set;
        }

        bool IOamBoardExtension.GetAttributeValue(string attribute)
        {
            // Ordinal, case-sensitive comparison: "isvirtual" returns false.
            if (attribute == "IsVirtual")
            { return true; }

            return false;
        }

        string IOamBoardExtension.Name
        {
            get { return ResourceManager.GetString("Transfer_CustomBoardFile_DispName"); }
        }

        int IOamBoardExtension.Number
        {
            get { return m_instanceNumber; }
        }

        /// <summary>
        /// The state is constant, so no transition is ever reported.
        /// </summary>
        OamLocalBoardState IOamBoardExtension.State
        {
            get
            {
                //Connected
                return OamLocalBoardState.Online;
            }
        }

        /// <summary>
        /// Handlers are added to and removed from a multicast delegate field by hand.
        /// </summary>
        event OamChangeDelegate<object, OamLocalBoardStateEventArgs> IOamBoardExtension.StateChanged
        {
            add
            {
                m_stateChangedEH = (OamChangeDelegate<object, OamLocalBoardStateEventArgs>)Delegate.Combine(m_stateChangedEH, value);
            }
            remove
            {
                m_stateChangedEH = (OamChangeDelegate<object, OamLocalBoardStateEventArgs>)Delegate.Remove(m_stateChangedEH, value);
            }
        }

        IEnumerable<string> IOamBoardExtension.SupportedNetTypeNames
        {
            get
            {
                // A fresh list is built on each call, so callers may modify it freely.
                List<string> netTypeList = new List<string>();
                netTypeList.Add("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileBoard");
                return netTypeList;
            }
        }
        private OamChangeDelegate<object, OamLocalBoardStateEventArgs> m_stateChangedEH;
        #endregion
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private int m_instanceNumber;
    }
    #endregion
    #region HmiComConfigurationssExtension

    /// <summary>
    /// COM configuration; its identifier selects HmiComAddress in
    /// HmiBaseConnectionPoint.SetAddress, and its display and protocol names share one resource
    /// key.
    /// </summary>
    public class ComConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public ComConfigurationExtension()
            : base()
        {
        }
        #endregion
        #region IOamConfigurationExtension Members

        string[] IOamConfigurationExtension.Attributes
        {
            get { return new string[] { }; }
        }

        string IOamConfigurationExtension.ConfigurationType
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration"; }
        }

        string IOamConfigurationExtension.DisplayName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfCom_DispName"); }
        }

        bool IOamConfigurationExtension.GetAttributeValue(string attribute)
        {
            return false;
        }

        string IOamConfigurationExtension.Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration"; }
        }

        string IOamConfigurationExtension.ProtocolTypeName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfCom_DispName"); }
        }

        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }
    #endregion
    #region HmiHttpConfigurationExtension

    /// <summary>
    /// HTTP configuration; its identifier selects HmiHttpAddress in
    /// HmiBaseConnectionPoint.SetAddress, and its display and protocol names share one resource
    /// key.
    /// </summary>
    public class HttpConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public HttpConfigurationExtension()
            : base()
        {
        }
        #endregion
        #region IOamConfigurationExtension Members

        string[] IOamConfigurationExtension.Attributes
        {
            get { return new string[] { }; }
        }

        string IOamConfigurationExtension.ConfigurationType
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration"; }
        }

        string IOamConfigurationExtension.DisplayName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfHttp_DispName"); }
        }

        bool IOamConfigurationExtension.GetAttributeValue(string attribute)
        {
            return false;
        }

        string IOamConfigurationExtension.Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration"; }
        }

        string IOamConfigurationExtension.ProtocolTypeName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfHttp_DispName"); }
        }

        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }
    #endregion
    #region HmiPpiComConfigurationExtension

    /// <summary>
    /// PPI serial configuration; its identifier selects HmiPpiComAddress in
    /// HmiBaseConnectionPoint.SetAddress.
    /// </summary>
    public class PpiComConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public PpiComConfigurationExtension()
            : base()
        {
        }
        #endregion
        #region IOamConfigurationExtension Members

        string[] IOamConfigurationExtension.Attributes
        {
            get { return new string[] { }; }
        }

        string IOamConfigurationExtension.ConfigurationType
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration"; }
        }

        string IOamConfigurationExtension.DisplayName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfPpiSerial_DispName"); }
        }

        bool IOamConfigurationExtension.GetAttributeValue(string attribute)
        {
            return false;
        }

        string IOamConfigurationExtension.Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration"; }
        }

        string IOamConfigurationExtension.ProtocolTypeName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfPpiSerial_DispName"); }
        }

        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }
    #endregion
    #region HmiPpiUsbConfigurationExtension

    /// <summary>
    /// PPI USB configuration; its identifier selects HmiPpiUsbAddress, created through Create
    /// rather than CreateFromDevice.
    /// </summary>
    public class PpiUsbConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public PpiUsbConfigurationExtension()
            : base()
        {
        }
        #endregion
        #region IOamConfigurationExtension Members

        string[] IOamConfigurationExtension.Attributes
        {
            get { return new string[] { }; }
        }

        string IOamConfigurationExtension.ConfigurationType
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration"; }
        }

        string IOamConfigurationExtension.DisplayName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfPpiUsb_DispName"); }
        }

        bool IOamConfigurationExtension.GetAttributeValue(string attribute)
        {
            return false;
        }

        string IOamConfigurationExtension.Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration"; }
        }

        string IOamConfigurationExtension.ProtocolTypeName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfPpiUsb_DispName"); }
        }

        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }
    #endregion
    #region HmiUsbConfigurationExtension

    /// <summary>
    /// USB configuration; its identifier selects HmiUsbAddress, created through Create rather than
    /// CreateFromDevice.
    /// </summary>
    public class UsbConfigurationExtension : HmiBaseConfigurationExtension, IOamConfigurationExtension, IServiceProvider
    {
        #region DictionaryEntry

        #endregion

        #region Ctor
        public UsbConfigurationExtension()
            : base()
        {
        }
        #endregion
        #region IOamConfigurationExtension Members

        string[] IOamConfigurationExtension.Attributes
        {
            get { return new string[] { }; }
        }

        string IOamConfigurationExtension.ConfigurationType
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration"; }
        }

        string IOamConfigurationExtension.DisplayName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfUsb_DispName"); }
        }

        bool IOamConfigurationExtension.GetAttributeValue(string attribute)
        {
            return false;
        }

        string IOamConfigurationExtension.Name
        {
            get { return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration"; }
        }

        string IOamConfigurationExtension.ProtocolTypeName
        {
            get { return base.ResourceManager.GetString("Transfer_CustomConfUsb_DispName"); }
        }

        /// <summary>
        /// As in the other configurations, State only stores the value last assigned by the caller.
        /// </summary>
        public OamConfigurationState State
        {
            get { return m_cfgState; }
            set { m_cfgState = value; }
        }
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private OamConfigurationState m_cfgState;
    }
    #endregion
}
