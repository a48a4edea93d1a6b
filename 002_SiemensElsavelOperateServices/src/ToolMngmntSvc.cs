using System;
using System.Threading;
using TelriVio;


namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// This service supports clients to subscribe to any change of tool data.
  /// </summary>
  public class ToolMngmntSvc : IDisposable
  {
    ///<summary>
    ///Defines the tool action codes.
    ///</summary>

    public enum ToolAction
    {
      NO_ACTION = 0,
      TOOL_CREATED = 1,
      TOOL_DELETED = 2,
      TOOL_DATA_CHANGED = 3,
      TOOL_MOVED = 4
    };

    ///<summary>
    ///Provides information about a tool and the performed action.
    ///</summary>

    public struct ToolInfo
    {
      public ToolAction action;

      public string toolIdent;

      public long duploNo;

      public long tNo;
    }

    private bool m_bIsDisposed = false;
    private bool m_bBusy = false;
    private Object m_oBusy;
    private Guid m_Guid;
    private int m_nToAreaNo;

    private NewToolInfo m_dOnNewToolInfo;
    private SlToolMngmntSvcWrapper m_oSlToolMngmntWrapper;


    ///<summary>
    ///Definition of notification about tool changes.
    ///</summary>

    public delegate void NewToolInfo(Guid guid, ToolInfo[] toolInfo);

    /// <summary>
    /// Constructor of the ToolMngmntSvc class. 
    /// </summary>
    /// <param name="ToAreaNo">
    /// Area number for which the changes should be subscribed.
    /// </param>
    public ToolMngmntSvc(int ToAreaNo)
    {
      // The area number must be stored before InitClass runs, because InitClass passes it to the
      // wrapper.
      Logging.StepIn(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.ToolMngmntSvc()");
      m_nToAreaNo = ToAreaNo;

      InitClass();

      Logging.StepOut(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.ToolMngmntSvc");
    }

    /// <summary>
    /// Subscribes for notifications of tool changes.
    /// </summary> 
    /// <param name="cb">Delegate of type NewToolInfo to be called in case of tool changes.</param>
    /// <returns>Returns the unique GUID of the service.</returns>
    public Guid Subscribe(NewToolInfo cb)
    {
      Logging.StepIn(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.Subscribe");

      // Delegates are combined, so subscribing the same callback twice makes it run twice for each
      // notice.
      m_dOnNewToolInfo += cb;

      Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ToolMngmntSvc, 0, "   subscribers count = " + m_dOnNewToolInfo.GetInvocationList().Length.ToString());

      Logging.StepOut(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.Subscribe");

      return (m_Guid);
    }

    /// <summary>
    /// UnSubscribes the notifications of tool changes.
    /// </summary>
    /// <param name="cb">Delegate of type NewToolInfo to be called in case of tool changes.</param>
    /// <returns>Returns the unique GUID of the service.</returns> 
    public Guid UnSubscribe(NewToolInfo cb)
    {
      Logging.StepIn(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.UnSubscribe");

      // Removing a callback that was never added leaves the list unchanged. Removing the last one
      // sets the field to null, which the null check below relies on.
      m_dOnNewToolInfo -= cb;

      if (m_dOnNewToolInfo == null)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ToolMngmntSvc, 0, "   subscribers count = 0");
      }
      else
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ToolMngmntSvc, 0, "   subscribers count = " + m_dOnNewToolInfo.GetInvocationList().Length.ToString());
      }

      Logging.StepOut(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.UnSubscribe");    

      return (m_Guid);
    }

    /// <summary>
    /// Function to explizit dispose the object ToolMngmntSvc.
    /// </summary>
    public void Dispose()
    {
      Logging.StepIn(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.Dispose");

      Dispose(true);

      GC.SuppressFinalize(this);
      
      Logging.StepOut(SvcEnum.ToolMngmntSvc, "ToolMngmntSvc.Dispose");
    }


    /// <summary>
    /// The option check comes first, so no wrapper or subscription is created when the option is
    /// missing.
    /// </summary>
    private void InitClass()
    {
    Logging.StepIn(SvcEnum.ToolMngmntSvc, "   ToolMngmntSvc.InitClass");

      if (!LicenseSvc.CheckOption())
      {
        throw new OperateMissingOptionException(OptionError.message);
      }

      try
      {
        // The wrapper is created and subscribed in one try block, so a wrapper failure at either
        // step surfaces as ToolMngmntSvcException with the same error number.
        m_oSlToolMngmntWrapper = new SlToolMngmntSvcWrapper(m_nToAreaNo);
        m_oSlToolMngmntWrapper.subscribe(new SlToolStatusChanged(OnToolStatusChanged));
                          
      }
      catch (SlToolMngmntSvcException ex)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ToolMngmntSvc, ex.ErrorNumber, ex.Message);
        throw new ToolMngmntSvcException(ex.Message, ex.ErrorNumber, ex.InnerException);
      }
      
      // The GUID is created only after the subscription succeeds. The same GUID is returned to
      // every subscriber and passed to every callback.
      m_Guid = Guid.NewGuid();
      m_oBusy = m_bBusy;

      Logging.StepOut(SvcEnum.ToolMngmntSvc, "   ToolMngmntSvc.InitClass");
    }

    /// <summary>
    /// Runs on whichever thread the wrapper uses to deliver changes. Every notice in one wrapper
    /// call is forwarded as one array.
    /// </summary>
    private void OnToolStatusChanged(TelriVio.ToolInfo[] infos)
    {
      Logging.StepIn(SvcEnum.ToolMngmntSvc, "   ToolMngmntSvc.OnToolStatusChanged");

      // Notices that arrive while nobody is subscribed are dropped, not queued.
      if (m_dOnNewToolInfo != null)
      {
        int nNoOfToolsChanged = infos.Length;
        ToolInfo[] toolInfos = new ToolInfo[nNoOfToolsChanged];

        for (int i=0; i<nNoOfToolsChanged; i++)
        {
          TelriVio.ToolInfo info = infos[i];
          ToolInfo toolInfo = new ToolInfo();
          // The cast keeps the numeric code, so both enums must use the same numbers.
          toolInfo.action = (ToolAction)info.action;
          toolInfo.duploNo = info.duploNo;
          toolInfo.tNo = info.tNo;
          toolInfo.toolIdent = info.toolIdent;
          toolInfos[i] = toolInfo;
        }

        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ToolMngmntSvc, 0, "   Call client ...");
        // Subscribers are called synchronously in subscription order. An exception from one skips
        // the rest and propagates to the wrapper's caller.
        m_dOnNewToolInfo(m_Guid, toolInfos);
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ToolMngmntSvc, 0, "   ... returned from client.");
      }
      else
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ToolMngmntSvc, 0, "   No clients subscribed -> ignore.");        
      }

      Logging.StepOut(SvcEnum.ToolMngmntSvc, "   ToolMngmntSvc.OnToolStatusChanged");
    }

    /// <summary>
    /// When disposing is false (the finalizer path), the managed wrapper is not touched, because it
    /// may already be finalized.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!m_bIsDisposed)
      {
        if (disposing)
        {
          // The service unsubscribes before disposing the wrapper, so no callback targets a
          // disposed wrapper.
          m_oSlToolMngmntWrapper.unSubscribe();
          m_oSlToolMngmntWrapper.Dispose();
          m_oSlToolMngmntWrapper = null;
        }
      }

      // The flag is set on both paths, so a second Dispose does nothing.
      m_bIsDisposed = true;
    }

    /// <summary>
    /// Only one operation may mark the instance busy at a time. A second caller gets an exception
    /// instead of waiting.
    /// </summary>
    private void SetBusy()
    {
      Monitor.Enter(m_oBusy);
      try
      {
        if (m_bBusy)
        {
          throw new ToolMngmntSvcException("Instance busy !");
        }
        else
        {
          m_bBusy = true;
        }
      }
      finally
      {
        Monitor.Exit(m_oBusy);
      }
    }

    /// <summary>
    /// Must be paired with a successful SetBusy, otherwise the instance stays busy.
    /// </summary>
    private void ResetBusy()
    {
      Monitor.Enter(m_oBusy);
      m_bBusy = false;
      Monitor.Exit(m_oBusy);
    }
  }
}
