using System;

namespace TelriVio
{
/// <summary>
/// Raw MCP request callback signature from the native AST service.
/// </summary>
public delegate void McpRequestAstServiceDelegate(int lRequestID, int lChannelNo);

/// <summary>
/// Handler delegate to receive mcp requests on the AST service interface. &lt;BR>
/// &lt;BR>
/// </summary>
public delegate void SlAstServiceMcpRequest(int requestType, int channelNo);

/// <summary>
/// AST service context helper class, common data for all threads. &lt;BR>
///  &lt;BR>
/// </summary>
public partial class SlAstServiceWrapper : IDisposable
{
    /// <summary>
    /// Session-wide AST service interface. &lt;BR>
    /// &lt;BR>
    /// </summary>
    private unsafe I_AstOASessionService *m_p840slAstSvc;

    /// <summary>
    /// Pointer to managed space MCP request callback handler &lt;BR>
    /// &lt;BR>
    /// </summary>
    private unsafe SlAstServiceCb *m_pAstServiceCb;

    /// <summary>
    /// Reference to the managed code MCP event handler &lt;BR>
    /// &lt;BR>
    /// </summary>
    private McpRequestAstServiceDelegate m_McpRequestAstService;

    /// <summary>
    /// Internally save the delegate, otherwise its gets cleaned up by the CG &lt;BR>
    /// &lt;BR>
    /// </summary>
    private SlAstServiceMcpRequest m_SlAstServiceMcpRequest;

    // Cleanup
    // IDisposable
    protected virtual unsafe void Dispose(bool disposing)
    {
        // The managed path releases its objects through CleanUp first; both paths then free the
        // AST session, once.
        if (disposing)
            // Dispose, clean up managed objects
            CleanUp();
        if (m_p840slAstSvc != null)
        {
            // Dispose, clean up unmanaged objects
            // free the api objects
            m_p840slAstSvc->freeAstOASession();
            m_p840slAstSvc = null;
        }
    }

    /// <summary>
    /// IDisposable implementation. &lt;BR>
    /// Frees the used resources. &lt;BR> 
    /// &lt;BR>
    /// </summary>
    public void Dispose()
    {
        // Do not change this code. Put cleanup code in Dispose(ByVal disposing As Boolean) above.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
