using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// A base command target
    /// </summary>
    public class CommandTargetBase : AbstractDlc, ICommandTarget
    {
        /// <summary>
        /// Maps each edited object to its open frame. An entry is removed when its frame raises
        /// Closed (see View_Closed).
        /// </summary>
        private IDictionary<ICoreObject, IViewFrame> m_ViewFrameInstances;
        private IProjectManager m_ProjectManager;
        #region Consumer Connection
        IPropertyAdapter m_ConsumerConnAdap;        
        IDictionary<IPropertyAdapter, IViewFrame> m_ConsumerConnViews;
        #endregion
        #region public methods

        #region ICommandTarget methods

        /// <summary>
        /// Generates a macro string from a command.
        /// </summary>
        /// <param name="command"> The command is a specific instance that is assigned to a command descriptor. It contains information such as the command ID and the parameters. It has already been asked if this target is responsible and is fully capable of generating and returning a macro string. </param>
        /// <returns> Returns a string. </returns>
        public virtual string CreateMacro( ICommand command )
        {
            if( command == null )
            {
                throw new ArgumentNullException( "command" );
            }

            // Null means no macro is produced for the command.
            return null;
        }

        /// <summary>
        /// The Execute method is invoked when the command is to be executed. No matter where the command was invoked from.
        /// </summary>
        /// <param name="command"> A command instance that contains all the necessary information to execute its functionality, such as the command ID, the parameters and the arguments. The code assigned to the command must check if it is responsible for this command (IsResponsible method) and proceed after evaluating the command's content. </param>
        /// <returns> Returns an enum-value that indicates whether the command has been executed successfully or not. </returns>
        public virtual CommandResult Execute( ICommand command )
        {
            if( command == null )
            {
                throw new ArgumentNullException( "command" );
            }

            // The default reports success without doing anything.
            return new CommandResult( CommandReturnCodes.Success );
        }

        /// <summary>
        /// With this method you can return descriptions that fit to the command. The descriptions have been concretized by the command target. Normally this will be derived from the command descriptor.
        /// 
        /// During this method you assign the properties localized descriptions that have been gathered from the parameter, command or method according to the rules described in the remarks section.
        /// </summary>
        /// <param name="command"> An instance of a command that contains all the necessary information. </param>
        /// <param name="simpleDescription"> An abstract simple description of the command, maybe null. </param>
        /// <param name="detailedDescription"> An abstract detailed description of the command, maybe null. </param>
        /// <param name="tooltipText"> An abstract tool tip of the command. This parameter is maybe null. </param>
        /// This method does not have a return value.
        public virtual void GetDescription( ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText )
        {
            if( command == null )
            {
                throw new ArgumentNullException( "command" );
            }

            // All three descriptions are null unless a derived class supplies them.
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }

        /// <summary>
        /// With this method you have to retrieve information from the command to find out which resources will be affected by this command.
        /// </summary>
        /// <param name="command"> An instance of a command thats contains all necessary information. </param>
        /// <returns> Return a bit-mask that represents the UndoBehavior (Undoable, Unclosable, ...). </returns>
        public virtual TargetUndoBehavior GetUndoBehavior( ICommand command )
        {
            if( command == null )
            {
                throw new ArgumentNullException( "command" );
            }

            // By default every command is treated as undoable.
            return TargetUndoBehavior.Undoable;
        }

        /// <summary>
        /// Every command target is asked if the command instance contains the functionality from this command target to execute. Please add logic to the method so that if it is responsible it returns true. If the command target is not responsible it should return false.
        /// 
        /// NOTE: The collection of command targets is queried for the first command target, that is fully responsible and returns true
        /// </summary>
        /// <param name="command"> The command instance contains all the necessary information to execute its functionality. The code must check if the assigned command target should handle the command. </param>
        /// <returns> Returns true if the command instance, assigned to command parameter, contains the necessary functionality to execute and it is supported by the command target. If the command target is not responsible for this command it must return false. </returns>
        public virtual bool IsResponsible( ICommand command )
        {
            if( command == null )
            {
                throw new ArgumentNullException( "command" );
            }

            // Unless this is overridden, the target claims every non-null command. Because the
            // first responsible target wins, it will take commands meant for targets queried after
            // it.
            return true;
        }

        /// <summary>
        /// Updates any UI that is displayed.  
        /// </summary>
        /// <param name="command"> An instance of a command that contains all necessary information. </param>
        /// <param name="updateUI"> The ICommandUIUpdate instace is provided from the following scenarios: - ICommandDescriptor.UpdateUI(command): The UpdateUI method has explicitly been called from the command descriptor. - Menu command with CommandDescriptor: The command is linked to a menu and must be updated every time the menu pops up. - Toolbar button with CommandDescriptor: The command is linked to a toolbar button and must be updated every time the level, the button is in, gains focus. - CommandTarget.UpdateCommandUI(command): The CommandTarget.UpdateCommandUI method has explicitly been called. </param>
        /// <returns> True if the command is handled by the command target. False otherwise. </returns>
        public virtual bool UpdateCommandUI( ICommand command, ICommandUIUpdate updateUI )
        {
            if( command == null )
            {
                throw new ArgumentNullException( "command" );
            }

            if( updateUI == null )
            {
                throw new ArgumentNullException( "updateUI" );
            }

            // By default the menu entry or button is always enabled and reported as handled.
            updateUI.Enabled = true;

            return true;
        }

        #endregion ICommandTarget methods

        /// <summary>
        /// Do the initialization of the object
        /// </summary>
        /// <param name="workingContext">working context</param>
        /// <returns>true if no exception</returns>
        public override bool Attach(IWorkingContext workingContext)
        {
            this.DlcWorkingContext = workingContext;

            // The maps are created here, so they stay null until Attach runs. The close handlers
            // check for null so they can run safely before then. Calling Attach again replaces the
            // maps and drops any frames being tracked.
            this.m_ViewFrameInstances = new Dictionary<ICoreObject, IViewFrame>(1);

            #region Consumer Connection
            this.m_ConsumerConnViews = new Dictionary<IPropertyAdapter, IViewFrame>(1);
            #endregion

            // Attach always reports success.
            return true;
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Load/Create new view instance
        /// </summary>
        /// <param name="command">EditorCommand/SettingsCommand</param>
        /// <param name="commandResult">Command result</param>
        /// <param name="viewId">View Id</param>
        /// <param name="errorMsg">Error message if any exception occurs</param>
        protected void LoadConnectionView(ICommand command, ref CommandResult commandResult, string viewId, string errorMsg)
        {
            ICoreObject coreObject = CommandHelper.GetSingleCommandObject<ICoreObject>(command);

            if (coreObject == null)
            {
                // The message is formatted with a fixed en-US culture, so its text does not depend
                // on the user's locale.
                throw new AutomationException(
                    string.Format(CultureInfo.CreateSpecificCulture("en-US"), "Command '{0}' must contain a command object of type '{1}'.", command.CommandID, typeof(ICoreObject)));
            }

            IViewFrame viewFrame = null;
            // Without an EditorFrameGroup argument no view is shown, no exception is thrown and
            // commandResult is left as the caller passed it.
            IEditorFrameGroup editorFrameGroup = command.Arguments["EditorFrameGroup"] as IEditorFrameGroup;

            if (editorFrameGroup != null)
            {
                // Get the View
                viewFrame = (IViewFrame)editorFrameGroup.Show(viewId, coreObject);

                // A null result from Show means the viewId is not defined for this object, and
                // this is raised as an error instead of being ignored.
                if (viewFrame == null)
                {
                    throw new AutomationException(
                        string.Format(CultureInfo.CreateSpecificCulture("en-US"), "Failed trying to open the {0}: View 'ViewId={1}' could not be found. Check meta definition for the editor.", errorMsg, viewId));
                }

                // Track the opened frame so it can be closed later and removed when it closes.
                if (this.m_ViewFrameInstances != null)
                {
                    IViewFrame trackedFrame;
                    if (!this.m_ViewFrameInstances.TryGetValue(coreObject, out trackedFrame) || !ReferenceEquals(trackedFrame, viewFrame))
                    {
                        this.m_ViewFrameInstances[coreObject] = viewFrame;
                        viewFrame.Closed += this.View_Closed;
                    }
                }
            }
        }

        /// <summary>
        /// This closes parent frame of settings view after removing from MRU list
        /// </summary>
        /// <param name="settingsFrame">Settings frame</param>
        protected void CloseSettingsParentFrame( IViewFrame settingsFrame )
        {
            if( settingsFrame == null )
            {
                throw new ArgumentNullException( "settingsFrame" );
            }

            // This walks up at most three parent levels and closes the highest frame reached. For
            // example, with settings -> A -> B -> C -> D it closes C; with settings -> A it closes
            // A; with no parent nothing is closed.
            IFrame activeFrame = null;

            if( settingsFrame != null && settingsFrame.ParentFrame != null )
            {
                activeFrame = settingsFrame.ParentFrame;
                if( activeFrame.ParentFrame != null )
                {
                    activeFrame = activeFrame.ParentFrame;
                    if( activeFrame.ParentFrame != null )
                    {
                        activeFrame = activeFrame.ParentFrame;
                    }
                }
            }

            // A frame already marked closed is skipped, so it is not closed a second time.
            if( activeFrame != null && !activeFrame.IsClosed )
            {
                activeFrame.Close();
            }
        }
    
        #endregion

        private void CloseEditor(bool isSettings)
        {
            if (this.m_ViewFrameInstances != null && this.m_ViewFrameInstances.Keys.Count > 0)
            {
                // The keys are copied first because closing a frame can fire View_Closed, which
                // removes that key from m_ViewFrameInstances while this loop is still running.
                ICoreObject[] arrCoreObj = this.m_ViewFrameInstances.Keys.ToArray<ICoreObject>();
                foreach (ICoreObject coreObject in arrCoreObj)
                {
                    this.CloseEditor(coreObject, isSettings);
                }
            }
        }

        private void CloseEditor(object sender, bool isSettings)
        {
            ICoreObject coreObject = sender as ICoreObject;

            // Only a sender that is an ICoreObject key of the map is acted on. Anything else, or
            // any call before Attach has created the map, is ignored.
            if (coreObject != null && this.m_ViewFrameInstances != null && this.m_ViewFrameInstances.Keys.Contains<ICoreObject>(coreObject))
            {
                IViewFrame frame = this.m_ViewFrameInstances[coreObject];

                // For settings views the ancestor frame is closed instead of the view itself.
                if (isSettings)
                {
                    this.CloseSettingsParentFrame(frame);
                    return;
                }

                frame.Close();
            }
        }

        /// <summary>
        /// When the project closes, the ancestor frames of every tracked settings view are closed.
        /// </summary>
        private void SettingsProjectManager_Closed(object sender, EventArgs e)
        {
            this.CloseEditor(true);
        }

        /// <summary>
        /// When the project closes, every tracked editor view is closed directly.
        /// </summary>
        private void ConfigProjectManager_Closed(object sender, EventArgs e)
        {
            this.CloseEditor(false);
        }

        private void ConfigCommandTarget_ObjectDeletedEvent(object sender, EventArgs e)
        {
            this.CloseEditor(sender, false);
        }

        private void SettingsCommandTarget_ObjectDeletedEvent(object sender, EventArgs e)
        {
            this.CloseEditor(sender, true);
        }

        private void SettingsConsumerConnCommandTarget_ObjectDeletedEvent(object sender, EventArgs e)
        {
            this.CloseEditor(sender, true);
        }

        private void View_Closed(object sender, EventArgs e)
        {
            IViewFrame frame = sender as IViewFrame;

            if (frame != null && this.m_ViewFrameInstances != null)
            {
                // The handler detaches itself so the closed frame no longer calls back into this
                // target.
                frame.Closed -= this.View_Closed;

                // The loop stops right after Remove because changing the dictionary invalidates
                // this enumerator, and a further MoveNext would throw InvalidOperationException.
                // At most one entry is removed per closed frame.
                IEnumerator<KeyValuePair<ICoreObject, IViewFrame>> enumerator = this.m_ViewFrameInstances.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.Equals(frame))
                    {
                        this.m_ViewFrameInstances.Remove(enumerator.Current.Key);
                        break;
                    }
                }
            }
        }

        protected IProjectManager BaseProjectManager
        {
            get
            {
                return this.m_ProjectManager;
            }
            set
            {
                this.m_ProjectManager = value;
            }
        }

        #region Consumer Connection

        /// <summary>
        /// This map is shared with derived classes. The handlers in this class only read entries
        /// and remove them.
        /// </summary>
        protected IDictionary<ICoreObject, IViewFrame> ViewFrameInstances
        {
            get
            {
                return this.m_ViewFrameInstances;
            }
            set
            {
                this.m_ViewFrameInstances = value;
            }
        }

        private void ConsumerConnAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            IPropertyAdapter propertyAdapter = sender as IPropertyAdapter;

            if (propertyAdapter != null &&
                 propertyAdapter != null &&
                 this.m_ConsumerConnViews != null &&
                 this.m_ConsumerConnViews.Keys.Contains<IPropertyAdapter>(propertyAdapter))
            {
                IViewFrame frame = this.m_ConsumerConnViews[propertyAdapter];
            }
        }

        #endregion
    }
}
