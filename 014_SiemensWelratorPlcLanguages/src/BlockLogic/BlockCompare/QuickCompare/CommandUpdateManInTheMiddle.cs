/*
 * Wraps a callback and forwards only the Enabled state. A caller hands this object to code that
 * sets command UI properties, and each Enabled assignment is stored and passed to the callback at
 * once. Checked, Icon, RadioChecked, Text and Visible are kept only on this object. Disposing
 * releases any Icon that was assigned in the meantime.
 */
using System;
using System.Drawing;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    internal sealed class CommandUpdateManInTheMiddle : ICommandUIUpdate, IDisposable
    {
        #region fields

        private readonly Action<bool> m_EnabledForwardFunc;
        private bool m_Enabled;

        #endregion

        #region public methods
        public CommandUpdateManInTheMiddle(Action<bool> enabledForwardFunc)
        {
            m_EnabledForwardFunc = enabledForwardFunc;
        }
        #endregion

        #region ICommandUIUpdate Members

        bool ICommandUIUpdate.Checked { get; set; }

        bool ICommandUIUpdate.Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                // The callback runs on every set, even when the value is unchanged; a null
                // callback just keeps the value local.
                m_EnabledForwardFunc?.Invoke(value);
            }
        }

        Icon ICommandUIUpdate.Icon { get; set; }

        bool ICommandUIUpdate.RadioChecked { get; set; }

        MultiLanguageString ICommandUIUpdate.Text { get; set; }

        bool ICommandUIUpdate.Visible { get; set; }

        #endregion

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            Icon icon = ((ICommandUIUpdate)this).Icon;
            ((ICommandUIUpdate)this).Icon = null;
            icon?.Dispose();
        }

        #endregion
    }
}
