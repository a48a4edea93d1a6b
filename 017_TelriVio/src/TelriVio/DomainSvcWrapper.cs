using System;

namespace TelriVio
{
	/// <summary>
	/// C++-Wrapper for ELSAVEL DomainSvc.
	/// This Wrapper allows managed C# access to the DomainSvc functionality of ELSAVEL Solutionline. 
	/// </summary>
	public partial class DomainSvcWrapper : IDisposable
    {
        #region Private Members

        #region Attributes
        /// <summary>
        /// Native SlCap handle owned by this wrapper; it is released through the dispose path and
        /// must not be used after Dispose.
        /// </summary>
        private unsafe SlCap* m_pSlCap;
        #endregion

        #region Methods
		/// <summary>
		/// Method for releasing managed and unmanaged objects and memory.
		/// </summary>
		/// <param name="disposing">true for releasing managed and unmanaged objects, false for releasing only unmanaged objects.</param>
		protected virtual void Dispose(bool disposing)
		{
			// The disposing flag is true only from the public Dispose and false from a finalizer,
			// where other managed objects may already be collected.
			if (disposing)
			{
				// Release managed resources here...
				DisposeManagedResources();
				// Native resources are released through DisposeAllResources.
				DisposeAllResources();
			}
			else
			{
				// The finalizer path goes only through DisposeAllResources, so anything native
				// must be released there as well.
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
