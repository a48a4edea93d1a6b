using System;
using Siemens.Automation.UI.Controls;

using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainModel;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Base class for life list survey.
    /// </summary>
    public abstract class HmiLifeListSubstituteBase : UserControl, IOnlineDialogCustomUserControl
    {
        /// <summary>
        /// online dialog interaction
        /// </summary>
        private IOnlineDialogCustomUserControlInteraction m_onlineDialogInteractionService = null;

        /// <summary>
        /// true during the custom control is initializing
        /// </summary>
        private bool m_initializing = true;

        /// <summary>
        /// Implementer can call this mthe method to validate their default editing behavior.
        /// </summary>
        /// <returns>TRUE if an Ethernet node is selected, and the data from the widgets are correct.</returns>
        protected abstract bool ValidateData();

        /// <summary>
        /// Implementer can return their custom data with this property.
        /// </summary>
        protected abstract object CustomInputData { get; }

        /// <summary>
        /// Implementer can fire this event if the input finished.
        /// </summary>
        internal event InputFinished InputValidationFinishedEvent;

        /// <summary>
        /// Set up dialog interaction object
        /// </summary>
        /// <param name="dialogInteractionObject">Dialog interaction map object.</param>
        public void SetupCustomControlToDialogInteraction(IOnlineDialogCustomUserControlInteraction dialogInteractionObject)
        {
            m_onlineDialogInteractionService = dialogInteractionObject;
        }

        /// <summary>
        /// Called at an appropriate time during the action execution. Values for parameters and the return type depend on the action variable value
        /// </summary>
        /// <param name="action">Determines the action for execution.</param>
        /// <param name="payloadArguments">Action payload</param>
        /// <returns>Action processing result. Actual result value is action dependent.</returns>
        public object ExecuteAction(OnlineDialogCustomUserControlActions action, object[] payloadArguments)
        {
            // Stays null for every action; callers get no result from this control.
            object returnValue = null;

            switch (action)
            {
                case OnlineDialogCustomUserControlActions.ConnectionEstablished:
                    {
                        // The connection result is submitted only when the payload has more than
                        // two entries; a shorter or null payload is ignored silently.
                        if ((null != payloadArguments) && (payloadArguments.Length > 2))
                        {
                            this.SubmitConnectionResult();
                        }
                        break;
                    }
                case OnlineDialogCustomUserControlActions.LifeListContextChanged:
                    {
                        if (null != payloadArguments && 0 < payloadArguments.Length)
                        {
                            // Only the first life list context that carries a board configuration
                            // plus a subnet, address or connection point ends initialization;
                            // later context changes are ignored.
                            if (m_initializing)
                            {
                                TargetConnectionInfo args = payloadArguments[0] as TargetConnectionInfo;
                                if (null != args)
                                {
                                    if (null != args.BoardConfiguration)
                                    {
                                        if ((null != args.AssignedSubnet) || (null != args.Address) || (null != args.ConnectionPoint))
                                        {
                                            // Cleared before the call so that a nested context
                                            // change raised while input is finishing cannot finish
                                            // it a second time.
                                            m_initializing = false;
                                            this.CallInputFinishedForNonEthernetConnections(args);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
            }

            return returnValue;
        }

        /// <summary>
        /// Dispose all objects
        /// </summary>
        /// <param name="disposing">true if dispose object</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_onlineDialogInteractionService = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Implementer can call this method if the editing is finished.
        /// </summary>
        protected void InputFinished()
        {
            // Nothing happens until SetupCustomControlToDialogInteraction has supplied the
            // interaction service, and again after Dispose has cleared it.
            if (null != m_onlineDialogInteractionService)
            {
                if (ValidateData())
                {
                    // Existing nodes are cleared first so the dialog holds only the node built
                    // from the current input.
                    m_onlineDialogInteractionService.ClearAllNodes();
                    m_onlineDialogInteractionService.StartCreationOfNewNode(CustomInputData);
                }
            }
        }

        /// <summary>
        /// default event handler for child controls
        /// </summary>
        /// <param name="sender">Eventsender</param>
        /// <param name="args">Event arguments</param>
        protected virtual void OnChildControlContentFinished(object sender, EventArgs args)
        {
            this.InputFinished();
        }

        /// <summary>
        /// Finishes the connection by firing <see cref="InputValidationFinishedEvent"/>.
        /// </summary>
        private void SubmitConnectionResult()
        {
            FireInputValidationFinished();
        }

        /// <summary>
        /// Fires <see cref="InputValidationFinishedEvent"/> event if exists.
        /// </summary>
        private void FireInputValidationFinished()
        {
            // Copied to a local so a handler removed on another thread between the null check and
            // the call cannot cause a null reference.
            var handler = InputValidationFinishedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Call InputFinished for non Ethernet connections. (e.g. MPI, DP)
        /// Otherwise the dialog and the custom control are ringing forever.
        /// </summary>
        /// <param name="info">TargetConnectionInfo which are received via ExecuteAction.</param>
        private void CallInputFinishedForNonEthernetConnections(TargetConnectionInfo info)
        {
            var oamIdentification = info.BoardConfiguration.GetAttributeSet(typeof(IOamIdentification)) as IOamIdentification;
            if (null != oamIdentification)
            {
                // Any identification other than the Ethernet configuration finishes input at once;
                // the Ethernet control waits for user input instead. Without an identification
                // nothing happens.
                if (oamIdentification.OamName != "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration")
                {
                    this.InputFinished();
                }
            }
        }
    }
}
