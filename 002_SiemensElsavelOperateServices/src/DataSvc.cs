using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// Data service for synchronous and asynchronous read and write operations.
  /// Subscribing on data changes is possible too.
  /// </summary>
  public class DataSvc : IDisposable
  {
    #region member variables
    /// <summary>
    /// Guards m_ClientData, m_nClientDataReceived and m_nClientDataSent, which are shared between
    /// the wrapper notification callbacks and the notify worker.
    /// </summary>
    private object m_oClientDataLock = new object();
    private TelriVio.DataSvcWrapper m_oDataSvcWrapper;

    private SlPriority m_ePriorityFlag;
    private bool m_bSynchronizedMultivarAccess;
    private int m_nTimeout;

    private SlUpdateRate m_eUpdateRate;
    private double m_dDeadBand;

    private ItemChanged m_Callback;
    private ItemsChanged m_MultiCallback;
    private ItemRead m_ReadAsyncCallback;
    private ItemsRead m_MultiReadAsyncCallback;
    private ItemWrite m_WriteAsyncCallback;
    private ItemsWrite m_MultiWriteAsyncCallback;

    private string m_sServer;    // Name or IP address of CNC

    /// <summary>
    /// True while the notify worker is draining the ring. The notification callbacks read it to
    /// decide whether to arm m_NewDataTimer.
    /// </summary>
    private bool m_bNewData = true;
    private bool m_bIsDisposed;
    private BackgroundWorker m_BackWorkerChangedNotify;
    private BackgroundWorker m_BackWorkerReadAsync;
    private BackgroundWorker m_BackWorkerWriteAsync;
    /// <summary>
    /// The handle passed to every callback. It is shared by all operations, so it always belongs to
    /// the most recent one.
    /// </summary>
    private Guid m_cbGuid;

    /// <summary>
    /// Set by SetBusy and cleared by ResetBusy. While it is set, any call that takes it throws
    /// DataSvcBusyException.
    /// </summary>
    private bool m_bBusy;
    private object m_oBusy;

    private ClientData[] m_ClientData;      // data buffer for event callback and async RW
    /// <summary>
    /// The next slot a notification is written to. m_nClientDataSent is the next slot to deliver,
    /// and equal values mean the ring is empty.
    /// </summary>
    private int m_nClientDataReceived;
    private int m_nClientDataSent;
    /// <summary>
    /// Selects both the callback and the slot layout that the notify worker uses.
    /// </summary>
    private bool m_bMultiData;

    System.Timers.Timer m_NewDataTimer;

    // Virtual Machine Support
    private BackgroundWorker m_BackgroundWorkerVariablelist;                  // worker thread used to make the hmi application async on call of GetVariableListAsnc.
    private VariablelistCompleted m_dVariablelistCompleted = null;            // delegate for a VariblelistCompleted event 
    #endregion member variables

    #region constructor,destructor
    /// <summary>
    /// Default constructor, server is localhost.
    /// </summary>
    public DataSvc()
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.DataSvc");

      InitClass("");

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.DataSvc");
    }

    /// <summary>
    /// Constructor with server is IP address or name of CNC.
    /// </summary>
    /// <param name="server">IP address or name of CNC.</param>
    public DataSvc(string server) 
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.DataSvc(" + server + ")");

      InitClass(server);

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.DataSvc");
    }

    /// <summary>
    /// Destructor
    /// </summary>
    ~DataSvc()
    {
      Dispose(false);
    }

    /// <summary>
    /// called when user call Dispose
    /// </summary>
    public void Dispose()
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Dispose");

      Dispose(true);
      GC.SuppressFinalize(this);
      
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Dispose");
    }


    #endregion constructor,destructor

    #region properties
    public UInt32 Timeout
    {
      get
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get Timeout: " + m_nTimeout.ToString());
        return (UInt32)m_nTimeout;
      }
      set
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property set Timeout: " + value.ToString());
        // The unchecked cast turns values above int.MaxValue into negative numbers; for example,
        // 4294967295 becomes -1. The wrapper receives the int.
        m_nTimeout = (int)value;
      }
    }

    public SlPriority PriorityFlag
    {
      get
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get PriorityFlag: " + m_ePriorityFlag.ToString());
        return m_ePriorityFlag;
      }
      set
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property set PriorityFlag: " + value.ToString());
        m_ePriorityFlag = value;
      }
    }
    
    public bool SynchronizedMultivarAccess
    {
      get
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get SynchronizedMultivarAccess: " + m_bSynchronizedMultivarAccess.ToString());
        return m_bSynchronizedMultivarAccess;
      }
      set 
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property set SynchronizedMultivarAccess: " + value.ToString());
        m_bSynchronizedMultivarAccess = value;
      }
    }

    /// <summary>
    /// Read only when Subscribe is called, so changing it does not alter an active subscription.
    /// </summary>
    public double DeadBand
    {
      get
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get DeadBand: " + m_dDeadBand.ToString());
        return m_dDeadBand;
      }
      set
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property set DeadBand: " + value.ToString());
        m_dDeadBand = value;
      }
    }

    /// <summary>
    /// Read only when Subscribe is called, so changing it does not alter an active subscription.
    /// </summary>
    public SlUpdateRate UpdateRate
    {
      get
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get UpdateRate: " + m_eUpdateRate.ToString());
        return m_eUpdateRate;
      }
      set
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property set UpdateRate: " + value.ToString());
        m_eUpdateRate = value;
      }
    }
    
    public string Server
    {
      get
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get Server: " + m_sServer);
        return m_sServer;
      }
      // The wrapper is created from m_sServer once, in InitClass. Setting Server afterwards does
      // not rebuild it.
      internal set
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property set Server: " + value);
        m_sServer = value;
      }
    }

    #endregion properties

    #region public functions

    /// <summary>
    /// synchronous Read
    /// </summary>
    /// <param name="item">Item.</param>
    public void Read(Item item)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Read(Item item) - item.Path:" + item.Path);
      DataSvcStatusWrapper oStatus = new DataSvcStatusWrapper();

      // argument check
      CheckItem(item, false);

      // CheckItem has already thrown on a bad argument before SetBusy, so argument errors never
      // leave the instance busy.
      DataSvcItem oDataSvcItem = new DataSvcItem(item.Path, item.SymbolicName, item.Value);
      
      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();

      // NCU call
      try
      {
        m_oDataSvcWrapper.Read(ref oDataSvcItem, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oStatus, false);
        // item.Value is updated only when the wrapper call succeeds. On DataSvcException it keeps
        // its previous value.
        item.Value = oDataSvcItem.Value;

        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "       " + item.Path + " = " + item.Value.ToString());
      }
      catch (TelriVio.DataSvcException ex)
      {
        throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
      }
      finally
      {
        this.ResetBusy();
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Read");
    }


    /// <summary>
    /// asynchronous Read
    /// </summary>
    /// <param name="item">Item.</param>
    /// <param name="cb">ItemRead delegate forwarded to the internal callback.</param>
    public Guid ReadAsync(Item item, ItemRead cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.ReadAsync(Item item) - item.Path:" + item.Path);

      // argument check
      CheckItem(item, false);

      // set busy flag
      this.SetBusy();

      // Each async call or subscription overwrites m_cbGuid, and the callback reads it when it
      // fires. The returned value lets the caller match the callback to this request.
      m_cbGuid = Guid.NewGuid();   // new object required, otherwise System::ArgumentException!
      m_ReadAsyncCallback = cb;
      IdleWorker(ref m_BackWorkerReadAsync, BW_ReadAsync).RunWorkerAsync(item);

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.ReadAsync");
      return m_cbGuid;
    }


    /// <summary>
    /// synchronous Read of multiple items
    /// </summary>
    /// <param name="items">array of items.</param>
    public void Read(Item[] items)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Read(Item[] items)");

      int nIndex = 0;
      DataSvcItem[] oDataSvcItems = new DataSvcItem[items.Length];

      for (nIndex = 0; nIndex < items.Length; nIndex++)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path);

        // argument check
        CheckItem(items[nIndex], false);

        // initialised DataSvcItem array = to be handed to wrapper
        oDataSvcItems[nIndex] = new DataSvcItem(items[nIndex].Path, items[nIndex].SymbolicName, items[nIndex].Value);
      }


      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();

      // NCU call
      DataSvcStatusWrapper[] oDataStatus = new DataSvcStatusWrapper[items.Length];
      try
      {
        // Results are copied back into items by index, so values line up with the input order.
        oDataSvcItems = m_oDataSvcWrapper.MultiRead(oDataSvcItems, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oDataStatus, false);
        for (nIndex = 0; nIndex < items.Length; nIndex++)
        {
          items[nIndex].Value = oDataSvcItems[nIndex].Value;
          Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "       " + items[nIndex].Path + " = " + items[nIndex].Value);
        }
      }
      catch (TelriVio.DataSvcException ex)
      {
        throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
      }
      finally
      {
        this.ResetBusy();
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Read");
    }

    /// <summary>
    /// asynchronous Read of multiple items
    /// </summary>
    /// <param name="items">array of items.</param>
    public Guid ReadAsync(Item[] items, ItemsRead cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.ReadAsync(Item[] items) - No of items = " + items.Length.ToString());

      // argument check
      for (int nIndex = 0; nIndex < items.Length; nIndex++)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path);
        CheckItem(items[nIndex], false);
      }
      // set busy flag
      this.SetBusy();

      m_cbGuid = Guid.NewGuid();   // new object required, otherwise System::ArgumentException!
      m_MultiReadAsyncCallback = cb;
      IdleWorker(ref m_BackWorkerReadAsync, BW_ReadAsync).RunWorkerAsync(items);

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.ReadAsync");
      return m_cbGuid;
    }

    /// <summary>
    /// synchronous Write
    /// </summary>
    /// <param name="item">item object, value must be set.</param>
    public void Write(Item item)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Write(Item item) - item.Path:" + item.Path + " " + item.Value.ToString());
      DataSvcStatusWrapper oStatus = new DataSvcStatusWrapper();

      // argument check
      CheckItem(item, false);

      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();

      DataSvcItem oDataSvcItem = new DataSvcItem(item.Path, item.SymbolicName, item.Value);

      // NCU call
      try
      {
        m_oDataSvcWrapper.Write(oDataSvcItem, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oStatus, false);
        this.ResetBusy();
      }
      catch (TelriVio.DataSvcException ex)
      {
        this.ResetBusy();
        throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Write");
    }



    /// <summary>
    /// asynchronous Write
    /// </summary>
    /// <param name="item">Item object.</param>
    public Guid WriteAsync(Item item, ItemWrite cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.WriteAsync(Item item) - item.Path:" + item.Path + ", value = " + item.Value.ToString());

      // argument check
      CheckItem(item, false);

      // set busy flag
      this.SetBusy();

      m_cbGuid = Guid.NewGuid();   // new object required, otherwise System::ArgumentException!
      m_WriteAsyncCallback = cb;
      IdleWorker(ref m_BackWorkerWriteAsync, BW_WriteAsync).RunWorkerAsync(item);

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.WriteAsync");
      return m_cbGuid;
    }

    /// <summary>
    /// synchronous Write of multiple items
    /// </summary>
    /// <param name="items">array of items, values must be set.</param>
    public void Write(Item[] items)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Write(Item[] items)");

      int nIndex = 0;
      DataSvcItem[] oDataSvcItems = new DataSvcItem[items.Length];
      DataSvcStatusWrapper[] oDataStatus = new DataSvcStatusWrapper[items.Length];

      for (nIndex = 0; nIndex < items.Length; nIndex++)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path + " " + items[nIndex].Value.ToString());
        
        // argument check
        CheckItem(items[nIndex], true);

        // initialised DataSvcItem array = to be handed to wrapper
        oDataSvcItems[nIndex] = new DataSvcItem(items[nIndex].Path, items[nIndex].SymbolicName, items[nIndex].Value);
      }

      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();

      // NCU call
      try
      {
        m_oDataSvcWrapper.MultiWrite(oDataSvcItems, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oDataStatus, false);
        this.ResetBusy();
      }
      catch (TelriVio.DataSvcException ex)
      {
        this.ResetBusy();
        throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Write");
    }

    /// <summary>
    /// asynchronous Write of multiple items
    /// </summary>
    /// <param name="items">array of items.</param>
    public Guid WriteAsync(Item[] items, ItemsWrite cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.WriteAsync(Item[] items) - No of items = " + items.Length.ToString());

      // argument check
      for (int nIndex = 0; nIndex < items.Length; nIndex++)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path);
        CheckItem(items[nIndex], false);
      }
      // set busy flag
      this.SetBusy();

      m_cbGuid = Guid.NewGuid();			// new object required, otherwise System.ArgumentException!
      m_MultiWriteAsyncCallback = cb;
      IdleWorker(ref m_BackWorkerWriteAsync, BW_WriteAsync).RunWorkerAsync(items);

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.WriteAsync");
      return m_cbGuid;
    }



    /// <summary>
    /// Subscribe on value change for a single item.
    /// </summary>
    /// <param name="cb">Callback delegate for asynchronous notification.</param>
    /// <param name="item">Item.</param>
    public Guid Subscribe(ItemChanged cb, Item item)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Subscribe(ItemChanged cb, Item item) - item.Path:" + item.Path);

      // check if Subscribe is possible in current status
      if (m_Callback != null)  // subscription active ?
      {
        Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "   Throw exception: Subscription is still active, unsubscribe first!");
        throw new Siemens.Elsavel.Operate.Services.DataSvcException("Subscription is still active, unsubscribe first !", 100000, null);
      }

      m_cbGuid = new Guid();            // required because m_cbGuid is used in a Event...
      CheckItem(item, false);

      // The busy flag stays set for the whole subscription and is cleared only by UnSubscribe.
      // While a subscription is active, Read, Write and the async calls throw
      // DataSvcBusyException, and a single and a multi subscription cannot be active together.
      SetBusy();
      m_bMultiData = false;
      m_Callback += cb;

      DataSvcItem oDataSvcItem = new DataSvcItem(item.Path, item.SymbolicName, item.Value);
      DataSvcWrapperCallback oMultiCb = new DataSvcWrapperCallback(OnDataChanged);

      try
      {
        // The ring buffer, m_bMultiData and m_Callback must be in place before the wrapper call,
        // because notifications can reach OnDataChanged as soon as the subscription exists.
        InitBackgroundWorkerBuffer(1);
        m_cbGuid = m_oDataSvcWrapper.Subscribe(ref oDataSvcItem, oMultiCb, (int)UpdateRate, DeadBand, (int)Timeout, (int)PriorityFlag, m_bSynchronizedMultivarAccess);
      }
      catch (TelriVio.DataSvcException ex)
      {
        m_Callback = null;
        ResetBusy();
        throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
      }

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Subscribe, Guid = " + m_cbGuid.ToString());
      return m_cbGuid;
    }

    /// <summary>
    /// Subscribe a single item, up on value change a callback will be called. 
    /// No additional arguments allowed because subscribe must be performed 
    /// using the "Subscribe(ItemChanged cb, Item item)" method.
    /// </summary>
    /// <param name="cb">Callback delegate for asynchronous notification.</param>
    public Guid Subscribe(ItemChanged cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Subscribe(ItemChanged cb)");
      
      // check if Subscribe is possible in current status
      if (m_Callback == null)  // no subscription active ?
      {
        Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "   Throw exception: There is no active Subscription, call Subscribe(ItemChanged cb, Item item) first !");
        throw new Siemens.Elsavel.Operate.Services.DataSvcException("There is no active Subscription, call Subscribe(ItemChanged cb, Item item) first !", 100001, null);
      }
      // Adds a further receiver to the existing subscription. No new wrapper subscription is made,
      // and the same handle is returned.
      m_Callback += cb;
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Subscribe, Guid = " + m_cbGuid.ToString());
      return m_cbGuid;
    }



    /// <summary>
    /// Subscribe multiple items, up on value change a callback will be called. 
    /// </summary>
    /// <param name="cb">Callback delegate for asynchronous notification.</param>
    /// <param name="items">Item[] array of items.</param>
    public Guid Subscribe(ItemsChanged cb, Item[] items)
    {
      int nIndex = 0;
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Subscribe(ItemsChanged cb, Item[] items)");

      // check if Subscribe is possible in current status
      if (m_MultiCallback != null)  // subscription active ?
      {
        Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "   Throw exception: Subscription is still active, unsubscribe first !");
        throw new Siemens.Elsavel.Operate.Services.DataSvcException("Subscription is still active, unsubscribe first !", 100000, null);
      }

      DataSvcItem[] oDataSvcItems = new DataSvcItem[items.GetLength(0)];
      for (nIndex = 0; nIndex < items.GetLength(0); nIndex++)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path);

        // argument check
        CheckItem(items[nIndex], false);

        // initialised DataSvcItem array = to be handed to wrapper
        oDataSvcItems[nIndex] = new DataSvcItem(items[nIndex].Path, items[nIndex].SymbolicName, items[nIndex].Value);
      }

      // As for the single subscription, busy stays set until the last receiver is removed by
      // UnSubscribe.
      SetBusy();
      m_bMultiData = true;
      m_MultiCallback += cb;
      m_cbGuid = new Guid();			// required because m_cbGuid is used in a Event...
      DataSvcWrapperMultiCallback oMultiCb = new DataSvcWrapperMultiCallback(OnMultiDataChanged);

      try
      {
        // Must run before MultiSubscribe for the same reason as in the single-item Subscribe.
        InitBackgroundWorkerBuffer(oDataSvcItems.Length);
        m_cbGuid = m_oDataSvcWrapper.MultiSubscribe(oDataSvcItems, oMultiCb, (int)m_eUpdateRate, m_dDeadBand, (int)Timeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess);
      }
      catch (TelriVio.DataSvcException ex)
      {
        m_MultiCallback = null;
        ResetBusy();
        throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Subscribe, Guid = " + m_cbGuid.ToString());
      return m_cbGuid;
    }



    /// <summary>
    /// Subscribe for multiple items, up on value change a callback will be called. 
    /// No additional arguments allowed because multi subscribe must be initiated
    /// primary using the "Subscribe(ItemsChanged cb, Item[] items)" method.
    /// </summary>
    /// <param name="cb">Callback delegate for asynchronous notification.</param>
    public Guid Subscribe(ItemsChanged cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Subscribe(ItemsChanged cb)");
      
      // check if Subscribe is possible in current status
      if (m_MultiCallback == null)  // no subscription active ?
      {
        Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "   Throw exception: There is no active Subscription, call Subscribe(ItemsChanged cb, Item[] items) first !");
        throw new Siemens.Elsavel.Operate.Services.DataSvcException("There is no active Subscription, call Subscribe(ItemsChanged cb, Item[] items) first !", 100001, null);
      }
      m_MultiCallback += cb;
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Subscribe, Guid = " + m_cbGuid.ToString());
      return m_cbGuid;
    }



    /// <summary>
    /// Terminate the subscription of a single previously subscribed item. 
    /// </summary>
    /// <param name="cb">Callback delegate for asynchronous notification.</param>
    public void UnSubscribe(ItemChanged cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.UnSubscribe, Guid = " + m_cbGuid.ToString());

      if (m_Callback != null)
      {
        // Removing a delegate that is not in the chain leaves the chain unchanged. The wrapper
        // subscription and the busy flag are released only when the last receiver is gone, and
        // ResetBusy runs even if the wrapper call throws.
        m_Callback -= cb;
        if (m_Callback == null)
        {
          try
          {
            m_oDataSvcWrapper.Unsubscribe();
          }
          catch (TelriVio.DataSvcException ex)
          {
            throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
          }
          finally
          {
            this.ResetBusy();
          }
        }
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.UnSubscribe");
    }

    /// <summary>
    /// Terminate the subscription of multiple previously subscribed items. 
    /// </summary>
    /// <param name="cb">Callback delegate for asynchronous notification.</param>
    public void UnSubscribe(ItemsChanged cb)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.UnSubscribe, Guid = " + m_cbGuid.ToString());

      if (m_MultiCallback != null)
      {
        // Same rule as the single-item UnSubscribe: the wrapper is released only with the last
        // receiver.
        m_MultiCallback -= cb;
        if (m_MultiCallback == null)
        {
          try
          {
            m_oDataSvcWrapper.MultiUnsubscribe();
          }
          catch (TelriVio.DataSvcException ex)
          {
            throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
          }
          finally
          {
            this.ResetBusy();
          }
        }
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.UnSubscribe");
    }

    public Guid GetVariablelistAsync(NCU_AREA    area
                                   , ACX_TYPE    type
                                   , int         areaIndex
                                   , VariablelistCompleted cb
                                    )
    {
      // The language defaults to "eng".
      return GetVariablelistAsync(area, type, areaIndex, "eng", cb);
    }

    public Guid GetVariablelistAsync(NCU_AREA    area
                                   , ACX_TYPE    type
                                   , int         areaIndex
                                   , string      language
                                   , VariablelistCompleted cb
                                    )
	  {
      Logging.StepIn(SvcEnum.DrivesSvc, "DataSvc.GetVariablelistAsync");

      // set busy flag
      this.SetBusy();

      m_cbGuid						 = Guid.NewGuid();			      // new object required, otherwise System.ArgumentException!
      m_dVariablelistCompleted = cb;                    // initialise callback for completition

		  // A new worker is created per request and disposed in OnGetVariablelistCompleted.
		  // SetBusy above prevents a second request from replacing it while one is running.
		  m_BackgroundWorkerVariablelist = new BackgroundWorker();				// create background worker for async call of GetVariableList
      m_BackgroundWorkerVariablelist.WorkerSupportsCancellation = true;     // to be able to cancel the call
		  m_BackgroundWorkerVariablelist.DoWork      += new DoWorkEventHandler(RunAsyncGetVariablelist);			// in this method the GetVariableList will be called
      m_BackgroundWorkerVariablelist.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnGetVariablelistCompleted);      // event handler for work completed

      // The arguments travel in this order, and RunAsyncGetVariablelist unpacks them by the same
      // indexes.
      Object[] args = new Object[4];
      args[0] = area; args[1] = type; args[2]= areaIndex; args[3] = language;

      m_BackgroundWorkerVariablelist.RunWorkerAsync(args);		
      
      Logging.StepOut(SvcEnum.DrivesSvc, "DataSvc.GetVariablelistAsync");
      return m_cbGuid;
	  } // GetVariablelistAsync

    public string GetVariableDescription(int          id
                                      ,  int          index
                                      ,  NCU_AREA     area
                                      ,  ACX_TYPE     type
                                      ,  int          areaIndex
                                      ,  string       language
                                        )
    {
      // Not guarded by the busy flag, so it may be called while an async call or subscription
      // holds it.
      return m_oDataSvcWrapper.GetVariableDescription(id, index, (int)area, (int)type, areaIndex, language);
    } // GetVariableDescription

    public string[] GetVariableValueDescription (int         id
                                               , NCU_AREA    area
                                               , ACX_TYPE    type
                                               , int         areaIndex
                                               , string      language)
    {
      string[] description = null;
      
      // Same as the overload that takes an index, passing -1 for it.
      description = m_oDataSvcWrapper.GetVariableValueText(id, -1, (int)area, (int)type, areaIndex, language);
                              
      return description;

    } // GetVariableValueDescription

    public string[] GetVariableValueDescription (int            id
                                               , int            index
                                               , NCU_AREA     area
                                               , ACX_TYPE     type
                                               , int          areaIndex
                                               , string       language
                                                )
    {

      string[] description = null;

      description = m_oDataSvcWrapper.GetVariableValueText(id, index, (int)area, (int)type, areaIndex, language);
                              
      return description;
    } // GetVariableValueDescription
    #endregion public memers
    
    #region internal members

    /// <summary>
    /// synchronous Read, used by DrivesSvc
    /// </summary>
    /// <param name="item">Item.</param>
    internal void Read(Item item, out DataSvcStatus status)
    {
      // Unlike the public Read, wrapper errors come back through status rather than as
      // DataSvcException.
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Read(Item item, out DataSvcStatus status) - item.Path:" + item.Path);

      // argument check
      CheckItem(item, false);

      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();
      
      // Helper function - reduced code redundancy
      DoReadItemHelper(item, out status);

      this.ResetBusy();

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Read");
    }

    /// <summary>
    /// synchronous Read of multiple items, used by DrivesSvc
    /// </summary>
    /// <param name="items">array of items.</param>
    /// <param name="status">array of status.</param>
    internal void Read(Item[] items, out DataSvcStatus[] status)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Read(Item[] items, out DataSvcStatus[] status)");

      // argument check
      for (int nIndex = 0; nIndex < items.Length; nIndex++)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path);
        CheckItem(items[nIndex], false);
      }

      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();

      // Helper function - reduced code redundancy
      DoReadItemsHelper(items, out status);

      this.ResetBusy();

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Read");
    }

    /// <summary>
    /// synchronous Write, used by DrivesSvc
    /// </summary>
    /// <param name="item">item object, value must be set.</param>
    /// <param name="status">current status value.</param>
    internal void Write(Item item, out DataSvcStatus status)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Write(Item item, out DataSvcStatus status) - item.Path:" + item.Path + " " + item.Value.ToString());

      // argument check
      CheckItem(item, false);

      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();

      // Helper function - reduced code redundancy
      DoWriteItemHelper(item, out status);

      this.ResetBusy();

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Write");
    }

    /// <summary>
    /// synchronous Write of multiple items.
    /// </summary>
    /// <param name="items">array of items, values must be set</param>
    /// <param name="status">array of status.</param>
    internal void Write(Item[] items, out DataSvcStatus[] status)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.Write(Item[] items, out DataSvcStatus[] status)");

      // argument check
      for (int nIndex = 0; nIndex < items.Length; nIndex++)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path + " " + items[nIndex].Value.ToString());
        CheckItem(items[nIndex], true);
      }

      // set busy flag, nested call is not allowed, therefore Reset in "finally"
      this.SetBusy();

      // Helper function - reduced code redundancy
      DoWriteItemsHelper(items, out status);

      this.ResetBusy();

      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.Write");
    }

    #endregion internal members

    #region private functions
    /// <summary>
    /// Callback from wrapper class.
    /// </summary>
    /// <param name="guid">subscription handle, needed for unsubscribe.</param>
    /// <param name="item">Item.</param>
    /// <param name="status">current status value.</param>
    private void OnDataChanged(ValueType guid, DataSvcItem item, DataSvcStatusWrapper status)
    {
      // This runs on the wrapper's callback. Every exception is logged and swallowed, so none
      // returns into the wrapper.
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.OnDataChanged - " + item.Path + " = " + item.Value.ToString());
      try
      {
        // The lock covers the slot write and the index update, so the notify worker never reads a
        // half-written slot.
        Monitor.Enter(m_oClientDataLock);

        Item oDataItem = new Item(item.Path, item.Value);
        oDataItem.SymbolicName = item.SymbolicName;

        DataSvcStatus oStatus = new DataSvcStatus(Convert.ToDateTime(status.TimeStamp), status.SequenceNumber, status.ErrorNo);

        m_ClientData[m_nClientDataReceived].ArrayItems[0] = oDataItem;
        m_ClientData[m_nClientDataReceived].ArrayStatus[0] = oStatus;
        this.IncrementClientDataReceivedCount();
        // After the increment, the write index meeting the read index means the ring is full, so
        // the read index is advanced and the oldest undelivered entry is dropped. With 10 slots at
        // most 9 entries can wait, so a tenth unread notification discards the first.
        if (m_nClientDataReceived == m_nClientDataSent)
        {
          Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "Ringbuffer overflow !");
          Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "   OnDataChanged - guid = " + guid.ToString() + "item = " + item.Path +
                                                ", value = " + item.Value.ToString() + ", ringbuffer count = " + m_nClientDataReceived.ToString());

          // Ringbuffer überschreiben
          this.IncrementClientDataSentCount();
        }
        // If the notify worker is idle it is started. If it is still running with m_bNewData true,
        // its loop will pick up this entry. If m_bNewData is false, the worker has found the ring
        // empty and is about to return, so the 10 ms timer is armed to restart it once IsBusy
        // clears.
        if (!m_BackWorkerChangedNotify.IsBusy)
          m_BackWorkerChangedNotify.RunWorkerAsync();
        else           // save time by waiting until notification method is processed or set polling timer
          if (!m_bNewData)
          { m_NewDataTimer.Enabled = true; }
      }
      catch (System.Exception ex)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "OnDataChanged - guid = " + guid.ToString() +
                              "item = " + item.Path + ", value = " + item.Value.ToString() + ", Exception = " + ex.Message);
      }
      finally
      {
        Monitor.Exit(m_oClientDataLock);
        Logging.StepOut(SvcEnum.DataSvc, "DataSvc.OnDataChanged");
      }
    }

    /// <summary>
    /// Callback from wrapper class, multi (!) callback
    /// </summary>
    /// <param name="guid">subscription handle, needed for unsubscribe.</param>
    /// <param name="items">Item array.</param>
    /// <param name="status">array of status.</param>
    private void OnMultiDataChanged(ValueType guid, DataSvcItem[] items, DataSvcStatusWrapper[] status)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.OnMultiDataChanged");
      
      try
      {
        Monitor.Enter(m_oClientDataLock);

        Item[] oDataItems = new Item[items.Length];
        DataSvcStatus[] oStatus = new DataSvcStatus[items.Length];

        for (int nI = 0; nI < items.Length; nI++)
        {
          Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nI, items[nI].Path + " = " + items[nI].Value.ToString());
          oDataItems[nI] = new Item(items[nI].Path, items[nI].Value);
          oDataItems[nI].SymbolicName = items[nI].SymbolicName;
          oStatus[nI] = new DataSvcStatus(Convert.ToDateTime(status[nI].TimeStamp), status[nI].SequenceNumber, status[nI].ErrorNo);
        }

        // Each notification gets fresh arrays, so arrays already handed to a client are not
        // overwritten by later notifications.
        m_ClientData[m_nClientDataReceived].ArrayItems = oDataItems;
        m_ClientData[m_nClientDataReceived].ArrayStatus = oStatus;
        this.IncrementClientDataReceivedCount();
        if (m_nClientDataReceived == m_nClientDataSent) // Ringbuffer überschreiben
        {
          Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "Ringbuffer overflow !");
          Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "   OnMultiDataChanged - guid = " + guid.ToString() + ", "+
                                                "ringbuffer count = " + m_nClientDataReceived.ToString());
          this.IncrementClientDataSentCount();
        }
        // Same start-or-arm-timer rule as in OnDataChanged, so an entry written while the worker
        // is finishing is still delivered.
        if (!m_BackWorkerChangedNotify.IsBusy)
          m_BackWorkerChangedNotify.RunWorkerAsync();
        else           // save time by waiting until notification method is processed
          if (!m_bNewData)
          { m_NewDataTimer.Enabled = true; }
      }
      catch (System.Exception ex)
      {
        Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "OnMultiDataChanged - guid = " + guid.ToString() + ", " +
                   "Exception = " + ex.Message + "\r\nStackTrace = " + ex.StackTrace);
        if (ex.InnerException != null)
        {
          Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.DataSvc, 0, "OnMultiDataChanged - inner exception = " + ex.InnerException.Message
                     + "\r\nStackTrace = " + ex.InnerException.StackTrace);
        }
      }
      finally
      {
        Monitor.Exit(m_oClientDataLock);
        Logging.StepOut(SvcEnum.DataSvc, "DataSvc.OnMultiDataChanged");
      }
    }

    /// <summary>
    /// This is the handler for asyncronous finished activities. If callback delegate is present, 
    /// the callback method will be called and the completition result will be passed on.
    /// </summary>
    /// <param name="sender">source which fired this event.</param>
    /// <param name="e">EventArgs defintion (general case).</param>
    private void OnGetVariablelistCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Logging.StepIn(SvcEnum.DrivesSvc, "DataSvc.OnGetVariablelistCompleted");

      if (m_BackgroundWorkerVariablelist != null)
      {
        m_BackgroundWorkerVariablelist.Dispose();
        m_BackgroundWorkerVariablelist = null;
      }

      // The worker is disposed and busy is cleared before the client callback runs, so the
      // callback may start a new call. If RunAsyncGetVariablelist threw, the error is logged and
      // the client receives a null result.
      this.ResetBusy();
      if (m_dVariablelistCompleted != null)
      {
        String result = null;
        if (e.Error != null)
          Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.DataSvc, 0, "OnGetVariablelistCompleted: " + e.Error.Message);
        else
          result = (String)e.Result;
        m_dVariablelistCompleted(m_cbGuid, result);
        // The completion delegate is delivered once and then cleared.
        m_dVariablelistCompleted = null;
        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   client succesfully informed (completed).");
      }
      Logging.StepOut(SvcEnum.DrivesSvc, "DataSvc.OnGetVariablelistCompleted");
    } // OnGetVariablelistCompleted

    private void m_NewDataTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
    {
      Logging.StepIn(SvcEnum.DrivesSvc, "DataSvc.m_NewDataTimer_Elapsed");

      if (!m_BackWorkerChangedNotify.IsBusy)
      {
        m_BackWorkerChangedNotify.RunWorkerAsync();
        // The timer auto-resets, so it keeps firing every 10 ms until the worker can be started,
        // and only then is it switched off.
        m_NewDataTimer.Enabled = false;
      }
      Logging.StepOut(SvcEnum.DrivesSvc, "DataSvc.m_NewDataTimer_Elapsed");
    }
    
    /// <summary>
    /// internal init
    /// </summary>
    /// <param name="server">name or IP address of CNC; if empty then localhost.</param>
    private void InitClass(string server)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.InitClass");
      Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   server = " + server);

      // The option check comes first. If the option is missing, nothing is created and the
      // constructor throws.
      if (!LicenseSvc.CheckOption())
        throw new OperateMissingOptionException("Elsavel Operate Option P66 missing !");

      // These defaults are passed to every wrapper call made by this instance.
      m_nTimeout = 20000;
      m_ePriorityFlag = SlPriority.defaultPriority;
      m_bSynchronizedMultivarAccess = false;

      m_eUpdateRate = SlUpdateRate.standardUpdateRate;
      m_dDeadBand = 0;

      m_sServer = server;

      // Boxing m_bBusy yields a separate object that serves only as the lock for SetBusy and
      // ResetBusy. The flag itself is always read and written on m_bBusy, never through this box.
      m_oBusy = m_bBusy;		// for thread synchronization using a dummy object

      m_NewDataTimer = new System.Timers.Timer();
      // The 10 ms polling interval is used only while the notify worker must be restarted. The
      // timer stays disabled until OnDataChanged or OnMultiDataChanged arms it.
      m_NewDataTimer.Interval = 10;
      m_NewDataTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_NewDataTimer_Elapsed);
      m_NewDataTimer.AutoReset = true;

      m_BackWorkerChangedNotify = new BackgroundWorker();
      m_BackWorkerChangedNotify.DoWork += new DoWorkEventHandler(OnDoBackgroundNotifyDataChanged);
      m_BackWorkerChangedNotify.WorkerSupportsCancellation = true;

      m_BackWorkerReadAsync = new BackgroundWorker();
      m_BackWorkerReadAsync.DoWork += new DoWorkEventHandler(BW_ReadAsync);

      m_BackWorkerWriteAsync = new BackgroundWorker();
      m_BackWorkerWriteAsync.DoWork += new DoWorkEventHandler(BW_WriteAsync);

      // Create CNC wrapper
      try
      {
        m_oDataSvcWrapper = new DataSvcWrapper(m_sServer);
      }
      catch (TelriVio.DataSvcException ex)
      {
        throw new Siemens.Elsavel.Operate.Services.DataSvcException(ex.Message, ex.ErrorNumber, ex);
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.InitClass");
    }

    /// <summary>
    /// Valid argument check.
    /// </summary>
    /// <param name="theItem">Item.</param>
    /// <param name="bForWriting">check for valid value.</param>
    private void CheckItem(Item theItem, bool bForWriting)
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.CheckItem");

      if (theItem != null)
      {
        if (theItem.Path.Length == 0)
        {
          throw new System.ArgumentException("Item.Path is empty !");
        }
        // A null Value is rejected only when checking for a write; reads accept it.
        if (bForWriting)
        {
          if (theItem.Value == null)
          {
            throw new System.ArgumentException("Item.Value is null !");
          }
        }
        // GUD => uppercase to be checked
        String strItem = theItem.Path;
        // GUD prefixes must match in upper case exactly. For example, "/NC/_n_NC_GD/X" lacks the
        // exact prefix, but its upper-case form contains it, so it is rejected. A path already
        // containing "/NC/_N_NC_GD" passes without further checks.
        if (!strItem.Contains("/NC/_N_NC_GD") && !strItem.Contains("/NC/_N_CH_GD"))
        {
          strItem = strItem.ToUpper();
          if (strItem.Contains("/NC/_N_NC_GD") || strItem.Contains("/NC/_N_CH_GD"))
          {
            throw new System.ArgumentException("GUD item prefix with lower case letter, must be upper case. Item = " + theItem.Path);
          }
        }
      }
      else
      {
        throw new System.ArgumentException("Item object is null !");
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.CheckItem");
    }

    /// <summary>
    /// called by Dispose() and the destructor to release used resources.
    /// </summary>
    /// <param name="disposing">boolean value, true means called by Disposed, false by destructor</param>
    protected virtual void Dispose(bool disposing)
    {
      // to release unmanaged ressources if an exception is thrown; go ahead in destructor
      if (!m_bIsDisposed)
      {
        // Managed resources are released only on an explicit Dispose. The finalizer path releases
        // nothing and only marks the instance disposed.
        if (disposing)
        { // dispose managed ressources if called by Dispose()
          m_NewDataTimer.Enabled = false;
          m_NewDataTimer.Dispose();
          m_oDataSvcWrapper.Dispose();
          m_oDataSvcWrapper = null;
          m_BackWorkerChangedNotify.Dispose();
          m_BackWorkerChangedNotify = null;
        }
      }
      // This is set on every path, so a second Dispose, or the finalizer running after Dispose,
      // does nothing.
      m_bIsDisposed = true;
    }

    /// <summary>
    /// Callback from wrapper class for a number of completed asynchronous read requests.
    /// </summary>
    /// <param name="sender">source which fired this event.</param>
    /// <param name="e">EventArgs defintion (general case).</param>
    private void OnDoBackgroundNotifyDataChanged(object sender, DoWorkEventArgs e)
    {
      m_bNewData = true;

      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.OnDoBackgroundNotifyDataChanged");

      // initialisierte Items falls in der while-Schleife kein item übernommen werden kann
      Item theItem = new Item();
      DataSvcStatus theStatus = new DataSvcStatus();
      Item[] theArrayItems = null;
      DataSvcStatus[] theArrayStatus = null;

      // m_bNewData was set true on entry so the loop runs at least once. It ends on the first pass
      // that finds the read and write indexes equal.
      while (m_bNewData)
      {
        // lock access to m_oClientDataLock (ringbuffer)
        Monitor.Enter(m_oClientDataLock);
        try
        {
          if (m_nClientDataReceived != m_nClientDataSent)   // new data ?
          {
            if (m_bMultiData)    // multi
            {
              theArrayItems = m_ClientData[m_nClientDataSent].ArrayItems;
              theArrayStatus = m_ClientData[m_nClientDataSent].ArrayStatus;
            }
            else                // single
            {
              // The slot's element 0 is replaced with a new object on the next notification, so
              // the Item handed to the client is not changed afterwards.
              theItem = m_ClientData[m_nClientDataSent].ArrayItems[0];
              theStatus = m_ClientData[m_nClientDataSent].ArrayStatus[0];
            }
            this.IncrementClientDataSentCount();
            m_bNewData = true;
          }
          else
            m_bNewData = false; // no new data is available
        }
        finally
        {   // allow access to m_oClientDataLock again
          Monitor.Exit(m_oClientDataLock);
        }
        // Entries are copied out under the lock and the client callback runs after the lock is
        // released. This lets wrapper notifications keep filling the ring while a slow client
        // callback runs.
        if (m_bNewData)		// there might be more data in the buffer
        {
          if (m_bMultiData)   // multi subscribe
          {
            if (m_MultiCallback != null)   // check if client is still subscribed
            {
              Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   call client ...");
 
              m_MultiCallback(m_cbGuid, theArrayItems, theArrayStatus);

              Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   OnDoBackgroundNotifyDataChanged: done multi CB, item[0]: " + theArrayItems[0].Path + " = " + theArrayItems[0].Value.ToString());
            }
          }
          else				// single subscribe
          {
            if (m_Callback != null)   // check if client is still subscribed
            {
              Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   call client ...");
              m_Callback(m_cbGuid, theItem, theStatus);

              Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   OnDoBackgroundNotifyDataChanged: done single CB, " + theItem.Path + " = " + theItem.Value.ToString());
            }
          }
        }
        else
          Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   no new data.");
      }
      Logging.StepOut(SvcEnum.DataSvc, "DataSvc.OnDoBackgroundNotifyDataChanged");
    }

    /// <summary>
    /// Reset Ringbuffer
    /// </summary>
    /// <param name="ItemCount">used to initialize array (single or multi).</param>
    private void InitBackgroundWorkerBuffer(int ItemCount)		// Init Ringbuffer etc.
    {
      Logging.StepIn(SvcEnum.DataSvc, "DataSvc.InitBackgroundWorkerBuffer");
      Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "   init ringbuffer etc ...");

      // With 10 slots, at most 9 entries can wait for delivery before the oldest is overwritten.
      const int nIndex = 10;      // size of ringbuffer

      Monitor.Enter(m_oClientDataLock);
      try
      {
        m_ClientData = new ClientData[nIndex];
        for (int nI = 0; nI < nIndex; nI++)
        {
          m_ClientData[nI] = new ClientData();

          // Single-item slots reuse one-element arrays, and each notification writes element 0.
          // Multi slots start as null because OnMultiDataChanged assigns fresh arrays per
          // notification. A multi subscription of one item also gets the preallocated arrays,
          // which OnMultiDataChanged then replaces.
          if (ItemCount == 1)
          { // single
            m_ClientData[nI].ArrayItems = new Item[1];
            m_ClientData[nI].ArrayStatus = new DataSvcStatus[1];
          }
          else
          { // multi
            m_ClientData[nI].ArrayItems = null;
            m_ClientData[nI].ArrayStatus = null;
          }
        }
        // Resetting both indexes discards any undelivered notifications from an earlier
        // subscription.
        m_nClientDataReceived = 0;
        m_nClientDataSent = 0;
      }
      finally
      {
        Monitor.Exit(m_oClientDataLock);
        Logging.StepOut(SvcEnum.DataSvc, "DataSvc.InitBackgroundWorkerBuffer");
      }
    }

    /// <summary>
    /// Thread safe increment
    /// </summary>
    private void IncrementClientDataReceivedCount()
    {
      // No lock is taken here. Every caller already holds m_oClientDataLock.
      m_nClientDataReceived += 1;
      if (m_nClientDataReceived >= m_ClientData.Length)
      {
        m_nClientDataReceived = 0;
      }
    }

    /// <summary>
    /// Thread safe increment
    /// </summary>
    private void IncrementClientDataSentCount()
    {
      // No lock is taken here. Every caller already holds m_oClientDataLock.
      m_nClientDataSent += 1;
      if (m_nClientDataSent >= m_ClientData.Length)
      {
        m_nClientDataSent = 0;
      }
    }

    /// <summary>
    /// The worker for the next call: one still finishing an earlier call is replaced by a new one
    /// running the same work, because RunWorkerAsync on a busy BackgroundWorker would throw
    /// InvalidOperationException.
    /// </summary>
    internal static BackgroundWorker IdleWorker(ref BackgroundWorker worker, DoWorkEventHandler work)
    {
      if (worker.IsBusy)
      {
        worker = new BackgroundWorker();
        worker.DoWork += work;
      }
      return worker;
    }

    /// <summary>
    /// backgroud worker thread for async reads.
    /// </summary>
    /// <param name="sender">source which fired this event.</param>
    /// <param name="e">EventArgs defintion (general case).</param>
    private void BW_ReadAsync(object sender, DoWorkEventArgs e)
    {
      Logging.StepIn(SvcEnum.DataSvc, "BW_ReadAsync()");

      // ReadAsync passes either an Item or an Item[]. The exact runtime type selects the single or
      // the multi branch.
      if (e.Argument.GetType() == typeof(Item))
      {
        Item theItem = (Item)e.Argument;
        DataSvcStatus theStatus = null;
        try
        {
          DoReadItemHelper(theItem, out theStatus);
        }
        finally
        {
          // Busy is cleared before the callback, so the callback may start another operation on
          // this instance. Because the callback runs in finally, it fires even if the helper
          // throws something other than DataSvcException, and theStatus is then still null.
          this.ResetBusy();
          if (m_ReadAsyncCallback != null)
          {
            m_ReadAsyncCallback(m_cbGuid, theItem, theStatus);
          }
        }
      }
      else
      {
        Item[] theItemArray = (Item[])e.Argument;
        DataSvcStatus[] theStatusArray = null;
        try
        {
          DoReadItemsHelper(theItemArray, out theStatusArray);
        }
        finally
        {
          // Same ordering as the single-item branch; theStatusArray is null if the helper threw.
          this.ResetBusy();
          if (m_MultiReadAsyncCallback != null)
          {
            m_MultiReadAsyncCallback(m_cbGuid, theItemArray, theStatusArray);
          }
        }
      }
      Logging.StepOut(SvcEnum.DataSvc, "BW_ReadAsync()");
    }

    private void DoReadItemHelper(Item item, out DataSvcStatus status)
    {
      try
      {
        DataSvcStatusWrapper oStatus = new DataSvcStatusWrapper();

        DataSvcItem oDataSvcItem = new DataSvcItem(item.Path, item.SymbolicName, item.Value);
        m_oDataSvcWrapper.Read(ref oDataSvcItem, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oStatus, true);

        item.Value = oDataSvcItem.Value;  
        status = new DataSvcStatus((DateTime)oStatus.TimeStamp, oStatus.SequenceNumber, oStatus.ErrorNo);
      }
      catch (TelriVio.DataSvcException ex)
      {
        // A wrapper error is reported through the status, with the error number, the current time
        // and sequence number 0, instead of an exception. item.Value is left unchanged.
        status = new DataSvcStatus(System.DateTime.Now, 0, ex.ErrorNumber);
        Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.DataSvc, ex.ErrorNumber, "DoReadItemHelper: " + ex.Message);
      }
    }

    /// <summary>
    /// Read of multiple items, returns a status per item.
    /// </summary>
    /// <param name="items">array of items.</param>
    /// <param name="status">array of status.</param>
    private void DoReadItemsHelper(Item[] items, out DataSvcStatus[] status)
    {
      status = new DataSvcStatus[items.Length];

      
      try
      {

        DataSvcStatusWrapper[] oDataStatus = new DataSvcStatusWrapper[items.Length];
        DataSvcItem[] oDataSvcItems = new DataSvcItem[items.Length];

        for (int nIndex = 0; nIndex < items.Length; nIndex++)
        {
          oDataSvcItems[nIndex] = new DataSvcItem(items[nIndex].Path, items[nIndex].SymbolicName, items[nIndex].Value);
        }
        oDataSvcItems = m_oDataSvcWrapper.MultiRead(oDataSvcItems, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oDataStatus, true);
        for (int nIndex = 0; nIndex < items.Length; nIndex++)
        {
          items[nIndex].Value = oDataSvcItems[nIndex].Value;
          status[nIndex] = new DataSvcStatus((DateTime)oDataStatus[nIndex].TimeStamp, oDataStatus[nIndex].SequenceNumber, oDataStatus[nIndex].ErrorNo);
        }
      }
      catch (TelriVio.DataSvcException ex)
      {
        for (int nIndex = 0; nIndex < items.Length; nIndex++)
        {
          // One wrapper error gives every item the same status.
          status[nIndex] = new DataSvcStatus(System.DateTime.Now, 0, ex.ErrorNumber);
        }
        Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.DataSvc, ex.ErrorNumber, "DoReadItemsHelper: " + ex.Message);
      }
    }

    /// <summary>
    /// backgroud worker thread for async writes.
    /// </summary>
    /// <param name="sender">source which fired this event.</param>
    /// <param name="e">EventArgs defintion (general case).</param>
    private void BW_WriteAsync(object sender, DoWorkEventArgs e)
    {
      Logging.StepIn(SvcEnum.DataSvc, "BW_WriteAsync()");

      // WriteAsync passes either an Item or an Item[], and the exact runtime type selects the
      // branch.
      if (e.Argument.GetType() == typeof(Item))
      {
        Item theItem = (Item)e.Argument;
        DataSvcStatus theStatus = null;
        try
        {
          DoWriteItemHelper(theItem, out theStatus);
        }
        finally
        {
          // Busy is cleared before the callback so the callback may start another call. The
          // callback also fires, with a null status, if the helper throws something other than
          // DataSvcException.
          this.ResetBusy();

          if (m_WriteAsyncCallback != null)
          {
            m_WriteAsyncCallback(m_cbGuid, theItem, theStatus);
          }
        }
      }
      else
      {
        Item[] theItemArray = (Item[])e.Argument;
        DataSvcStatus[] theStatusArray = null;
        try
        {
          DoWriteItemsHelper(theItemArray, out theStatusArray);
        }
        finally
        {
          this.ResetBusy();

          if (m_MultiWriteAsyncCallback != null)
          {
            m_MultiWriteAsyncCallback(m_cbGuid, theItemArray, theStatusArray);
          }
        }
      }
      Logging.StepOut(SvcEnum.DataSvc, "BW_WriteAsync()");
    }

    private void DoWriteItemHelper(Item item, out DataSvcStatus status)
    {
      try
      {
        DataSvcStatusWrapper oStatus = new DataSvcStatusWrapper();

        DataSvcItem oDataSvcItem = new DataSvcItem(item.Path, item.SymbolicName, item.Value);
        m_oDataSvcWrapper.Write(oDataSvcItem, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oStatus, true);

        status = new DataSvcStatus((DateTime)oStatus.TimeStamp, oStatus.SequenceNumber, oStatus.ErrorNo);
      }
      catch (TelriVio.DataSvcException ex)
      {
        status = new DataSvcStatus(System.DateTime.Now, 0, ex.ErrorNumber);
        Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.DataSvc, ex.ErrorNumber, "DoWriteItemHelper: " + ex.Message);
      }
    }

    /// <summary>
    /// Write of multiple items, returns a status per item.
    /// </summary>
    /// <param name="items">array of items, values must be set.</param>
    /// <param name="status">array of status.</param>
    private void DoWriteItemsHelper(Item[] items, out DataSvcStatus[] status)
    {
      status = new DataSvcStatus[items.Length];
      try
      {
        DataSvcItem[] oDataSvcItems = new DataSvcItem[items.Length];
        DataSvcStatusWrapper[] oDataStatus = new DataSvcStatusWrapper[items.Length];

        for (int nIndex = 0; nIndex < items.Length; nIndex++)
        {
          Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, nIndex, items[nIndex].Path + " " + items[nIndex].Value.ToString());

          // Argument Check
          CheckItem(items[nIndex], true);
          
          oDataSvcItems[nIndex] = new DataSvcItem(items[nIndex].Path, items[nIndex].SymbolicName, items[nIndex].Value);
        }
        m_oDataSvcWrapper.MultiWrite(oDataSvcItems, m_nTimeout, (int)m_ePriorityFlag, m_bSynchronizedMultivarAccess, ref oDataStatus, true);

        for (int nIndex = 0; nIndex < items.Length; nIndex++)
        {
          status[nIndex] = new DataSvcStatus((DateTime)oDataStatus[nIndex].TimeStamp, oDataStatus[nIndex].SequenceNumber, oDataStatus[nIndex].ErrorNo);
        }
      }
      catch (TelriVio.DataSvcException ex)
      {
        for (int nIndex = 0; nIndex < items.Length; nIndex++)
        {
          // One wrapper error gives every item the same status.
          status[nIndex] = new DataSvcStatus(System.DateTime.Now, 0, ex.ErrorNumber);
        }
        Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.DataSvc, ex.ErrorNumber, "DoWriteItemsHelper: " + ex.Message);
      }
    }

    private void RunAsyncGetVariablelist(object sender, DoWorkEventArgs e)
    {
      Logging.StepIn(SvcEnum.DrivesSvc, "BW: DataSvc.RunAsyncGetVariablelist");

      // The indexes must match the packing order in GetVariablelistAsync.
      object[] arg = (object[])e.Argument;

      NCU_AREA area       = (NCU_AREA)arg[0];
      ACX_TYPE type       = (ACX_TYPE)arg[1];
      int areaInd         = System.Convert.ToInt32(arg[2]);
      string language     = System.Convert.ToString(arg[3]);

      // This builds its own wrapper from an empty server string rather than using
      // m_oDataSvcWrapper or m_sServer. The list fetch therefore does not share the instance
      // wrapper with other calls.
      DataSvcWrapper cnc = new DataSvcWrapper("");
      VarListMetadata[] variableMetadata = cnc.GetVariableList((int)area, (int)type, areaInd, language);

      XmlVariableListBuilder xmlVarListBuilder = new XmlVariableListBuilder();

      e.Result = xmlVarListBuilder.MakeXmlVariableList(variableMetadata, area, type, areaInd);

      Logging.StepOut(SvcEnum.DrivesSvc, "BW: DataSvc.RunAsyncGetVariablelist");
    } // RunAsyncGetVariablelist

    private void SetBusy()
    {
      Monitor.Enter(m_oBusy);
      try
      {
        // The test and the set happen under one lock, so two threads cannot both pass.
        if (m_bBusy)
        {
          throw new Siemens.Elsavel.Operate.Services.DataSvcBusyException("Instance busy !");
        }
        m_bBusy = true;
      }
      finally
      {
        Monitor.Exit(m_oBusy);
      }
    }



    private void ResetBusy()
    {
      Monitor.Enter(m_oBusy);
      m_bBusy = false;
      Monitor.Exit(m_oBusy);
    }

    #endregion private functions
  }
}
