/*
 * Logs online-connection and OMS errors through a feedback service context. On Attach it loads the
 * feedback service DLC from the topmost working context, keeps that service's default context, and
 * wraps the context in an OmspErrorHandling. PreDetach unloads the DLC from the same top context,
 * and Detach clears all three references. The logging members therefore work only between Attach
 * and Detach.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  using IOmsFeedbackContext = Siemens.Welrator.Lang.Online.Adapters.Connectivity.Oms.IOmsFeedbackContext;
  using IConnectionServiceFeedbackContext = Siemens.Welrator.Lang.Online.Adapters.Connectivity.IConnectionServiceFeedbackContext;

  using OmspErrorHandling = Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.OmspErrorHandling;
  using IFeedbackContext = Siemens.Automation.CommonServices.IFeedbackContext;
  using IFeedbackService = Siemens.Automation.CommonServices.IFeedbackService;

  using OnlineException = Siemens.Automation.DomainServices.OnlineException;
  using CardReaderSlotOpenException = Siemens.Automation.DomainServices.CardReaderSlotOpenException;
  using IMessageCell = Siemens.Automation.CommonServices.IMessageCell;
  using DisplayStrategy = Siemens.Automation.CommonServices.DisplayStrategy;

  internal class OnlineFeedbackContextService : DlcBase, IOmsFeedbackContext, IConnectionServiceFeedbackContext

  {
    /// <summary>
    /// These three fields are set together in Attach and cleared together in Detach.
    /// </summary>
    private OmspErrorHandling m_omsErrorHandling;
    private IDlc m_feedbackServiceDlc;
    private IFeedbackContext m_feedbackContext;

    protected override void Attach()
    {
      base.Attach();
      m_feedbackServiceDlc = LoadDefaultFeedbackServiceDlc();
      m_feedbackContext = (m_feedbackServiceDlc as IFeedbackService).DefaultContext;
      // Both OMS errors and connection messages go through the same default context.
      m_omsErrorHandling = new OmspErrorHandling(m_feedbackContext);
    }

    protected override void PreDetach()
    {
      // Unloading happens in PreDetach, before base.PreDetach, while WorkingContext can still be
      // walked to the same top context that loaded the DLC.
      IWorkingContext topWorkingContext = GetTopParentWorkingContext(WorkingContext);
      topWorkingContext.DlcManager.Unload(m_feedbackServiceDlc);
      base.PreDetach();
    }

    protected override void Detach()
    {
      m_omsErrorHandling = null;
      m_feedbackServiceDlc = null;
      m_feedbackContext = null;
      base.Detach();
    }

    private IDlc LoadDefaultFeedbackServiceDlc()
    {
      IWorkingContext topWorkingContext = GetTopParentWorkingContext(WorkingContext);
      return topWorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService");
    }

    private IWorkingContext GetTopParentWorkingContext(IWorkingContext workingContext)
    {
      // Follows ParentWorkingContext until it is null; a context with no parent is returned as is.
      IWorkingContext topParent = workingContext;
      while ( topParent.ParentWorkingContext != null )
      {
        topParent = topParent.ParentWorkingContext;
      }

      return topParent;
    }

    void IOmsFeedbackContext.LogOmsError(Error omsError)
    {
      m_omsErrorHandling.ShowError(omsError);
    }

    IMessageCell IConnectionServiceFeedbackContext.LogConnectionFailure(OnlineException exception)
    {
      // The exception's service ID and error code are passed as strings, shown synchronously.
      return m_feedbackContext.Log(exception.ErrorServiceID.ToString(), exception.ErrorCode.ToString(), DisplayStrategy.Synchronous);
    }

    IMessageCell IConnectionServiceFeedbackContext.LogConnectionRejected()
    {
      // Uses fixed message identifiers. The first one is shared with the legitimation and
      // card-reader messages below.
      return m_feedbackContext.Log("140", "16662", DisplayStrategy.Synchronous);
    }

    IMessageCell IConnectionServiceFeedbackContext.LogLegitimationFailure()
    {
      // Unlike the connection messages, this one uses the Analysing display strategy.
      return m_feedbackContext.Log("140", "53825", DisplayStrategy.Analysing);
    }

    IMessageCell IConnectionServiceFeedbackContext.LogCardReaderOpenFailure(CardReaderSlotOpenException exception)
    {
      // Only the error code comes from the exception; the service ID is fixed.
      return m_feedbackContext.Log("140", exception.ErrorCode.ToString(), DisplayStrategy.Analysing);
    }
  }
}
