using System;
using System.Resources;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Describes a station address parameter of a transfer over serial line.
    /// </summary>
    public class StationAdressParameter : TransferParameter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the StationAdressParameter class.
        /// </summary>
        /// <param name="value">The initial value.</param>
        /// <param name="resourceManager">The resource manager for retrieving translated error messages.</param>
        public StationAdressParameter(string value, ResourceManager resourceManager) : base(value, resourceManager)
        {
            var stationAddressParameterTextBox = new TextBox();
            // Subscribed before Text is set, so the initial value is checked at once.
            stationAddressParameterTextBox.TextChanged += retVal_ValueChanged;
            stationAddressParameterTextBox.Text = value;

            Control = stationAddressParameterTextBox;
        }
        #endregion

        #region eventhandler
        private void retVal_ValueChanged(object sender, EventArgs e)
        {
            // A sender that is not a TextBox gives null here, and the access to Text below then
            // throws.
            var txtBox = sender as TextBox;

            int retVal = 0;
            // Only whole numbers from 0 to 126 are valid, e.g. "126" passes but "127", "-1" or ""
            // fail.
            if (int.TryParse(txtBox.Text, out retVal) && (retVal >= 0) && (retVal <= 126))
            {
                SetControlValidState(txtBox);
            }
            else
            {
                SetControlInvalidState(txtBox, "PackNGo_TransferParameterName_StationAdress_Values");
            }
        }

        #endregion eventhandler

        #region TransferParameter Members

        /// <summary>
        /// Gets the external name of the parameter in the transfer;
        /// used during transfer with rt_cmd.
        /// </summary>
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("PackNGo_TransferParameterName_StationAdress");
            }
        }

        /// <summary>
        /// Gets the internal identifier of the parameter in the transfer;
        /// used during RLD creation.
        /// </summary>
        public override string TransferParameterID
        {
            get
            {
                return "StationAddress";
            }
        }
        #endregion
    }
}
