using System;
using System.Diagnostics;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// This class implements an ELSAVEL Operate AST service.
	/// 
	/// With the AST services you can request whether a MCP key is pressed.
	/// If a key was pressed the client application can act on it.
	/// </summary>
	public partial class AstSvc : IDisposable
	{
		/// <summary>
		/// Delegate for wrapper and client.
		/// </summary>
		/// <param name="request">The MCP key which has been pressed.</param>
		/// <param name="channelNo">Channel on which the button has been pressed.</param>
		public delegate void McpRequest(McpRequestType request, int channelNo);

		/// <summary>
		/// Enum for MCP request types.
		/// </summary>
		public enum McpRequestType
		{
			/// <summary>Dummy value.</summary>
			None = 0,
			/// <summary>Channel reset. Button on MCP assigned by PLC code.</summary>
			ChannelReset = 1,
			/// <summary>Start. Button on MCP assigned by PLC code.</summary>
			NcStart = 2,
			/// <summary>Reset. Button on MCP assigned by PLC code.</summary>
			Reset = 3,
			/// <summary>Jog mode. Jog mode. Button on MCP assigned by PLC code.</summary>
			JogMode = 4,
			/// <summary>No mode function. Button on MCP assigned by PLC code.</summary>
			NoModeFunc = 5,
			/// <summary>Feed enable. Button on MCP assigned by PLC code.</summary>			
			FeedEnable = 6,
			/// <summary>Feed override. Button on MCP assigned by PLC code.</summary>
			FeedOverride = 7,
			/// <summary>Spindle enable. Button on MCP assigned by PLC code.</summary>
			SpindleEnable = 8,
			/// <summary>Axis ref. Button on MCP assigned by PLC code.</summary>
			RefAxis = 9			
		};

		private bool m_bIsDisposed = false;
		private McpRequest m_McpRequestCallback = null;
		private SlAstServiceWrapper m_SlAstSvc = null;

		#region "Dispose"

        /// <summary>
        /// Frees resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose (bool disposing)
		{ 
			if (!m_bIsDisposed)
			{
				// Unsubscribes before disposing, so no MCP request can reach a disposed wrapper. A
				// second call does nothing.
				m_SlAstSvc.UnSubscribe();
				m_SlAstSvc.Dispose();
				m_SlAstSvc = null;
			} 
			m_bIsDisposed = true;
		}
		#endregion


		#region "Helpers"
		/// <summary>
		/// Event handler for delegation of MCP requests.
		/// </summary>
		/// <param name="request">Type of the request.</param>
		/// <param name="channelNo">Channel where the TMP button is hit.</param>
		private void OnMcpRequest(int request, int channelNo)
		{
			Logging.StepIn(SvcEnum.TripSvc, "   AstSvc.OnMcpRequest(" + request.ToString() + ", " + channelNo.ToString() + ")");
			// Without a registered callback the request is dropped and no mapping is done.
			if (m_McpRequestCallback != null)
			{
				McpRequestType Request = McpRequestType.None;
				// Controller codes 0 to 9 match the enum values one to one.
				switch (request)
				{
					case 0:
						Request = McpRequestType.None;
						break;
					case 1:
						Request = McpRequestType.ChannelReset;
						break;
					case 2:
						Request = McpRequestType.NcStart;
						break;
					case 3:
						Request = McpRequestType.Reset;
						break;
					case 4:
						Request = McpRequestType.JogMode;
						break;
					case 5:
						Request = McpRequestType.NoModeFunc;
						break;
					case 6:
						Request = McpRequestType.FeedEnable;
						break;
					case 7:
						Request = McpRequestType.FeedOverride;
						break;
					case 8:
						Request = McpRequestType.SpindleEnable;
						break;
					case 9:
						Request = McpRequestType.RefAxis;
						break;
					// Unknown codes are logged and reported as None. The client callback is still
					// called with the channel number.
					default:
						Logging.LogError(Convert.ToInt32(NetApiErrorDefines.AST_SVC_REQUEST_NOT_DEFINED), "AstSvc McpRequest = " + request.ToString() + " is not defined in .NET Api. \"McpRequestType.None\" will be reported to client.");
						break;
				}
				m_McpRequestCallback(Request, channelNo);
				Logging.Log(TraceLevel.Verbose, SvcEnum.TripSvc, 0, "   ... request reported to client.");
			}
			Logging.StepOut(SvcEnum.TripSvc, "   AstSvc.OnMcpRequest");
		}
		#endregion
	}
}
