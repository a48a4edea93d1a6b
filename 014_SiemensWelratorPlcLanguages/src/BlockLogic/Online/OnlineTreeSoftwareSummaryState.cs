/*
 * Reports one browsable object's online compare state as a software summary state. When the first
 * handler subscribes through ISummaryState, a property adapter is created on the browsable and its
 * PropertyChanged is forwarded to subscribers. When the last handler is removed, the adapter is
 * dropped. GetSummaryState reads the adapter's PropertyCompareStateInfo on each call and maps it
 * to a main state and an overlay. Without a subscriber it reports Unknown.
 */
using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    class OnlineTreeSoftwareSummaryState : ISummaryState
    {
        private readonly IBrowsable m_Browsable;

        private SummaryState m_SummaryState;

        /// <summary>
        /// Set only while at least one handler is subscribed through the interface event, and null
        /// otherwise, which makes GetSummaryState report Unknown.
        /// </summary>
        private IPropertyAdapter m_HostedAdapter;

        /// <summary>
        /// initialize the change notification
        /// </summary>
        public event EventHandler<EventArgs> SummaryStateChanged;

        public OnlineTreeSoftwareSummaryState(SummaryStateType summaryStateType, IBrowsable browsable)
        {
            if (browsable == null)
            {
                throw new ArgumentNullException("browsable");
            }

            m_Browsable = browsable;
            SummaryStateType = summaryStateType;
        }

        public SummaryState GetSummaryState()
        {
            // Reset first so that each early return below reports Unknown rather than the previous
            // result; the overlay is left unchanged on those paths.
            m_SummaryState.MainState = MainState.Unknown;
            if (m_HostedAdapter == null)
            {
                return m_SummaryState;
            }

            if (m_HostedAdapter.PropertyType != typeof(PropertyCompareStateInfo))
            {
                return m_SummaryState;
            }

            MainState mainState;
            PropertyCompareStateInfo propertyCompareStateInfo = (PropertyCompareStateInfo)m_HostedAdapter.PropertyValue;
            // The overlay is Advice only when the Advice flag is set in the explanation bit mask,
            // and InvalidOverlay otherwise; SetSummaryState also forces InvalidOverlay for
            // Unknown.
            OverlayState overlayState = ((propertyCompareStateInfo.StateExplanation & CompareStateExplanation.Advice) == CompareStateExplanation.Advice) ? OverlayState.Advice : OverlayState.InvalidOverlay;
            switch (propertyCompareStateInfo.CompareState)
            {
                case OnlineCompareState.Differ:
                    mainState = MainState.OnlineDiffer;
                    break;
                case OnlineCompareState.NA:
                    mainState = MainState.Unknown;
                    break;
                case OnlineCompareState.Matching:
                    // A match counts as consistent only when the state is valid: Matching with
                    // StateValid false yields Unknown with InvalidOverlay.
                    mainState = (propertyCompareStateInfo.StateValid ? MainState.OnlineConsistent : MainState.Unknown);
                    break;
                default:
                    // Any compare state other than Differ, NA or Matching is reported as Partial.
                    mainState = MainState.Partial;
                    break;
            }

            SetSummaryState(mainState, overlayState);
            return m_SummaryState;
        }

        public SummaryStateType SummaryStateType { get; }

        /// <summary>
        /// Notifies subscribers of result changes
        /// </summary>
        event EventHandler<EventArgs> ISummaryState.SummaryStateChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }
                // Checked before adding so that the adapter is created only for the first handler.
                // Handlers added directly to the public event bypass this accessor and create no
                // adapter.
                bool isFirstObserver = SummaryStateChanged == null;
                SummaryStateChanged += value;
                if (isFirstObserver)
                {
                    m_HostedAdapter = new PropertyAdapterSummaryState(m_Browsable);
                    m_HostedAdapter.PropertyChanged += OnPropertyAdapterSummaryStateChanged;
                }
            }
            remove
            {
                if (value == null)
                {
                    return;
                }
                SummaryStateChanged -= value;
                // Once the last handler is gone, the adapter is unhooked and released, so
                // GetSummaryState falls back to Unknown.
                if (SummaryStateChanged == null && m_HostedAdapter != null)
                {
                    m_HostedAdapter.PropertyChanged -= OnPropertyAdapterSummaryStateChanged;
                    m_HostedAdapter = null;
                }
            }
        }

        private void SetSummaryState(MainState mainState, OverlayState overlayState)
        {
            if (mainState == MainState.Unknown)
            {
                m_SummaryState.MainState = mainState;
                m_SummaryState.OverlayState = OverlayState.InvalidOverlay;
                return;
            }
            m_SummaryState.MainState = mainState;
            m_SummaryState.OverlayState = overlayState;
        }

        private void OnPropertyAdapterSummaryStateChanged(object sender, EventArgs args)
        {
            if (SummaryStateChanged != null)
            {
                SummaryStateChanged(sender, args);
            }
        }
    }
}
