/*
 * Exposes the screen item's Width to the property grid and scripts, stored in the underlying HMI
 * object and clamped to 0–5000 when read back. It also declares activate/deactivate script events
 * and a static list of navigation buttons.
 */
#pragma warning disable 428  // Unsichtbares Steuerelement
namespace Siemens.Welrator.Hmi.Utah.Device
{
	using System;
	using System.ComponentModel;
	using Siemens.Welrator.Hmi.Utah.Common.Base;
	using Siemens.Welrator.Hmi.Utah.OCX;
	using Siemens.Welrator.Hmi.Utah.Drawing;
	using Siemens.Welrator.Hmi.Utah.Common.Base.SharedTypes;
	using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
	using Siemens.Welrator.Hmi.Utah.Common.UI;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using EXP= Siemens.Welrator.Hmi.Utah.Common.Export;
	using Siemens.Welrator.Hmi.Utah.GraphX.Controls.Common.SharedTypes;
	using Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.Designers;

	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		[System.ComponentModel.Browsable(true)]  // basic flag does not really indicates visibility in system! Objects are always created
		[System.ComponentModel.DefaultValue(typeof(int), "480" )]	
		[System.ComponentModel.Category("UTAH_Layout")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		/// <summary>
		/// Width of the object
		/// </summary>
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[RangeAttribute(MinValue = 0, MaxValue = 5000)]
		public int Width
		{
			get 
			{
				// Reads the stored "Width" as an int and clamps it, so a stored 6000 reads as 5000
				// and -3 reads as 0.
				return Width_GetNearestLimit((int)GetIndexedValue("Width", typeof(int)));
			}
			set 
			{
				// The value is stored unclamped, so an out-of-range width stays in the object and
				// is corrected only by the getter.
				baseHmiObject[ "Width" ] = value;
			}
		}
		
		public bool Width_IsValid(Int32 currentValue)
		{
			// Both bounds are inclusive and match the RangeAttribute limits.
			return currentValue >= 0 && currentValue <= 5000;
		}
		
		private int Width_GetNearestLimit(int currentValue)
        {
			if(currentValue < 0)
            {
				return 0;
			}
			if(currentValue > 5000)
            {
				return 5000;
			}
			return currentValue;
		}
		
		[ScriptEvent((int)GeneralScriptEvents.OnActivate)]
		public event EventHandler Activate { add {} remove {} }
		
		[ScriptEvent((int)GeneralScriptEvents.OnDeactivate)]
		public event EventHandler Deactivate { add {} remove {} }

		private static bool IsNotRegistered = true; 
		
		/// <summary>
		/// Holds Up, Right, Down, Left and Enter, in that order.
		/// </summary>
		private static int[] s_NavigationButtons = { (int)DefaultButtons.Up, (int)DefaultButtons.Right, (int)DefaultButtons.Down, (int)DefaultButtons.Left, (int)DefaultButtons.Enter };

	}
}
#pragma warning restore 428
