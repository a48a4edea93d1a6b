using System;
using System.Collections.Generic;
using System.Resources;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Utah;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Describes a baud rate parameter of a transfer over serial line.
    /// </summary>
    public class BaudRateParameter : TransferParameter
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the BaudRateParameter class.
        /// </summary>
        /// <param name="device">The device for which the best baud rate should be determined.</param>
        /// <param name="resourceManager">The resource manager.</param>
        public BaudRateParameter(IHmiDevice device, ResourceManager resourceManager) : base(DownloadUtils.GetBestBaudRateFromDevice(device), resourceManager)
        {
            // Runs only after the base call, which has already passed the device to
            // GetBestBaudRateFromDevice.
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }

            var baudRateParameterComboBox = new ComboBox();
            var baudRates = DownloadUtils.GetBaudRates(device.CoreObject);
            // Items are boxed so SelectedItem can match the int returned by MapBaudRateToInt
            // below.
            baudRateParameterComboBox.Items.AddRange(baudRates.ConvertAll(i => (object)i).ToArray());
            baudRateParameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Subscribed before SelectedItem is set, so the initial selection replaces
            // InternalValue with the list item.
            baudRateParameterComboBox.SelectedValueChanged += retVal_SelectedValueChanged;

            // If the mapped best rate is not in the list, nothing is selected and InternalValue
            // keeps the value from the base constructor.
            baudRateParameterComboBox.SelectedItem = DownloadUtils.MapBaudRateToInt(DownloadUtils.GetBestBaudRateFromDevice(device));
            Control = baudRateParameterComboBox;

            // A drop-down list allows only listed rates, so the parameter is always valid.
            IsTransferParameterValid = true;
        }
        #endregion

        #region Eventhandler
        private void retVal_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores events raised while Control is not yet assigned, including the initial
            // selection made in the constructor.
            if (sender != Control)
            {
                return;
            }

            var combobox = sender as ComboBox;
            if (combobox != null)
            {
                InternalValue = combobox.SelectedItem;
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
                return ResourceManager.GetString("PackNGo_TransferParameterName_BaudRate");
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
                return "BaudRate";
            }
        }

        /// <summary>
        /// Gets the saved values as string for the parameter.
        /// </summary>
        public override string Value
        {
            get
            {
                // A uint or int is written as is; any other value must be a SerialBaudRateEnum, or the
                // cast throws.
                if (this.InternalValue is uint || this.InternalValue is int)
                {
                    return this.InternalValue.ToString();
                }
                else
                {
                    return DownloadUtils.MapBaudRate((SerialBaudRateEnum)this.InternalValue);
                }
            }
        }
        #endregion
    }
}
