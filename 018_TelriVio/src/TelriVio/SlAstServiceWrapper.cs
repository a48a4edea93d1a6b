using System;

namespace TelriVio
{
    #region public class SlAstServiceWrapper

    /// <summary>
    /// C# wrapper for the ELSAVEL Solution Line AST service. Not serializable.
    /// </summary>
    /// <version> $Revision$ </version>
    public partial class SlAstServiceWrapper : IDisposable
    {
        #region private data
        // DA-API AST service interface
        private unsafe I_AstOASessionService* m_p840slAstSvc;

        /// <summary> Pointer to C++ Ast Service Wrapper instance</summary>
        private unsafe SlAstServiceCb* m_pAstServiceCb;

        /// <summary>
        /// Held in a field so native code calling this delegate does not find it collected.
        /// </summary>
        private McpRequestAstServiceDelegate m_McpRequestAstService;

        /// <summary>
        /// Client callback for MCP requests.
        /// </summary>
        private SlAstServiceMcpRequest m_SlAstServiceMcpRequest;
        #endregion

        #region C# constructors and destructors
        #region public void Dispose()
        /// <summary> Releases all resources used by this object.</summary>
        public void Dispose()
        {
            // Explicit disposal frees the service.
            Dispose(true);
            // Prevents DeleteService from also running on the finalizer thread.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit Dispose frees the service and deletes it; the finalizer path only deletes it.
            if (disposing)
            {
                FreeService();
                DeleteService();
            }
            else
            {
                // Finalizer path: native release only.
                DeleteService();
            }
        }
        #endregion
        #endregion
    }

    #endregion
}
