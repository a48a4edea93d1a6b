/*
 * Wraps an HmiDotNetScreenItem so it can be handled through the DeviceProxyIPropertyTable base,
 * while keeping its own typed reference next to the base's untyped one. The constructor and the
 * BaseHmiObject setter both update that typed field, and CreateProxy builds a fresh wrapper around
 * another object. GetTargetType registers the target type name with TypeResolver on its first
 * call, guarded by a static flag, and resolves the name on every call. The ES2RT and
 * AllowedActions properties read straight through the typed field.
 */
using System;
using System.Collections;
using System.Resources;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX;
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem : DeviceProxyIPropertyTable
    {
        /// <summary>
        /// Typed copy of the wrapped object, kept in step with base.BaseHmiObject so the
        /// pass-through getters below need no cast.
        /// </summary>
        private HmiDotNetScreenItem baseHmiObject;
        public
        DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem(HmiDotNetScreenItem BaseHmiObject) :
                base((IPropertyTable)BaseHmiObject)
        {
            baseHmiObject = BaseHmiObject;
        }
        public override IHmiObject
        BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                // The 'as' cast leaves this field null when value is not an HmiDotNetScreenItem;
                // the getters below would then throw NullReferenceException even though the base
                // still holds the object.
                baseHmiObject = value as HmiDotNetScreenItem;
            }
        }
        public override IHmiDeviceProxy
        CreateProxy(IHmiObject hmiObject)
        {
            // A direct cast: an object of another type throws InvalidCastException here instead of
            // producing a proxy with a null field.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem
            ((HmiDotNetScreenItem)hmiObject);
        }
        public static Type
        GetTargetType()
        {
            // Registration happens only on the first call in the process; later calls skip
            // straight to resolving the name.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem",
                "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem");
        }
        public static bool
        AllowUnknownProperties
        {
            get
            {
                return true;
            }
        }
        public static bool
        DontValidAllowUnknownProperties
        {
            get
            {
                return true;
            }
        }
        public static Hashtable
        ES2RT_Event
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Shared by all instances and set to false by the first GetTargetType call.
        /// </summary>
        private static bool IsNotRegistered = true;
        public TabObjectType
        AllowedActions
        {
            get
            {
                // AllowedActions is read through the HmiScreenItem view of the wrapped object.
                return ((HmiScreenItem)baseHmiObject).AllowedActions;
            }
        }
        public string
        ES2RTChangedPropertyNames
        {
            get
            {
                return baseHmiObject.ES2RTChangedPropertyNames;
            }
        }
        public Type
        ES2RTContainedType
        {
            get
            {
                return baseHmiObject.ES2RTContainedType;
            }
        }
        public string
        ES2RTTypeAssemblyFullName
        {
            get
            {
                return baseHmiObject.ES2RTTypeAssemblyFullName;
            }
        }
        public string
        ES2RTTypeFullName
        {
            get
            {
                return baseHmiObject.ES2RTTypeFullName;
            }
        }
        public string
        ES2RTTypeModuleName
        {
            get
            {
                return baseHmiObject.ES2RTTypeModuleName;
            }
        }
    }
}
