using System;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// Machine control panel requests of the AST service: a client subscribes and gets each
	/// request with the channel it is meant for.
	/// </summary>
	public partial class AstSvc
	{
		public AstSvc()
		{
			Logging.StepIn(SvcEnum.TripSvc, "AstSvc.AstSvc()");
			m_SlAstSvc = new SlAstServiceWrapper();
			Logging.StepOut(SvcEnum.TripSvc, "AstSvc.AstSvc()");
		}

		public void Subscribe(McpRequest callback)
		{
			Logging.StepIn(SvcEnum.TripSvc, "AstSvc.Subscribe");
			m_McpRequestCallback = callback;
			m_SlAstSvc.Subscribe(new SlAstServiceMcpRequest(OnMcpRequest));
			Logging.StepOut(SvcEnum.TripSvc, "AstSvc.Subscribe");
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
