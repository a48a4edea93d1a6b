using System;
using System.Resources;
using System.Text.RegularExpressions;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Describes a http address parameter of a transfer over http.
    /// </summary>
    public class HttpAddressParameter : TransferParameter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the HttpAddressParameter class.
        /// </summary>
        /// <param name="value">The initial value.</param>
        /// <param name="resourceManager">The resource manager for retrieving translated error messages.</param>
        public HttpAddressParameter(string value, ResourceManager resourceManager) : base(value, resourceManager)
        {
            var httpAddressParameterTextBox = new TextBox();
            // Subscribed before Text is set, so the initial value is checked at once and the valid
            // state is set without user input.
            httpAddressParameterTextBox.TextChanged += retVal_TextChanged;
            httpAddressParameterTextBox.Text = value;

            Control = httpAddressParameterTextBox;
        }
        #endregion

        #region Eventhandler
        private void retVal_TextChanged(object sender, EventArgs e)
        {
            var adr = sender as TextBox;
            if (adr == null)
            {
                throw new ArgumentException("The argument may be only of type TextBox.", "sender");
            }

            if (Regex.IsMatch(adr.Text, @"^[\da-z\.\-\\_]+$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
            {
                SetControlValidState(adr);
            }
            else
            {
                SetControlInvalidState(adr, "PackNGo_TransferParameterName_HttpAddress_AllowedValuesTip");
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
                return ResourceManager.GetString("PackNGo_TransferParameterName_HttpAddress");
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
                // Written under this ID when the RLD is created; renaming it changes what the
                // transfer reads.
                return "TargetURL";
            }
        }
        #endregion
    }
}
