using System;

namespace TelriVio
{
	/// <summary>
	/// C++-Wrapper for ELSAVEL PiSvc.
	/// This Wrapper allows managed C# access to the PiSvc functionality of ELSAVEL Solutionline. 
	/// </summary>
	public partial class PiSvcWrapper : IDisposable
    {
        #region Private Members

        #region Attributes
        /// <summary>
        /// Native handle owned by this wrapper and released through Dispose; do not use it after
        /// disposal.
        /// </summary>
        private unsafe SlCap* m_pSlCap;
        /// <summary>
        /// Server
        /// </summary>
        private string m_server;
        #endregion

        #region Methods
		/// <summary>
		/// Method for releasing managed and unmanaged objects and memory.
		/// </summary>
		/// <param name="disposing">true for releasing managed and unmanaged objects, false for releasing only unmanaged objects.</param>
		protected virtual void Dispose(bool disposing)
		{
			// The disposing flag separates a deterministic Dispose call from finalization, where
			// referenced managed objects may already have been collected.
			if (disposing)
			{
				// Release managed resources here...
				DisposeManagedResources();
				// Native resources are released through DisposeAllResources.
				DisposeAllResources();
			}
			else
			{
				// Finalization releases everything through this single path, so native handles
				// must be freed here too.
				DisposeAllResources();
			}
		}
		#endregion
        #endregion

        #region Public Members

        #region Methods
		/// <summary>
		/// Method for releasing all managed and unmanaged objects and memory,
		/// must be called from the user to release these resources deterministic.
		/// </summary>
		public void Dispose()
		{
			// Dispose managed and unmanaged resources
			Dispose(true);
			// Take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}
		#endregion

        #endregion
    }
}
