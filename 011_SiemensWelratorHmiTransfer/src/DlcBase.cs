using Siemens.Automation.Basics;
using System;

namespace Siemens.Welrator.Hmi.Transfer
{
	/// <summary>
	/// Base class for PG Dlcs.
	/// </summary>
	public class DlcBase : IDlc
	{
		/// <summary>
		/// Null before Attach and after Detach.
		/// </summary>
		private IWorkingContext m_workingContext;

		/// <summary>
		/// Gets the working context.
		/// </summary>
		/// <value>The working context.</value>
		public IWorkingContext WorkingContext
		{
			get
			{
				return this.m_workingContext;
			}
		}

		/// <summary>
		/// The method will be called after attach ( after Attach()/SetAttributingManager() )
		/// The Dlc could load all own or sub Dlcs in this functions
		/// </summary>
		public virtual void PostAttach()
		{
		}

		/// <summary>
		/// Attach the Dlc to a IWorkingContext, IWorkingContext can be a Attribute or an Element.
		/// Necessary! The implementation of the method must first be executed during PostAttach();
		/// </summary>
		/// <param name="workingContext">user primitives of the IWorkingContext</param>
		/// <returns>If the method returns true, the Dlc was successfully attached</returns>
		public virtual bool Attach(IWorkingContext workingContext)
		{
			// Overrides should call this base so WorkingContext is set; the base never refuses an
			// attach and always returns true.
			this.m_workingContext = workingContext;
			return true;
		}

		/// <summary>
		/// Creates a new Dlc.
		/// Necessary! The implementation of the method must same class as the original
		/// Dlc. The duplicated Dlc is not attached.
		/// </summary>
		/// <param name="workingContext">The working context</param>
		/// <returns>
		/// The method must return a new intitialized object with desired class
		/// </returns>
		public virtual IDlc Clone(IWorkingContext workingContext)
		{
			// The base class gives no copy, so a Dlc that can be duplicated has to override this.
			return null;
		}

		/// <summary>
		/// Property that is called to query whether the Dlc can be detached and unloaded.
		/// It is all users duty, to check whether it is still in use. If it is in use, the
		/// function must return nok!
		/// </summary>
		public virtual PreDetachResults CanUnload
		{
			get
			{
				// The base always permits unloading; a Dlc still in use has to override this.
				return PreDetachResults.Detach;
			}
		}

		/// <summary>
		/// This method is called to indicate the upcoming detach of the Dlc. The Dlc should
		/// set all resources free that are bound to its IWorkingContext.
		/// </summary>
		public virtual void PreDetach()
		{
		}

		/// <summary>
		/// This method is called to detach the Dlc from its working context.
		/// Do not use IWorkingContext of the Dlc after Detach() ist called!
		/// </summary>
		public virtual void Detach()
		{
			// Clearing the reference keeps a detached Dlc from holding on to its context;
			// WorkingContext reads null from here on.
			this.m_workingContext = null;
		}

		/// <summary>
		/// The dlc class name
		/// </summary>
		public string ClassName
		{
			get
			{
				// GetType() gives the runtime type, so each derived Dlc reports its own
				// namespace-qualified name.
				return GetType().FullName;
			}
		}
	}
}
