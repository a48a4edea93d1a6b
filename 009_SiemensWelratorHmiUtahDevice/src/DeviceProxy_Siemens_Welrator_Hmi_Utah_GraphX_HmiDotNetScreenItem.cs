/*
 * Wraps an HmiDotNetScreenItem so that device-side code reads a fixed set of its members through
 * the DeviceProxyIPropertyTable base. The constructor and the BaseHmiObject setter keep a typed
 * reference next to the base's untyped one, and every instance property reads through that typed
 * field. GetTargetType registers the type name with TypeResolver on its first call, then resolves
 * it on each call.
 */
using System;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    #region DeviceProxy

    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem : DeviceProxyIPropertyTable
    {
        private Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem baseHmiObject;
        
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem(Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem BaseHmiObject) : base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get { return base.BaseHmiObject; }
            set
            {
                base.BaseHmiObject = value;
                // The as-cast stores null when value is not an HmiDotNetScreenItem, so the
                // forwarding properties below can only be read after such an object is assigned.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // This is a direct cast, so an object of another type throws InvalidCastException here
            // instead of yielding a proxy with a null typed field.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem((Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem)hmiObject);
        }
        
        /// <summary>
        /// The flag is static, so the registration in GetTargetType runs once for the whole type,
        /// not once per proxy.
        /// </summary>
        private static bool IsNotRegistered = true;

        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem");
        }
		
		public static bool AllowUnknownProperties { get { return true; } }
		public static bool DontValidAllowUnknownProperties { get { return true; } }
		public static System.Collections.Hashtable ES2RT_Event { get { return null;} }
		
		public Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType AllowedActions
		{
			get
			{
				// Reads AllowedActions through the HmiScreenItem type; the cast throws
				// InvalidCastException if the wrapped object is not one.
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).AllowedActions;
			}
		}
		public string ES2RTChangedPropertyNames
		{
			get
			{
				return this.baseHmiObject.ES2RTChangedPropertyNames;
			}
		}
		public System.Type ES2RTContainedType
		{
			get
			{
				return this.baseHmiObject.ES2RTContainedType;
			}
		}
		public string ES2RTTypeAssemblyFullName
		{
			get
			{
				return this.baseHmiObject.ES2RTTypeAssemblyFullName;
			}
		}
		public string ES2RTTypeFullName
		{
			get
			{
				return this.baseHmiObject.ES2RTTypeFullName;
			}
		}
		public string ES2RTTypeModuleName
		{
			get
			{
				return this.baseHmiObject.ES2RTTypeModuleName;
			}
		}
    }
    #endregion
}
