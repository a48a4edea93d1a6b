using System;
using System.Resources;
using Siemens.Automation.OnlineHelp;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Describes an IP address parameter of an S7 protocol transfer over ethernet.
    /// </summary>
    public class S7EthernetAdressParameter : TransferParameter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the S7EthernetAdressParameter class.
        /// </summary>
        /// <param name="value">The initial value.</param>
        /// <param name="resourceManager">The resource manager.</param>
        public S7EthernetAdressParameter(object value, ResourceManager resourceManager) : base(value, resourceManager)
        {
            // Checked after the base constructor has already received the value, so a null
            // argument fails only here.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // Valid from the start because the IPAddress control gives no other validity check
            // here.
            IsTransferParameterValid = true;

            var s7EthernetAdressParameterIpAddress = new IPAddress();
            // Subscribed before Text is set, so the initial text is stored in InternalValue as the
            // control shows it.
            s7EthernetAdressParameterIpAddress.TextChanged += retVal_TextChanged;
            s7EthernetAdressParameterIpAddress.Text = value.ToString();

            Control = s7EthernetAdressParameterIpAddress;
        }
        #endregion

        #region Eventhandler
        private void retVal_TextChanged(object sender, EventArgs e)
        {
            IPAddress ip = sender as IPAddress;
            if (ip == null)
            {
                throw new ArgumentException("The argument may only be of type IPAddress", "sender");
            }

            InternalValue = ip.Text;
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
                return ResourceManager.GetString("PackNGo_TransferParameterName_S7Ethernet");
            }
        }

        /// <summary>
        /// Gets the internal identifier of the parameter in the transfer;
        /// used during RLD creation.
        /// </summary>
        public override string TransferParameterID
        {
            get { return "IPaddress"; }
        }
        #endregion
    }
}
