// Stand-in for the host's delayed events of a function list: the host records the changes made to the list and, when
// the record ends, raises DelayedRebuildEvent once if the list's functions changed and DelayedRedrawEvent once if anything else did.
using System;

namespace Siemens.Welrator.Hmi.Utah.Scripting
{
    public partial class HmiFunctionList
    {
        private bool m_RebuildPending, m_RedrawPending;

        public override object this[string propertyName]
        {
            get { return base[propertyName]; }
            set
            {
                base[propertyName] = value;
                if (propertyName == "FunctionListString" || propertyName == "NumberOfFunctionListEntries") m_RebuildPending = true;
                else m_RedrawPending = true;
            }
        }

        /// <summary>Ends the host's change record: raises the delayed events that the recorded changes call for.</summary>
        public void EndRecord()
        {
            bool rebuild = m_RebuildPending, redraw = m_RedrawPending;
            m_RebuildPending = m_RedrawPending = false;
            if (rebuild && DelayedRebuildEvent != null) DelayedRebuildEvent(this, EventArgs.Empty);
            if (redraw && DelayedRedrawEvent != null) DelayedRedrawEvent(this, EventArgs.Empty);
        }
    }
}
