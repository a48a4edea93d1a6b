/*
 * Writes a value to the adapter without a command, so no undo step is recorded, then raises
 * PropertyChanged.
 */
using System;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>The write of the adapter that bypasses the command processor (no undo step).</summary>
    internal partial class StringPropertyAdapter
    {
        public virtual void SetValueWithoutCommand(object value)
        {
            // A read-only adapter throws before the value changes or the event fires.
            if (this.ReadOnly)
            {
                throw new InvalidOperationException("This is a readonly PA!");
            }
            this.PropertyValue = value;
            // Copied to a local so that an unsubscribe between the check and the call can't leave
            // a null delegate.
            EventHandler<PropertyAdapterUpdateEventArgs> handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }
    }
}
