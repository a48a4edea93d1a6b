using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Automation.ObjectFrame;
using System;
using Siemens.Automation.DomainModel;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
	/// <summary>
	/// Class to retrieve an OnlineDialogExtension for the lifelist.
	/// </summary>
	public class HmiDialogExtension : IOnlineDialogExtension, IDlc
	{
		private HmiLifeListSubstituteBase m_control;
		private IWorkingContext m_workingContext = null;
		private IHmiDownloadUtils m_downloadUtils = null;

		internal IHmiDownloadUtils HmiDownloadUtils
		{
			set { m_downloadUtils = value; }
		}

		/// <summary>
		/// The substitute presented as Control substitute to the user.
		/// </summary>
		protected HmiLifeListSubstituteBase SubstituteControl
		{
			get 
			{
				return m_control;
			}
			set
			{
				// Unhooking the handler before disposing keeps a dead control from raising
				// DialogExtensionChanged.
				HmiLifeListSubstituteBase oldControl = m_control;
				if (oldControl != null)
				{
					oldControl.InputValidationFinishedEvent -= new InputFinished(InputValidationFinishedEventHandler);
					oldControl.Dispose();
					oldControl = null;
				}
				m_control = value;
				if (m_control != null)
				{
					m_control.InputValidationFinishedEvent += new InputFinished(InputValidationFinishedEventHandler);
				}
			}
		}

		/// <summary>
		/// The working context of this component.
		/// </summary>
		protected IWorkingContext WorkingContext
		{
			get { return m_workingContext; }
		}

		/// <summary>
		/// Constructur of the class.
		/// </summary>
		public HmiDialogExtension()
		{
			m_downloadUtils = new HmiDownloadUtils();
		}

		/// <summary>
		/// Event to trigger change of the online dialog extension.
		/// </summary>
		public event EventHandler<EventArgs> DialogExtensionChanged;

		/// <summary>
		/// Disposes the instance of <see cref="UserControl"/>.
		/// </summary>
		public virtual void DisposeDialogExtension()
		{
			// The control is taken before the setter clears it, because the setter also disposes
			// the old control.
			UserControl controlToDispose = SubstituteControl;

			SubstituteControl = null;
			// Clearing the event drops all subscribers so they are not kept alive by this
			// extension.
			DialogExtensionChanged = null;

			if (controlToDispose != null)
			{
				// This is a second Dispose on a control the setter has already disposed.
				controlToDispose.Dispose();
			}
		}

		/// <summary>
		/// Called to get a generic online dialog extension.
		/// </summary>
		/// <param name="property">The <see cref="OnlineDialogExtensionProperties"/>.</param>
		/// <param name="payloadArguments">Current used object context.</param>
		/// <returns>A object which is used... (<seealso cref="OnlineDialogExtensionProperties"/>).</returns>
		public object GetGenericDialogExtensionProperty(OnlineDialogExtensionProperties property, object[] payloadArguments)
		{
			object result = null;
			ICoreObject lifeListTargetObject = null;
			ICoreObject offlineTargetObject = null;

			switch (property)
			{
				case OnlineDialogExtensionProperties.CustomPropertyEditorControlExtension:
					// Both arguments are read but never used, and the result stays null.
					if (payloadArguments != null && payloadArguments.Length > 1)
					{
						lifeListTargetObject = payloadArguments[0] as ICoreObject;
						offlineTargetObject = payloadArguments[1] as ICoreObject;
					}
					result = null;
					break;
				case OnlineDialogExtensionProperties.CustomLifelistControlSubstitute:
					// With fewer than two payload arguments no substitute is built and null is
					// returned.
					if (payloadArguments != null && payloadArguments.Length > 1)
					{
						lifeListTargetObject = payloadArguments[0] as ICoreObject;
						offlineTargetObject = payloadArguments[1] as ICoreObject;
						result = GetCustomLifelistControlSubstitute(lifeListTargetObject, offlineTargetObject); 
					}
					break;
				case OnlineDialogExtensionProperties.VersionCheckCustomizing:
				case OnlineDialogExtensionProperties.LifelistTableColumnVisibility:
				case OnlineDialogExtensionProperties.DeviceManagerIntegration:
					result = null;
					break;
			}
			return result;
		}

		/// <summary>
		/// Called when the extension is created to allow the extension to setup a subscription to global events of the control.
		/// </summary>
		/// <param name="controlToDialogInteractionObject">References 
		/// <see cref="IOnlineDialogExtensionControlToDialogInteraction"/>  interface. Must not be null</param>
		public void SetupControlToDialogInteraction(
		IOnlineDialogExtensionControlToDialogInteraction controlToDialogInteractionObject
		)
		{
			// nothing to do here
		}

		bool IDlc.Attach(IWorkingContext workingContext)
		{
			m_workingContext = workingContext;
			return true;
		}
		
		PreDetachResults IDlc.CanUnload
		{
			// Zero is returned as the PreDetachResults value.
			get { return 0; }
		}
		
		string IDlc.ClassName
		{
			get { return GetType().FullName; }
		}
		
		IDlc IDlc.Clone(IWorkingContext workingContext)
		{
			// Returning null means this component is never cloned into another working context.
			return null;
		}
		
		void IDlc.Detach()
		{
			m_workingContext = null;
		}
		
		void IDlc.PostAttach()
		{
		}
		
		void IDlc.PreDetach()
		{
		}
		
		IWorkingContext IDlc.WorkingContext
		{
			get { return m_workingContext; }
		}

		/// <summary>
		/// Wrapper on the SubstituteInputValidationFinishedEvent of the HmiLifeListSubstituteBase.
		/// </summary>
		private void InputValidationFinishedEventHandler()
		{
			// Copying to a local keeps the check and the call on the same delegate if a subscriber
			// detaches in between.
			EventHandler<System.EventArgs> handler = DialogExtensionChanged;

			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		/// <summary>
		/// Helper to get or create a substitute control for lifelist.
		/// </summary>
		/// <param name="boardConfigurationData">Data object.</param>
		/// <param name="offlineTarget">OfflineTarget object.</param>
		/// <returns>UserControl for lifelist or null.</returns>
		private UserControl GetCustomLifelistControlSubstitute(ICoreObject boardConfigurationData, ICoreObject offlineTarget)
		{
			if (boardConfigurationData == null)
			{
				throw new System.ArgumentNullException("boardConfigurationData");
			}

			IReleaseManagementService releaseManagementService = m_downloadUtils.GetReleaseManagementService();
			// No substitute is offered when the release management service is missing or the
			// offline target's products are not installed.
			if (releaseManagementService == null || !releaseManagementService.AreProductsInstalled(new ICoreObject[] { offlineTarget }))
			{
				return null;
			}

			// The control is rebuilt only when the board changes or none exists, so repeated calls
			// for the same board reuse it.
			if (CurrentBoardConfigurationDataId != boardConfigurationData.Id || SubstituteControl == null)
			{
				// The id is stored before the identification check, so a board without
				// identification keeps the old control until it is gone.
				CurrentBoardConfigurationDataId = boardConfigurationData.Id;
				IOamIdentification identification = boardConfigurationData.GetAttributeSet(typeof(IOamIdentification)) as IOamIdentification;
				if (identification != null)
				{
						switch (identification.OamName)
						{
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration":
								SubstituteControl = new EthernetBootLifeListControlSubstitute(offlineTarget, m_downloadUtils);
								break;
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration":
								SubstituteControl = new EthernetLifeListControlSubstitute(offlineTarget, m_downloadUtils);
								break;
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration":
								SubstituteControl = new FileLifeListControlSubstitute(offlineTarget, m_downloadUtils);
								break;
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration":
								SubstituteControl = new HttpLifeListControlSubstitute(offlineTarget, m_downloadUtils);
								break;
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration":
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration":
								SubstituteControl = new ComLifeListControlSubstitute(offlineTarget, m_downloadUtils);
								break;
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration":
							case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration":
								SubstituteControl = new UsbLifeListControlSubstitute();
								break;
							// An unknown OAM name clears the control, which disposes the previous
							// one.
							default:
								SubstituteControl = null;
								break;
						}
				}
			}

			return SubstituteControl;
		}

		private ObjectId CurrentBoardConfigurationDataId { get; set; }
	}
}
