/*
 * Exposes a system diagnostic control's settings as designer properties of a proxy class:
 * unit-view column widths, column show/hide switches, the view type and a visibility flag. Each
 * getter reads its value by key through the inherited GetIndexedValue, and each setter writes
 * under the same key string into baseHmiObject, so the key in a getter and its setter must stay
 * identical. Width getters clamp what they read into 1 to 5000 through a private nearest-limit
 * helper, and a public IsValid companion reports whether a value already lies in that range. The
 * view type getter instead falls back to a registered default when its validity check fails.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		/// <summary>
		/// The bounds 1 and 5000 appear both in the Range attribute and as literals in the two
		/// helper methods of each width property; the clamping code does not read the attribute, so
		/// changing the range means editing all of them together.
		/// </summary>
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "128")]
		public int UV_ColumnWidth_SoftwareRevision
		{
			get
			{
				// The value is clamped on every read, not on write: a stored 0 comes back as 1, a
				// stored 7000 as 5000, and a stored 300 as 300. The unboxing cast throws if the
				// object returned for this key is not an int.
				return UV_ColumnWidth_SoftwareRevision_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_SoftwareRevision", typeof(int)));
			}
			set
			{
				// The setter stores the value unchanged, so an out-of-range width stays in the
				// object and is only corrected when read back through the getter.
				baseHmiObject["UV_ColumnWidth_SoftwareRevision"] = (object)value;
			}
		}

		/// <summary>
		/// Checks the inclusive range 1 to 5000 without changing the value: 0 gives false, 1 and
		/// 5000 give true, 5001 gives false. Being public, it lets outside code test a value before
		/// assignment, whereas the clamp helper is private.
		/// </summary>
		public bool UV_ColumnWidth_SoftwareRevision_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		/// <summary>
		/// Maps any int to the nearest value in 1 to 5000. Values below 1 become 1, values above
		/// 5000 become 5000, and values in between pass through. Its result therefore always passes
		/// the matching IsValid check.
		/// </summary>
		private int UV_ColumnWidth_SoftwareRevision_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "128")]
		public int UV_ColumnWidth_SpecificProfileData
		{
			get
			{
				// Because of the read-side clamp, the designer never shows a width for this column
				// outside 1 to 5000, even if the stored value lies outside it.
				return UV_ColumnWidth_SpecificProfileData_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_SpecificProfileData", typeof(int)));
			}
			set
			{
				baseHmiObject["UV_ColumnWidth_SpecificProfileData"] = (object)value;
			}
		}

		public bool UV_ColumnWidth_SpecificProfileData_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		private int UV_ColumnWidth_SpecificProfileData_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		/// <summary>
		/// The State column is the only width here whose default is 70 rather than 128; its clamp
		/// uses the same 1 to 5000 bounds as the others.
		/// </summary>
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "70")]
		public int UV_ColumnWidth_State
		{
			get
			{
				return UV_ColumnWidth_State_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_State", typeof(int)));
			}
			set
			{
				// The stored key must match the one read in the getter above; if they differed,
				// reads and writes would go to different entries.
				baseHmiObject["UV_ColumnWidth_State"] = (object)value;
			}
		}

		public bool UV_ColumnWidth_State_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		private int UV_ColumnWidth_State_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "128")]
		public int UV_ColumnWidth_Station
		{
			get
			{
				// Station width follows the same read-clamp, write-raw pattern; a stored -5 is
				// returned as 1.
				return UV_ColumnWidth_Station_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_Station", typeof(int)));
			}
			set
			{
				baseHmiObject["UV_ColumnWidth_Station"] = (object)value;
			}
		}

		public bool UV_ColumnWidth_Station_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		private int UV_ColumnWidth_Station_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "128")]
		public int UV_ColumnWidth_SubAddress
		{
			get
			{
				// Reads the SubAddress width and clamps it; a stored 5000 is returned unchanged
				// because the upper bound is inclusive.
				return UV_ColumnWidth_SubAddress_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_SubAddress", typeof(int)));
			}
			set
			{
				baseHmiObject["UV_ColumnWidth_SubAddress"] = (object)value;
			}
		}

		public bool UV_ColumnWidth_SubAddress_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		private int UV_ColumnWidth_SubAddress_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "128")]
		public int UV_ColumnWidth_SubSlot
		{
			get
			{
				// Reads the SubSlot width and clamps it to the inclusive range 1 to 5000.
				return UV_ColumnWidth_SubSlot_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_SubSlot", typeof(int)));
			}
			set
			{
				baseHmiObject["UV_ColumnWidth_SubSlot"] = (object)value;
			}
		}

		public bool UV_ColumnWidth_SubSlot_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		private int UV_ColumnWidth_SubSlot_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "128")]
		public int UV_ColumnWidth_SubSystem
		{
			get
			{
				// Reads the SubSystem width and clamps it; a stored int.MinValue is returned as 1,
				// since the lower-bound test handles it before any arithmetic.
				return UV_ColumnWidth_SubSystem_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_SubSystem", typeof(int)));
			}
			set
			{
				baseHmiObject["UV_ColumnWidth_SubSystem"] = (object)value;
			}
		}

		public bool UV_ColumnWidth_SubSystem_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		private int UV_ColumnWidth_SubSystem_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[RangeAttribute(MinValue = 1, MaxValue = 5000)]
		[DefaultValue(typeof(int), "128")]
		public int UV_ColumnWidth_Type
		{
			get
			{
				// Reads the Type column width and clamps it; the IsValid and nearest-limit helpers
				// that follow mirror the other columns exactly.
				return UV_ColumnWidth_Type_GetNearestLimit((int)GetIndexedValue("UV_ColumnWidth_Type", typeof(int)));
			}
			set
			{
				baseHmiObject["UV_ColumnWidth_Type"] = (object)value;
			}
		}

		public bool UV_ColumnWidth_Type_IsValid(int currentValue)
		{
			if (currentValue >= 1)
			{
				return currentValue <= 5000;
			}
			return false;
		}

		private int UV_ColumnWidth_Type_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		/// <summary>
		/// Show-item flags have no range check or fallback: the stored bool is returned as is. The
		/// unboxing cast throws if the stored object is not a bool.
		/// </summary>
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_AKZ
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_AKZ", typeof(bool));
			}
			set
			{
				// Writes the flag under the same key the getter reads; no other property in the
				// class is touched.
				baseHmiObject["UV_ShowItem_AKZ"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_Descriptor
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_Descriptor", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_Descriptor"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_InstallationDate
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_InstallationDate", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_InstallationDate"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_LADDR
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_LADDR", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_LADDR"] = (object)value;
			}
		}

		/// <summary>
		/// UV_ShowItem_Name has only a getter, so code using this proxy can read it but cannot
		/// assign it.
		/// </summary>
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_Name
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_Name", typeof(bool));
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_OKZ
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_OKZ", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_OKZ"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_OperationState
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_OperationState", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_OperationState"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_OrderID
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_OrderID", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_OrderID"] = (object)value;
			}
		}

		/// <summary>
		/// Browsable(true) is stated explicitly here and on UV_ShowItem_SpecificProfileData; the
		/// other show-item flags carry no Browsable attribute.
		/// </summary>
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Browsable(true)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_ProfileID
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_ProfileID", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_ProfileID"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_Rack
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_Rack", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_Rack"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_Slot
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_Slot", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_Slot"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_SoftwareRevision
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_SoftwareRevision", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_SoftwareRevision"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Browsable(true)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_SpecificProfileData
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_SpecificProfileData", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_SpecificProfileData"] = (object)value;
			}
		}

		/// <summary>
		/// Like UV_ShowItem_Name, this flag has only a getter and is read-only on this proxy, while
		/// the State column width above is writable.
		/// </summary>
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_State
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_State", typeof(bool));
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_Station
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_Station", typeof(bool));
			}
			// The setter stores the bool unchanged; the default of false given by the attribute is
			// not applied here.
			set
			{
				baseHmiObject["UV_ShowItem_Station"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_SubAddress
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_SubAddress", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_SubAddress"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_SubSlot
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_SubSlot", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_SubSlot"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "false")]
		public bool UV_ShowItem_SubSystem
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_SubSystem", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_SubSystem"] = (object)value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UnitView")]
		[DefaultValue(typeof(bool), "true")]
		public bool UV_ShowItem_Type
		{
			get
			{
				return (bool)GetIndexedValue("UV_ShowItem_Type", typeof(bool));
			}
			set
			{
				baseHmiObject["UV_ShowItem_Type"] = (object)value;
			}
		}

		/// <summary>
		/// Browsable(false) hides this property from the property grid. The Range attribute names
		/// the single member Complex, which is also the declared default.
		/// </summary>
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Range(SystemDiagnosticViewType.Complex)]
		[SupportedDynamicTypes((SupportedDynamicTypes)0)]
		[Category("UTAH_Layout")]
		[Browsable(false)]
		[DefaultValue(typeof(SystemDiagnosticViewType), "Complex")]
		public SystemDiagnosticViewType ViewType
		{
			get
			{
				// The raw stored value is read first and validated below. Unlike the width
				// properties, it is not clamped; when invalid, it is replaced outright.
				SystemDiagnosticViewType result = (SystemDiagnosticViewType)GetIndexedValue("ViewType", typeof(SystemDiagnosticViewType));
				PropertyResults flag = default(PropertyResults);
				if (!ViewType_IsValid(result))
				{
					// Reached only when validation fails. It looks up the default registered for
					// the key, and the out flag reports whether such a default exists.
					object defaultValue = GetDefaultValue("ViewType", out flag);
					// If no default exists, the invalid stored value is returned unchanged.
					// Otherwise the default replaces it; for example, a stored nonzero value with
					// an existing default yields that default.
					if (flag != PropertyResults.NotExisting)
					{
						result = (SystemDiagnosticViewType)defaultValue;
					}
				}
				return result;
			}
			set
			{
				// No validation on write. An invalid view type is stored and only replaced in the
				// getter's result, so the stored value itself is never corrected.
				baseHmiObject["ViewType"] = value;
			}
		}

		/// <summary>
		/// Only the enum's zero value counts as valid. Every other value returns false, which sends
		/// the getter into its default-value fallback.
		/// </summary>
		public bool ViewType_IsValid(SystemDiagnosticViewType currentValue)
		{
			if (currentValue != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The editor is named by an assembly-qualified type string instead of typeof, so the
		/// string must match the type's full name and assembly. This is also the only property here
		/// whose SupportedDynamicTypes value is not zero.
		/// </summary>
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[SupportedDynamicTypes((SupportedDynamicTypes)8)]
		[Category("UTAH_Misc")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "true")]
		public bool Visible
		{
			get
			{
				// The value is returned without any range check or default fallback, unlike the
				// width and view type getters.
				return (bool)GetIndexedValue("Visible", typeof(bool));
			}
			set
			{
				baseHmiObject["Visible"] = (object)value;
			}
		}
	}
}
