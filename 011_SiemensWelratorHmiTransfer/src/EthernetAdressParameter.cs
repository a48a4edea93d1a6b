using System;
using System.Resources;
using System.Text.RegularExpressions;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Describes an internet adress parameter of a transfer over ethernet.
    /// </summary>
    public class EthernetAdressParameter : TransferParameter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the EthernetAdressParameter class.
        /// </summary>
        /// <param name="value">The initial value.</param>
        /// <param name="resourceManager">The resource manager for retrieving translated error messages.</param>
        public EthernetAdressParameter(object value, ResourceManager resourceManager) : base(value, resourceManager)
        {
            var ipAddressParameterTextBox = new TextBox();
            // Subscribed before Text is set, so the initial value is checked at once.
            ipAddressParameterTextBox.TextChanged += retVal_TextChanged;
            // Filled from the Value property instead of the raw constructor argument, so the box
            // shows the saved text form.
            ipAddressParameterTextBox.Text = Value;

            Control = ipAddressParameterTextBox;
        }
        #endregion

        #region Eventhandler
        private void retVal_TextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (txtBox == null)
            {
                throw new ArgumentException("The argument may be only of type TextBox.", "sender");
            }

            if (Regex.IsMatch(txtBox.Text, @"^[\da-z\.\-_]+$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
            {
                SetControlValidState(txtBox);
            }
            else
            {
                SetControlInvalidState(txtBox, "PackNGo_TransferParameterName_Ethernet_AllowedValuesTip");
            }
        }
        #endregion

        #region TransferParameter Members

        /// <summary>
        /// Gets the external name of the parameter in the transfer;
        /// used during transfer with rt_cmd.
        /// </summary>
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("PackNGo_TransferParameterName_Ethernet");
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
                // The RLD reads the PC name or IP address under this ID.
                return "PcNameOrIPaddress";
            }
        }
        #endregion
    }
}
