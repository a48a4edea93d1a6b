using System;
using System.Windows.Forms;

using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Wraps HmiMacAddressInputControl control with exposed EnterPressedEvent.
    /// </summary>
    public class HmiMacAddressInputControl : MacAddressInput
    {
        /// <summary>
        /// Fires if enter key pressed in this combo box.
        /// Catches Enter key by overriding the ProcessCmdKey method.
        /// </summary>
        public event EventHandler EnterPressed;

        /// <summary>
        /// overridden method to catch if return key pressed.
        /// Then fires event.
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="keyData">Keys</param>
        /// <returns>True if Return key pressed, otherwise return base method's result</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is consumed only when a handler is attached; with no subscriber the key goes
            // on to the base class, so default buttons still react.
            if (keyData == Keys.Return)
            {
                var handler = EnterPressed;
                if (handler != null)
                {
                    handler(this, new EventArgs());
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
