namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Resources;
    using System.Text.RegularExpressions;
    using Siemens.Automation.UI.Controls;

    /// <summary>
    /// HTTP parameter class that represents the HTTP user name target parameter.
    /// </summary>
    public class HttpUserNameParameter : TransferParameter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpUserNameParameter"/> class.
        /// </summary>
        /// <param name="value">The input value.</param>
        /// <param name="resourceManager">The resource manager.</param>
        public HttpUserNameParameter(string value, ResourceManager resourceManager)
            : base( value, resourceManager)
        {
            // The handler is attached before Text is assigned, so the initial value is validated
            // at once. A null or empty initial value fails the pattern and starts out invalid.
            TextBox retVal = new TextBox();
            retVal.TextChanged += new EventHandler(retVal_TextChanged);
            retVal.Text = value;
            this.Control = retVal;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the TextChanged event of the retVal object.
        /// </summary>
        /// <param name="sender">The retVal object.</param>
        /// <param name="e">Event arguments.</param>
        private void retVal_TextChanged(object sender, EventArgs e)
        {
            TextBox textBoxSender = sender as TextBox;
            if (textBoxSender == null)
            {
                throw new ArgumentException("The argument may be only of type TextBox.", "sender");
            }
            // The pattern allows one or more letters, digits, dots, hyphens or underscores,
            // ignoring case. For example, "op_1.admin" passes, while "op 1" or an empty string
            // fails.
            if (Regex.IsMatch(textBoxSender.Text, @"^[\da-z\.\-_]+$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
            {
                SetControlValidState(textBoxSender);
            }
            else
            {
                SetControlInvalidState(textBoxSender, "PackNGo_TransferParameterName_HttpUserName_AllowedValuesTip");
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the parameter name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("PackNGo_TransferParameterName_HttpUserName");
            }
        }

        /// <summary>
        /// Gets the id of the transfer parameter.
        /// </summary>
        /// <value>
        /// The transfer parameter ID.
        /// </value>
        public override string TransferParameterID
        {
            get
            {
                // This is a fixed identifier, separate from the localized Name.
                return "LoginName";
            }
        }

        #endregion

    }
}
