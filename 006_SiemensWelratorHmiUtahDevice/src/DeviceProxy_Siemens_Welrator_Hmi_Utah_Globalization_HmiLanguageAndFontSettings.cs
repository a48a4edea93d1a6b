/*
 * Wraps a HmiLanguageAndFontSettings object in a device proxy that forwards each font and language
 * property straight to it. The constructor and the BaseHmiObject setter both store the wrapped
 * object twice, once in the base class and once as a typed field. Every pass-through property
 * reads that typed field. GetTargetType registers the type name with TypeResolver on its first
 * call and resolves it on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Localize;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	[TypeConverter(typeof(LocalizableTypeConverter))]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_HmiLanguageAndFontSettings : DeviceProxy
	{
		/// <summary>
		/// Typed copy of the object held by the base class. The pass-through properties dereference
		/// it, so they throw NullReferenceException when it is null.
		/// </summary>
		Siemens.Welrator.Hmi.Utah.Globalization.HmiLanguageAndFontSettings baseHmiObject;
		/// <summary>
		/// Shared by all instances and cleared after GetTargetType's first registration, so later
		/// calls only resolve.
		/// </summary>
		static bool IsNotRegistered = true;
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_HmiLanguageAndFontSettings(Siemens.Welrator.Hmi.Utah.Globalization.HmiLanguageAndFontSettings BaseHmiObject) : base(BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;

		}
		public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}
			set
			{
				base.BaseHmiObject = value;
				// 'as' sets the typed field to null when the value is some other IHmiObject, while
				// the base class still holds that value.
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Globalization.HmiLanguageAndFontSettings;
			}
		}
		
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			// A direct cast, so passing an object of another type throws InvalidCastException
			// instead of producing a proxy.
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_HmiLanguageAndFontSettings((Siemens.Welrator.Hmi.Utah.Globalization.HmiLanguageAndFontSettings)hmiObject);
		}
		public static System.Type GetTargetType()
		{
			if( IsNotRegistered == true )
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Globalization.HmiLanguageAndFontSettings", "Siemens.Welrator.Hmi.Globalization.Managers.Scan");
				IsNotRegistered=false;
			}
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Globalization.HmiLanguageAndFontSettings");
		}

		public static System.Collections.Hashtable ES2RT_Event
		{
			get
			{
				// This type supplies no event table, so callers get null.
				return null;
			}
		}
		/// <summary>
		/// There is no setter here; each read returns the dictionary held by the wrapped object.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		public System.Collections.IDictionary CustomFontHashTableforES2RT
		{
			get
			{
				return baseHmiObject.CustomFontHashTableforES2RT;
			}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		public System.Collections.ArrayList CustomFontLists
		{
			get
			{
				return baseHmiObject.CustomFontLists;
			}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		public System.Collections.IDictionary DefaultFontHashTableforES2RT
		{
			get
			{
				return baseHmiObject.DefaultFontHashTableforES2RT;
			}
		}
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DefaultFontList
		{
			get
			{
				return baseHmiObject.DefaultFontList;
			}
			set
			{
				baseHmiObject.DefaultFontList = value;
			}
		}
		[DeltaOnlineLoadRelevant(true, false, false)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle MenuFontList
		{
			get
			{
				return baseHmiObject.MenuFontList;
			}
			set
			{
				baseHmiObject.MenuFontList = value;
			}
		}
		[DeltaOnlineLoadRelevant(true, false, false)]
		[System.ComponentModel.Category("HmiFontListID")]
		public System.String OnlineLanguageOrder
		{
			get
			{
				return baseHmiObject.OnlineLanguageOrder;
			}
			set
			{
				baseHmiObject.OnlineLanguageOrder = value;
			}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		[System.ComponentModel.Category("HmiFontListID")]
		public System.Globalization.CultureInfo SCADAClientRunTimeCulture
		{
			get
			{
				return baseHmiObject.SCADAClientRunTimeCulture;
			}
			set
			{
				baseHmiObject.SCADAClientRunTimeCulture = value;
			}
		}
	}
}
