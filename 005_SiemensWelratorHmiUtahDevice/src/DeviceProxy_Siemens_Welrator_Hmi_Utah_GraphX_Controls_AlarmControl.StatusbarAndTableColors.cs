#pragma warning disable 1591

namespace Siemens.Welrator.Hmi.Utah.Device
{
	using System;
	using System.Drawing.Design;
	using Siemens.Welrator.Hmi.Utah.Common.Base;
	using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
	using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
	using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
	using System.ComponentModel;
	using Siemens.Welrator.Hmi.Utah.Theming;
	using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
	using Siemens.Welrator.Hmi.Utah.GraphX;
	using System.Collections.Generic;

	/// <seealso cref="Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlAlarmControl"/>
	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		/// <summary>
		/// the property &quot;StatusbarElementAutoSize&quot; defines, if the length of the displayed text should be adapted automatically to the content.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		public System.Boolean StatusbarElementAutoSize
		{
			get
			{
				// Read-only here: this and the other StatusbarElement* values describe only the
				// element chosen by StatusbarElementIndex, so they change whenever that index
				// changes.
				return (System.Boolean)GetIndexedValue("StatusbarElementAutoSize", typeof(System.Boolean));
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementCount&quot; returns the number of existing status bar elements.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		public System.Int32 StatusbarElementCount
		{
			get
			{
				// Unboxing cast: the store must hold an Int32 here, or the read throws.
				return (System.Int32)GetIndexedValue("StatusbarElementCount", typeof(System.Int32));
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementIconId&quot; defines the id of an optional icon from the alarm-control icon list.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		public System.Int32 StatusbarElementIconId
		{
			get
			{
				return (System.Int32)GetIndexedValue("StatusbarElementIconId", typeof(System.Int32));
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementId&quot; defines the element id used for message filtering.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		public System.Int32 StatusbarElementId
		{
			get
			{
				return (System.Int32)GetIndexedValue("StatusbarElementId", typeof(System.Int32));
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementIndex&quot; defines the index of the currently selectet status bar element.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[Range(MinValue = 0, MaxValue = int.MaxValue)]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		public System.Int32 StatusbarElementIndex
		{
			get
			{
				return (System.Int32)GetIndexedValue("StatusbarElementIndex", typeof(System.Int32));
			}
			set
			{
				// Writing the index selects which status bar element the other StatusbarElement*
				// getters read from; change it before reading them, or they still report the
				// previously selected element.
				this.baseHmiObject["StatusbarElementIndex"] = value;
			}
		}
		
		/// <summary>
		/// Property to validate the value which is entered. If validation fails the UI will reject the value by a message box.
		/// </summary>
		/// <param name="currentValue">the current value to validate</param>
		/// <returns>true if the value is valid</returns>
		public bool StatusbarElementIndex_IsValid(int currentValue)
		{
			// The upper bound can never fail for an int, so only negative values are rejected; for
			// example -1 is invalid and 0 or any positive index passes. This mirrors the Range
			// attribute above the property.
			return((((currentValue >= 0)) && (!(currentValue > int.MaxValue))));
		}
	
		/// <summary>
		/// the property &quot;StatusbarElementName&quot; defines the display name of the currently selected status bar element.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		public System.String StatusbarElementName
		{
			get
			{
				// The "as" cast yields null instead of throwing when the stored value is missing
				// or not a string; callers must handle null.
				return this.GetIndexedValue("StatusbarElementName", typeof(System.String)) as System.String;
			}
		}

		/// <summary>
		/// Remove a status bar element from the list of available elements. The property expects the name of the status bar element, set in the property &lt;i&gt;StatusbarElementName&lt;/i&gt;. Use the property &lt;i&gt;StatusbarElementName&lt;/i&gt; to select the element, you want to remove, or select an element at the design-time.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		public System.String StatusbarElementRemove
		{
			get
			{
				// Exposed read-only; the string names the element to remove, which must match a
				// StatusbarElementName of an existing element.
				return this.GetIndexedValue("StatusbarElementRemove", typeof(System.String)) as System.String;
			}
		}

		/// <summary>
		/// Renames a statusbar element from the list of available elements. Use the property &lt;i&gt;StatusbarElementName&lt;/i&gt; to select the element, you want rename, or select an element at the design-time. 
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		public System.String StatusbarElementRename
		{
			get
			{
				// Exposed read-only; the element acted on is the one selected through
				// StatusbarElementName or at design time.
				return this.GetIndexedValue("StatusbarElementRename", typeof(System.String)) as System.String;
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementRepos&quot; defines the position of the currently selected status bar element.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		public System.Int32 StatusbarElementRepos
		{
			get
			{
				return (System.Int32)GetIndexedValue("StatusbarElementRepos", typeof(System.Int32));
			}
		}

		/// <summary>
		/// List of status bar elements which are added onto the status bar.
		/// </summary>
		[Category("UTAH_Statusbar/Elements")]
		[TypeConverter(typeof(ChildCollectionTypeConverter))]
		[IgnoreForScripting]
		[IgnoreReference]
		[Editor(typeof(UIControlStatusbarElementGridEditor), typeof(UITypeEditor))]
		public CoreCollectionWrapper StatusbarElements
		{
			get
			{
				// Returns null if the store holds nothing of this type. The property is hidden
				// from scripting and reference tracking, so only the grid editor edits the element
				// list.
				return this.GetIndexedValue("StatusbarElements", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
			}
			set
			{
				// The whole collection is replaced on the panel object in one assignment; no
				// element-wise merge happens here.
				this.baseHmiObject["StatusbarElements"] = value;
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementText&quot; defines the display text of the currently selected status bar element.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		public System.String StatusbarElementText
		{
			get
			{
				return this.GetIndexedValue("StatusbarElementText", typeof(System.String)) as System.String;
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementTooltipText&quot; defines the tooltip text of the currently selected status bar element.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		public System.String StatusbarElementTooltipText
		{
			get
			{
				return this.GetIndexedValue("StatusbarElementTooltipText", typeof(System.String)) as System.String;
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementUserDefined&quot; defines, if the currently selected status bar element is a user defined status bar element.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		public System.Boolean StatusbarElementUserDefined
		{
			get
			{
				return (System.Boolean)GetIndexedValue("StatusbarElementUserDefined", typeof(System.Boolean));
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementVisible&quot; defines, if the currently selected status bar element is visible to the end user.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		public System.Boolean StatusbarElementVisible
		{
			get
			{
				return (System.Boolean)GetIndexedValue("StatusbarElementVisible", typeof(System.Boolean));
			}
		}

		/// <summary>
		/// the property &quot;StatusbarElementWidth&quot; defines the width of the currently selected status bar element.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/Elements")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		public System.Int32 StatusbarElementWidth
		{
			get
			{
				return (System.Int32)GetIndexedValue("StatusbarElementWidth", typeof(System.Int32));
			}
		}

		/// <summary>
		/// StatusbarFont
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Font), "Tahoma, 16px")]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[FontStyleRange]
		[NoCache(true)]
		[MapProperty("StatusbarFont")]
		[Category("UTAH_TextFormat")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIFontTypeConverter))]
		public System.Drawing.Font StatusbarFont {
			get { 
				// The stored font is passed through GetNearestFont, so the font read back can
				// differ from the one last written.
				return GetNearestFont(this.GetIndexedValue("StatusbarFont", typeof(System.Drawing.Font)) as System.Drawing.Font);
			}
			set { 
				// The value is stored as given; any adjustment to a supported font happens only on
				// read, through GetNearestFont.
				baseHmiObject["StatusbarFont"] = value; 
			}
		}

		/// <summary>
		/// set the font color for the statusbar.
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "0x000000")]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[MapProperty("StatusbarFontColor")]
		[Category("UTAH_TextFormat")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		public System.Drawing.Color StatusbarFontColor
		{
			get
			{
				// The cast unboxes directly, so a missing or non-Color stored value throws instead
				// of yielding a default. The color read back is the nearest supported one, not
				// necessarily the one written.
				return GetNearestColor((System.Drawing.Color)GetIndexedValue("StatusbarFontColor", typeof(System.Drawing.Color)));
			}
			set
			{
				// Stored unadjusted; GetNearestColor is applied only when reading.
				this.baseHmiObject["StatusbarFontColor"] = value;
			}
		}

		/// <summary>
		/// if the property &quot;StatusbarShowTooltips&quot; is set, tooltips are enabled for the statusbar elements
		/// </summary>
		[DefaultValue(typeof(System.Boolean), "True")]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[MapProperty("StatusbarShowTooltips")]
		[Category("UTAH_Statusbar/General")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		public System.Boolean StatusbarShowTooltips
		{
			get
			{
				return (System.Boolean)GetIndexedValue("StatusbarShowTooltips", typeof(System.Boolean));
			}
			set
			{
				this.baseHmiObject["StatusbarShowTooltips"] = value;
			}
		}

		/// <summary>
		/// the property &quot;StatusbarText&quot; sets a text string that is displayed, when the item is selected.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Category("UTAH_Statusbar/General")]
		public System.String StatusbarText
		{
			get
			{
				// Read-only at this level; null when no text is stored.
				return this.GetIndexedValue("StatusbarText", typeof(System.String)) as System.String;
			}
		}

		/// <summary>
		/// the property &quot;StatusbarUseBackColor&quot; toggles the display of the statusbar element background.
		/// </summary>
		[DefaultValue(typeof(System.Boolean), "False")]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[MapProperty("StatusbarUseBackColor")]
		[Category("UTAH_Statusbar/General")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		public System.Boolean StatusbarUseBackColor
		{
			get
			{
				return (System.Boolean)GetIndexedValue("StatusbarUseBackColor", typeof(System.Boolean));
			}
			set
			{
				this.baseHmiObject["StatusbarUseBackColor"] = value;
			}
		}

		/// <summary>
		/// the property &quot;StatusbarVisible&quot; toggles the visibility of the statusbar.
		/// </summary>
		[DefaultValue(typeof(System.Boolean), "True")]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[MapProperty("StatusbarVisible")]
		[Category("UTAH_Statusbar/General")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		public System.Boolean StatusbarVisible
		{
			get
			{
				return (System.Boolean)GetIndexedValue("StatusbarVisible", typeof(System.Boolean));
			}
			set
			{
				this.baseHmiObject["StatusbarVisible"] = value;
			}
		}

		/// <summary>
		/// the property &quot;TabIndex&quot; is a number that represents the TabIndex of the control in context of the numeric tab order within the screen.
		/// </summary>
		[DefaultValue(typeof(int), "1")]
		[PropertyChangedEvent()]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[Browsable(false)]
		[Category("UTAH_General")]
		public System.Int32 TabIndex
		{
			get
			{
				return (System.Int32)GetIndexedValue("TabIndex", typeof(System.Int32));
			}
			set
			{
				// Hidden from the property grid but raises a property-changed event, so changes
				// still propagate to listeners.
				this.baseHmiObject["TabIndex"] = value;
			}
		}

		/// <summary>
		/// the property &quot;TabIndexAlpha&quot; is a number that represents the TabIndex of the control in context of the alphabetical tab order within the screen.
		/// </summary>
		[DefaultValue(typeof(int), "-1")]
		[PropertyChangedEvent()]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]
		public System.Int32 TabIndexAlpha
		{
			get
			{
				return (System.Int32)GetIndexedValue("TabIndexAlpha", typeof(System.Int32));
			}
			set
			{
				// Default -1 differs from TabIndex's default of 1; this value is not bindable to
				// tags (SupportedDynamicTypes.None).
				this.baseHmiObject["TabIndexAlpha"] = value;
			}
		}

		/// <summary>
		/// the property &quot;TableColor&quot; sets the background color of the table.
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[MapProperty("TableColor")]
		[Category("UTAH_Table/Body")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		public System.Drawing.Color TableColor
		{
			get
			{
				// Same rule as StatusbarFontColor: reads are snapped by GetNearestColor, writes
				// are stored as given.
				return GetNearestColor((System.Drawing.Color)GetIndexedValue("TableColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["TableColor"] = value;
			}
		}

		/// <summary>
		/// sets the second background color of the table.
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "0xF0F0F0")]
		[SupportedDynamicTypes(SupportedDynamicTypes.HmiTag | SupportedDynamicTypes.StaticValue)]
		[MapProperty("TableColor2")]
		[Category("UTAH_Table/Body")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		public System.Drawing.Color TableColor2
		{
			get
			{
				// Read snapped to the nearest supported color; the default is 0xF0F0F0, which
				// differs from TableColor's White default.
				return GetNearestColor((System.Drawing.Color)GetIndexedValue("TableColor2", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["TableColor2"] = value;
			}
		}
	}
}
#pragma warning restore 1591
