// Stand-in (part 014, online): the hardware configuration's view of a PLC device (the configuration type it reports: name, version, firmware, order number), the DLC locator of an object, the PLC's hardware info as the online target info hands it on, and the PLC configuration a memory card holds.
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public partial interface IHwcnBasicsFacade
    {
        /// <summary>Calls a method of the hardware configuration by name; its outputs are written back into the parameters.</summary>
        object CallMethod(string methodName, string caller, NameObjectCollection parameters, out object result);
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    /// <summary>The configuration type of a device: name, version and its type properties.</summary>
    public sealed class StandInConfigObjectTypeInfo : IConfigObjectTypeInfo
    {
        public dynamic Name { get; set; }
        public dynamic Version { get; set; }
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
    }

    /// <summary>
    /// The hardware configuration of the devices the host is connected to: the configuration type each online target reports,
    /// and the type properties of a configuration type.
    /// </summary>
    public sealed class StandInHardwareConfiguration : global::Siemens.Welrator.HwConfiguration.Basics.Basics.IHwcnBasicsFacade, ITypePropertyService
    {
        private readonly Dictionary<object, StandInConfigObjectTypeInfo> m_TypeOfTarget = new Dictionary<object, StandInConfigObjectTypeInfo>();

        /// <summary>The online target reports this configuration type.</summary>
        public void SetConfigObjectType(ICoreObject onlineTarget, StandInConfigObjectTypeInfo type) { m_TypeOfTarget[StandInProxy.TargetOf(onlineTarget)] = type; }

        /// <summary>The configuration type the target reports (null: none).</summary>
        public StandInConfigObjectTypeInfo GetConfigObjectType(ICoreObject target)
        {
            StandInConfigObjectTypeInfo type;
            return m_TypeOfTarget.TryGetValue(StandInProxy.TargetOf(target), out type) ? type : null;
        }

        public object CallMethod(string methodName, string caller, NameObjectCollection parameters, out object result)
        {
            if (methodName != "GetConfigObjectTypeInfoFromOnlineTarget") throw new NotSupportedException(methodName);
            StandInConfigObjectTypeInfo type;
            result = m_TypeOfTarget.TryGetValue(StandInProxy.TargetOf(parameters["OnlineTargetObject"]), out type);
            if (type != null) parameters["ConfigObjectTypeInfo"] = type;
            return null;
        }

        public dynamic CallMethod(params object[] args) { throw new NotSupportedException(); }

        // loaded as a DLC of the working context
        public bool Attach(IWorkingContext workingContext) { return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { }

        public bool TryGetProperty<T>(object info, string propertyName, out T value)
        {
            object property;
            bool found = ((StandInConfigObjectTypeInfo)info).Properties.TryGetValue(propertyName, out property) && property is T;
            value = found ? (T)property : default(T);
            return found;
        }
    }
}

namespace Siemens.Welrator.Lang.Toolbox
{
    public partial class DlcLocater
    {
        private readonly IWorkingContext m_WorkingContext;

        /// <summary>The locator of the DLCs and services of an object's working context.</summary>
        public DlcLocater(IWorkingContext workingContext) { m_WorkingContext = workingContext; }

        public DlcLocater() { }

        public IWorkingContext WorkingContext { get { return m_WorkingContext; } }

        public T GetCommonService<T>() { return m_WorkingContext.GetCommonService<T>(); }

        public T LoadDlc<T>(string id) { return (T)(object)m_WorkingContext.DlcManager.Load(id); }

        public T TryLoadDlc<T>(string id) { return m_WorkingContext.DlcManager.Load(id) is T dlc ? dlc : default(T); }
    }
}

namespace Siemens.Welrator.PlcLanguages.Online
{
    public partial class InternalUtilities
    {
        /// <summary>
        /// The PLC configuration a memory card in a card reader slot holds, as the hardware configuration of the slot's working
        /// context knows it: the order number, then the configuration type name and version, order number and firmware.
        /// </summary>
        public static bool ResolveCardReaderData(object cardReaderSlot, out string mlfb, out string typeName, out string typeVersion, out string orderNumber, out string firmwareVersion)
        {
            mlfb = typeName = typeVersion = orderNumber = firmwareVersion = null;
            var slot = (ICoreObject)cardReaderSlot;
            var hardware = slot.GetWorkingContext().GetCommonService<global::Siemens.Welrator.HwConfiguration.Basics.Basics.IHwcnBasicsFacade>()
                as global::Siemens.Welrator.HwConfiguration.Basics.Meta.StandInHardwareConfiguration;
            var type = hardware?.GetConfigObjectType(slot);
            if (type == null) return false;
            object value;
            typeName = type.Name;
            typeVersion = type.Version?.ToString();
            mlfb = orderNumber = type.Properties.TryGetValue("OrderNumber", out value) ? (string)value : null;
            firmwareVersion = type.Properties.TryGetValue("FwVersion", out value) ? (string)value : null;
            return true;
        }
    }

    public partial class PlcHwcnInfo
    {
        /// <summary>The hardware of a PLC: its configuration type (name and version), order number and firmware version.</summary>
        public PlcHwcnInfo(string typeName, string typeVersion, string orderNumber, string firmwareVersion)
        {
            TypeName = typeName;
            TypeVersion = typeVersion;
            OrderNumber = orderNumber;
            FirmwareVersion = firmwareVersion;
        }

        public string TypeName { get; private set; }
        public string TypeVersion { get; private set; }
        public string OrderNumber { get; private set; }
        public string FirmwareVersion { get; private set; }
    }
}
