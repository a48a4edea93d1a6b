using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using IServiceProvider = System.IServiceProvider;
using UserControl = Siemens.Automation.UI.Controls.UserControl;
using UnDoc = Siemens.Automation.CommonServices.Undo;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{

    /// <summary>
    ///  View Starter class.
    /// </summary>
    public class ViewStarterBase : AbstractDlc, IView, IServiceProvider, UnDoc.IUndoDisplayContext
    {
        #region Member variables

        /// <summary>
        ///  memeber variable for core object.
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        /// member variable for view frame.
        /// </summary>
        private IViewFrame m_ViewFrame;

        /// <summary>
        /// Member variable for view user control.
        /// </summary>
        private UserControl m_ViewUserControl;

        #endregion

        /// <summary>
        /// view frame.
        /// </summary>
        public IViewFrame BaseViewFrame
        {
            // This property and ViewFrame share one field, so setting either one changes both.
            get
            {
                return m_ViewFrame;
            }
            set
            {
                m_ViewFrame = value;
            }
        }

        /// <summary>
        /// core object
        /// </summary>
        public ICoreObject BaseCoreObject
        {
            get
            {
                return m_CoreObject;
            }
            set
            {
                m_CoreObject = value;
            }
        }

        /// <summary>
        /// Coretrol user control
        /// </summary>
        public UserControl ViewUserControl
        {
            get
            {
                return m_ViewUserControl;
            }
            set
            {
                m_ViewUserControl = value;
            }
        }

        #region IView Members

        /// <summary>
        /// Can close
        /// </summary>
        /// <returns></returns>
        public virtual bool CanClose()
        {
            return true;
        }

        ///<summary>
        /// Clsoe method disposes the view user control.
        /// </summary>
        public virtual void Close()
        {
            // The control is disposed at most once and the reference is dropped, so a later read
            // of Control creates a new empty control.
            if (m_ViewUserControl != null && !m_ViewUserControl.IsDisposed)
            {
                m_ViewUserControl.Dispose();
                m_ViewUserControl = null;
            }

            if (m_ViewFrame != null)
            {
                m_ViewFrame = null;
            }
        }

        /// <summary>
        /// User control.
        /// </summary>
        public virtual System.Windows.Forms.Control Control
        {
            get
            {
                if (m_ViewUserControl == null)
                {
                    // Created lazily so the host always receives a control, even when a subclass
                    // never assigned one.
                    m_ViewUserControl = new UserControl();
                }
                return m_ViewUserControl;
            }
        }

        /// <summary>
        /// For setting the domain lgoic.
        /// </summary>
        /// <param name="domainLogic"></param>
        public virtual void SetDomainLogic(IViewDomainLogic domainLogic)
        {
  
        }

        /// <summary>
        /// For setting the pay load.
        /// </summary>
        /// <param name="payload"></param>
        public virtual void SetPayload(object payload)
        {
            // A payload that is not an ICoreObject, or is null, leaves the current core object
            // unchanged.
            ICoreObject coreObject = payload as ICoreObject;
            if (coreObject != null)
            {
                m_CoreObject = coreObject;
            }
        }

        /// <summary>
        /// View frame.
        /// </summary>
        public virtual IViewFrame ViewFrame
        {
            get
            {
                return m_ViewFrame;
            }
            set
            {
                m_ViewFrame = value;
            }
        }

        #endregion

        #region IServiceProvider Members

        /// <summary>
        /// Helps to identify the type of the service including Undo/Cancel.
        /// </summary>
        /// <param name="serviceType"></param>
        /// <returns>IUndoDisplayContext</returns>
        public virtual object GetService(System.Type serviceType)
        {
            // Only the undo display context is served, and it is this view itself; every other
            // service type returns null.
            if (serviceType == typeof(UnDoc.IUndoDisplayContext))
            {
                return this;
            }

            return null;
        }
        #endregion
        #region IUndoDisplayContext Members
        /// <summary>
        /// Gets the display name for the Undo Redo and Cancel transactions
        /// </summary>
        public MultiLanguageString DisplayName
        {
            get
            {
                // A new empty name is created on each read, so undo entries from this view carry
                // no display text.
                return new MultiLanguageString(string.Empty);
            }
        }
        #endregion
    }
}
