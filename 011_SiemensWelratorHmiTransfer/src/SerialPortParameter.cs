using System;
using System.Resources;
using System.Text.RegularExpressions;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Describes a serial port parameter of a transfer over serial line.
    /// </summary>
    public class SerialPortParameter : TransferParameter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the SerialPortParameter class.
        /// </summary>
        /// <param name="value">The initial value.</param>
        /// <param name="resourceManager">The resource manager for retrieving translated error messages.</param>
        public SerialPortParameter(string value, ResourceManager resourceManager) : base(value, resourceManager)
        {
            var serialPortParameterTextBox = new TextBox();
            // Subscribed before Text is set, so the initial value is checked at once.
            serialPortParameterTextBox.TextChanged += OnTextChanged;
            serialPortParameterTextBox.Text = value;

            Control = serialPortParameterTextBox;
        }
        #endregion

        #region Eventhandler
        private void OnTextChanged(object sender, EventArgs args)
        {
            var txtBox = sender as TextBox;
            if (txtBox == null)
            {
                throw new ArgumentException("The argument may be only of type TextBox.", "sender");
            }

            // Must start with a letter and then hold only letters or digits, e.g. "COM1" passes,
            // while "1COM", "COM 1" or an empty text fails.
            if (Regex.IsMatch(txtBox.Text, "^[a-z][\\da-z]*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
            {
                SetControlValidState(txtBox);
            }
            else
            {
                SetControlInvalidState(txtBox, "PackNGo_TransferParameterName_SerialPort_AllowedValuesTip");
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
                return ResourceManager.GetString("PackNGo_TransferParameterName_SerialPort");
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
                return "ComPort";
            }
        }
        #endregion
    }
}
