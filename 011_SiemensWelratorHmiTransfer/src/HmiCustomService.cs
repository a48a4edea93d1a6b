/*
 * Plugs into the host as a DLC: it keeps its working context from Attach until Detach. It also
 * acts as a service provider that hands out the three OAM custom extension providers.
 */
using System;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Transfer
{
	public class HmiCustomService : IDlc, IServiceProvider
	{
		#region IDlc Members
		private IWorkingContext m_workingContext;
		bool IDlc.Attach(IWorkingContext workingContext)
		{
			m_workingContext = workingContext;
			return true;
		}

		/// <summary>
		/// Never blocks unloading.
		/// </summary>
		PreDetachResults IDlc.CanUnload
		{
			get
			{
				return PreDetachResults.Success;
			}
		}

		string IDlc.ClassName
		{
			get
			{
				return this.GetType().FullName;
			}
		}

		/// <summary>
		/// Cloning is not supported; null is returned for any working context.
		/// </summary>
		IDlc IDlc.Clone(IWorkingContext workingContext)
		{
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


        #endregion

		/// <summary>
		/// The service provider to provide custom accesspath's implementation.
		/// </summary>
		/// <param name="serviceType"></param>
		/// <returns></returns>
		public object GetService(Type serviceType)
		{
            // A new provider instance is created on every request; any other service type yields
            // null.
            if (serviceType == typeof(Siemens.Automation.OnlineAccess.OnlineInterface.Custom.IOamConfigurationExtensionProvider))
			{
				return new Siemens.Welrator.Hmi.Transfer.OamCustom.ConfigurationExtensionProvider();
			}
			if (serviceType == typeof(Siemens.Automation.OnlineAccess.OnlineInterface.Custom.IOamBoardExtensionProvider))
			{
				return new Siemens.Welrator.Hmi.Transfer.OamCustom.BoardExtensionProvider();
			}
			if (serviceType == typeof(Siemens.Automation.OnlineAccess.OnlineInterface.Custom.IOamConnectionExtensionProvider))
			{
				return new Siemens.Welrator.Hmi.Transfer.OamCustom.ConnectionExtensionProvider();
			}
			return null;
		}
	}
}
