using System;
using System.Resources;

namespace Siemens.Welrator.Hmi.Transfer
{
    using Siemens.Automation.UI.Controls;

    /// <summary>
    /// Describes a http use ssl parameter of a transfer over http.
    /// </summary>
    public class HttpUseSSLParameter : TransferParameter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the HttpUseSSLParameter class.
        /// </summary>
        /// <param name="value">The initial value.</param>
        /// <param name="resourceManager">The resource manager.</param>
        public HttpUseSSLParameter(bool value, ResourceManager resourceManager) : base(value, resourceManager)
        {
            var httpUseSSLParameterCheckBox = new CheckBox();
            // The label comes from resources; the Name property stays empty for this parameter.
            httpUseSSLParameterCheckBox.Text = ResourceManager.GetString("PackNGo_TransferParameterName_HttpUseSSL");
            // Subscribed before Checked is set, so setting the initial value also reaches
            // InternalValue when it differs from the default false.
            httpUseSSLParameterCheckBox.CheckedChanged += retVal_CheckedChanged;
            httpUseSSLParameterCheckBox.Checked = value;

            Control = httpUseSSLParameterCheckBox;

            // A checkbox can hold no invalid input, so the parameter is valid from the start.
            IsTransferParameterValid = true;
        }
        #endregion

        #region Eventhandler
        private void retVal_CheckedChanged(object sender, EventArgs e)
        {
            var ssl = sender as CheckBox;
            if (ssl == null)
            {
                // Raised for any sender that is not a CheckBox, although the message mentions a
                // TextBox.
                throw new ArgumentException("The argument may be only of type TextBox.", "sender");
            }

            InternalValue = ssl.Checked;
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
                // Empty name, unlike the other parameters, which return a localized name.
                return string.Empty;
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
                return "UseSSL";
            }
        }
        /// <summary>
        /// Gets the saved values as string for the parameter.
        /// </summary>
        public override string Value
        {
            get
            {
                // Lower-case text, e.g. True becomes "true".
                return InternalValue.ToString().ToLowerInvariant();
            }
        }
        #endregion
    }
}
