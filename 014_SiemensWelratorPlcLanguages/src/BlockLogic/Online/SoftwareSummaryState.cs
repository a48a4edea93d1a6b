namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;
    using System.Collections.Generic;

    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.DomainModel;
    using Siemens.Welrator.PlcLanguages.Online;

    /// <summary>
    /// Class to calculate the summary state among a list of all child any object's compare states. Events are registered
    /// for each child's compare state property and for changes in the list of all child any object's compare states. When
    /// calculating the summary state, the compare state explanation values of all child any object's are considered.
    /// </summary>
    /// <remarks>
    /// Calculation and event handling are not thread-safe. If they are executed in the UI thread (as the style check does) it can
    /// not be ensured that the value of a property of an any object won't change between checking for a new compare state and
    /// getting the compare state explanation value for the corresponding child any object. This would lead to overwriting the current
    /// correct compare state explanation value with the wrong compare state explanation value.
    /// </remarks>
    internal class SoftwareSummaryState : ISoftwareSummaryState
    {
        #region Member

        /// <summary>
        /// The key is the child's compare state adapter and the value is its last read state. The
        /// cache is only filled while SummaryStateChanged has subscribers.
        /// </summary>
        private readonly PEDictionary<IPropertyAdapter, PropertyCompareStateInfo> m_PropertyAdapterValueCache =
            new PEDictionary<IPropertyAdapter, PropertyCompareStateInfo>();

        private OnlineCompareState m_OnlineSummaryState;

        private CompareStateExplanation m_CompareStateReason = CompareStateExplanation.None;

        private bool m_IsReadFinished;

        private readonly ISummaryStateAdaptersProvider m_SummaryStateAdapterProvider;

        private EventHandler m_SummaryStateChanged;

        #endregion Member

        #region Properties

        /// <summary>
        /// Without subscribers the cache is empty and no child events are watched, so the state is
        /// worked out fresh from the adapters on every read.
        /// </summary>
        public PropertyCompareStateInfo CompareStateInfo
        {
            get
            {
                if (this.m_SummaryStateChanged == null)
                {
                    this.CalculateCurrentSummaryState(this.m_SummaryStateAdapterProvider.GetChildPropertyAdapters());
                }

                // The three fields are read as they stand after the last calculation. The
                // explanation is the one from the last child that had a non-None explanation.
                return new PropertyCompareStateInfo(this.m_OnlineSummaryState, this.m_IsReadFinished, this.m_CompareStateReason);
            }
        }

        #endregion

        #region Constructor

        public SoftwareSummaryState(ISummaryStateAdaptersProvider summaryStateAdapterProvider)
        {
            if (summaryStateAdapterProvider == null)
            {
                throw new ArgumentNullException(nameof(summaryStateAdapterProvider));
            }

            this.m_SummaryStateAdapterProvider = summaryStateAdapterProvider;
        }

        #endregion

        #region ISoftwareSummaryState

        /// <summary>
        /// Event that will be fired when the summary state changes.
        /// </summary>
        event EventHandler ISoftwareSummaryState.SummaryStateChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }

                // The first subscriber hooks the child collection and every child adapter, then
                // fills the summary fields.
                bool registrationsAreEmpty = this.m_SummaryStateChanged == null;
                this.m_SummaryStateChanged += value;
                if (registrationsAreEmpty)
                {
                    this.RegisterEvents();
                }
            }

            remove
            {
                if (value == null)
                {
                    return;
                }

                bool removeMustCheckForEmpty = this.m_SummaryStateChanged != null;
                this.m_SummaryStateChanged -= value;
                // When the last subscriber leaves, every child handler is unhooked and the cache
                // is emptied.
                if (removeMustCheckForEmpty && this.m_SummaryStateChanged == null)
                {
                    this.UnregisterEvents();
                }
            }
        }

        #endregion ISoftwareSummaryState

        #region Public methods

        public void CalculateCurrentSummaryState()
        {
            // Starts from NotApplicable with no explanation. A folder with no children therefore
            // stays NotApplicable.
            this.m_OnlineSummaryState = OnlineCompareState.NotApplicable;
            this.m_CompareStateReason = CompareStateExplanation.None;

            foreach (KeyValuePair<IPropertyAdapter, PropertyCompareStateInfo> pair in this.m_PropertyAdapterValueCache)
            {
                this.CalculateAndSetPropertyCompareStateInfo(pair.Value);

                // Changed cannot be overruled, so the loop stops early. Children after this one
                // add nothing to the explanation or to m_IsReadFinished.
                if (this.m_OnlineSummaryState == OnlineCompareState.Changed)
                {
                    return;
                }
            }
        }

        private void CalculateCurrentSummaryState(IEnumerable<IPropertyAdapter> propertyAdapterValueCache)
        {
            this.m_OnlineSummaryState = OnlineCompareState.NotApplicable;
            this.m_CompareStateReason = CompareStateExplanation.None;

            foreach (IPropertyAdapter adapter in propertyAdapterValueCache)
            {
                // Null adapters and adapters for other properties of a child are ignored.
                if (adapter == null
                    || (adapter.PropertyName != "Siemens.Automation.DomainModel.IOnlineObjectData.CompareState"
                        && adapter.PropertyName != "OnlineOwnCompareState"))
                {
                    continue;
                }

                this.CalculateAndSetPropertyCompareStateInfo(adapter.PropertyValue);

                if (this.m_OnlineSummaryState == OnlineCompareState.Changed)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Calculates the property compare state of an property value and sets the summary state.
        /// </summary>
        /// <param name="propertyValue">The value to calculate the property compare state from.</param>
        internal void CalculateAndSetPropertyCompareStateInfo(object propertyValue)
        {
            // m_IsReadFinished takes the value of the latest child only, so it is not combined
            // over all children.
            PropertyCompareStateInfo compareStateInfo = CompareStateInfoFromPropertyValue(propertyValue);
            OnlineCompareState currentPropertyState = compareStateInfo.CompareState;

            this.SetExplanationState(compareStateInfo.StateExplanation);
            this.m_IsReadFinished = compareStateInfo.StateValid;

            // Changed overwrites every other state, Unknown overwrites Equal, Equal only overwrites
            // NotApplicable, and NotApplicable never overwrites the current summary state.
            switch (currentPropertyState)
            {
                // Example: children Equal, Unknown, Equal give Unknown, because a later Equal does
                // not override Unknown.
                case OnlineCompareState.Equal:
                    if (this.m_OnlineSummaryState == OnlineCompareState.Unknown)
                    {
                        break;
                    }

                    this.m_OnlineSummaryState = OnlineCompareState.Equal;
                    break;
                case OnlineCompareState.Changed:
                    this.m_OnlineSummaryState = OnlineCompareState.Changed;
                    break;
                case OnlineCompareState.NotApplicable:
                    break;
                // Any state that is not Equal, Changed or NotApplicable counts as Unknown.
                default:
                    this.m_OnlineSummaryState = OnlineCompareState.Unknown;
                    break;
            }
        }

        #endregion Public methods

        #region Private methods

        private void RegisterEvents()
        {
            this.m_SummaryStateAdapterProvider.ChildCollectionChanged += this.OnChildCollectionChanged;
            this.RegisterToChildEvents();

            // Calculating right after registering gives the new subscriber a current state without
            // waiting for a child event.
            this.CalculateCurrentSummaryState();
        }

        private void RegisterToChildEvents()
        {
            foreach (IPropertyAdapter childPropertyAdapter in this.m_SummaryStateAdapterProvider.GetChildPropertyAdapters())
            {
                this.AddAdapterToDictionary(childPropertyAdapter);
            }
        }

        private void UnregisterEvents()
        {
            this.m_SummaryStateAdapterProvider.ChildCollectionChanged -= this.OnChildCollectionChanged;
            this.UnregisterFromChildEvents();
        }

        private void UnregisterFromChildEvents()
        {
            foreach (IPropertyAdapter adapter in this.m_PropertyAdapterValueCache.Keys)
            {
                adapter.PropertyChanged -= this.OnPropertyAdapterChanged;
            }

            this.m_PropertyAdapterValueCache.Clear();
        }

        /// <summary>
        /// Checks if the given adapter has the compare state as value
        /// and registers the value changed event if no event is registered yet.
        /// </summary>
        /// <param name="adapter">
        /// Given adapter to check if it is a "correct" adapter.
        /// </param>
        private void AddAdapterToDictionary(IPropertyAdapter adapter)
        {
            if (adapter == null)
            {
                return;
            }

            // Adapters for other properties of a child are ignored.
            if (adapter.PropertyName != "Siemens.Automation.DomainModel.IOnlineObjectData.CompareState"
                && (adapter.PropertyName != "OnlineOwnCompareState"))
            {
                // Only watch summaryState or compareState properties.
                return;
            }

            if (adapter.PropertyType != typeof(PropertyCompareStateInfo)
                && adapter.PropertyType != typeof(OnlineCompareState))
            {
                // A watched property with any other type breaks the cast in
                // CompareStateInfoFromPropertyValue, so it fails here at registration instead.
                throw new NotImplementedException("Unknown property type for given property adapter");
            }

            // Duplicates are skipped so the handler is hooked only once per adapter.
            if (this.m_PropertyAdapterValueCache.ContainsKey(adapter))
            {
                return;
            }

            this.m_PropertyAdapterValueCache.Add(adapter, CompareStateInfoFromPropertyValue(adapter.PropertyValue));
            adapter.PropertyChanged += this.OnPropertyAdapterChanged;
        }

        /// <summary>
        /// Contains legacy handling!
        /// </summary>
        private static PropertyCompareStateInfo CompareStateInfoFromPropertyValue(object propertyValue)
        {
            // An old style plain OnlineCompareState counts as valid, with no explanation.
            if (propertyValue is OnlineCompareState legacyCompareState)
            {
                return new PropertyCompareStateInfo(legacyCompareState, true, CompareStateExplanation.None);
            }

            // A value of any other type makes this cast throw.
            return (PropertyCompareStateInfo)propertyValue;
        }

        /// <summary>
        /// Sets the explanation state to the new state if the new state is not empty.
        /// </summary>
        /// <param name="currentPropertyStateExplanation">new state.</param>
        private void SetExplanationState(CompareStateExplanation currentPropertyStateExplanation)
        {
            if (currentPropertyStateExplanation != CompareStateExplanation.None)
            {
                this.m_CompareStateReason = currentPropertyStateExplanation;
            }
        }

        #region Event Handling

        private void OnPropertyAdapterChanged(object sender, EventArgs args)
        {
            if (!(sender is IPropertyAdapter adapter))
            {
                return;
            }

            PropertyCompareStateInfo currentStateInfo = CompareStateInfoFromPropertyValue(adapter.PropertyValue);
            // The old summary is captured before the cache is updated.
            var oldStateInfo = new PropertyCompareStateInfo(this.m_OnlineSummaryState, this.m_IsReadFinished, this.m_CompareStateReason);

            this.m_PropertyAdapterValueCache[adapter] = currentStateInfo;

            // The child's new state is compared with the whole summary, so it is not compared with
            // that child's previous state. For example, a child reading Equal while the summary is
            // Equal with the same flags skips the recalculation.
            if (oldStateInfo.AreEqual(currentStateInfo))
            {
                // No new state ==> no recalculation needed.
                return;
            }

            // A changed child determines the summary state directly; every other state needs a recalculation.
            OnlineCompareState propertyCompareState = currentStateInfo.CompareState;
            this.m_IsReadFinished = currentStateInfo.StateValid;
            this.SetExplanationState(currentStateInfo.StateExplanation);

            if (propertyCompareState == OnlineCompareState.Changed)
            {
                this.m_OnlineSummaryState = OnlineCompareState.Changed;
            }
            else
            {
                // A full recalculation resets the fields, then recomputes them from the cache,
                // which already holds this child's new value.
                this.CalculateCurrentSummaryState();
            }

            var newState = new PropertyCompareStateInfo(this.m_OnlineSummaryState, this.m_IsReadFinished, this.m_CompareStateReason);

            if (oldStateInfo.AreEqual(newState))
            {
                // Summary state did not change ==> no event needed.
                return;
            }

            this.FireSummaryStateChangedEvent(sender, args);
        }

        private void OnChildCollectionChanged(object sender, EventArgs args)
        {
            // All children are hooked again from scratch, so removed children lose their handlers
            // and new ones gain them.
            this.UnregisterFromChildEvents();
            this.RegisterToChildEvents();

            OnlineCompareState oldSummaryState = this.m_OnlineSummaryState;

            // When a new element was added, recalculate the value
            this.CalculateCurrentSummaryState();

            // Only a change in the compare state fires the event; a change in only the explanation
            // or read flag does not.
            if (oldSummaryState == this.m_OnlineSummaryState)
            {
                return;
            }

            this.FireSummaryStateChangedEvent(sender, args);
        }

        private void FireSummaryStateChangedEvent(object sender, EventArgs args)
        {
            this.m_SummaryStateChanged?.Invoke(sender, args);
        }

        #endregion Event Handling

        #endregion Private methods
    }
}
