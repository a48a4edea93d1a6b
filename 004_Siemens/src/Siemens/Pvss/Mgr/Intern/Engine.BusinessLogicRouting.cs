namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Alert;
  using Siemens.Pvss.Mgr.Auth;
  using Siemens.Pvss.Mgr.Cns;
  using Siemens.Pvss.Mgr.Dp;
  using Siemens.Pvss.Mgr.Mngr;
  using Siemens.Pvss.Mgr.Tree;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  /// <summary>
  /// The operation-context entry: routes a request by its interface to its handler while the
  /// request's operation context is the current one. Subscriptions first connect to the runtime
  /// and then continue in their cont* handler; reads that the runtime answers continue with its
  /// answer.
  /// </summary>
  public partial class Engine
  {
    [ThreadStatic]
    internal static ContextOperation s_ContextOperationCurrent;

    public virtual void pmeBl(eInvInterface e1, IInv iInv)
    {
      ContextOperation previous = s_ContextOperationCurrent;
      s_ContextOperationCurrent = ((InvBase)iInv).ContOperation;
      try
      {
        switch (e1)
        {
          case eInvInterface.ICnsResolveViews: blICnsResolveViews((InvSrvCnsResolveViews)iInv); break;
          case eInvInterface.ICnsPersist: blICnsPersist((InvSrvCnsPersist)iInv); break;
          case eInvInterface.ICnsResolveNodes: blICnsResolveNodes((InvSrvCnsResolveNodes)iInv); break;
          case eInvInterface.ICnsObserve: contSubscribeICnsObserve((InvSrvCnsObserve)iInv, subscribeCns((InvSrvCnsObserve)iInv)); break;
          case eInvInterface.ICacheCompleteMaster: blICacheCompleteMaster((InvSrvCacheCompleteMaster)iInv); break;
          case eInvInterface.IDp2ReadAttributes: blIDp2ReadAttributes((InvSrvDp2ReadAttributes)iInv); break;
          case eInvInterface.IDp2ReadProperties1: blIDp2ReadProperties1((InvSrvDp2ReadProperties1)iInv); break;
          case eInvInterface.IDp2ReadRuntimeProperties: blIDp2ReadRuntimeProperties((InvSrvDp2ReadRuntimeProperties)iInv); break;
          case eInvInterface.IDp2WriteProperties: blIDp2WriteProperties((InvSrvDp2WriteProperties)iInv); break;
          case eInvInterface.IDp2CopyDp: contIDp2CopyDp((InvSrvDp2CopyDp)iInv); break;
          case eInvInterface.IDp2ResolveGlobalDps: blIDp2ResolveGlobalDps((InvSrvDp2ResolveGlobalDps)iInv); break;
          case eInvInterface.IDp2Cov: contSubscribeIDp2Cov((InvSrvDp2Cov)iInv, subscribeDp2Cov((InvSrvDp2Cov)iInv)); break;
          case eInvInterface.IDp2CovRemove: blIDp2Remove((InvSubDp2CovRemove)iInv); break;
          case eInvInterface.IDpResolveDp: blIDpResolveDp((InvSrvDpResolve)iInv); break;
          case eInvInterface.IDpImport: createImportDps((InvSrvDpImport)iInv); contIDpImport((InvSrvDpImport)iInv); break;
          case eInvInterface.IDpReadPeriod: blIDpReadPeriod((InvSrvDpReadPeriod)iInv); break;
          case eInvInterface.IDpReadTag: contIDpReadTag((InvSrvDpReadTag)iInv, readTags((InvSrvDpReadTag)iInv)); break;
          case eInvInterface.IDpReadTagCnsUpwards: blIDpReadTagCnsUpwards((InvSrvDpReadTagCnsUpwards)iInv); break;
          case eInvInterface.IDpReadCnsUpwards: blIDpReadCnsUpwards((InvSrvDpReadCnsUpwards)iInv); break;
          case eInvInterface.IDpCov: contSubscribeIDpCov((InvSrvDpCov)iInv, subscribeDpCov((InvSrvDpCov)iInv)); break;
          case eInvInterface.IDpCovQuery: contSubscribeIDpCovQuery((InvSrvDpCovQuery)iInv, subscribeDpCovQuery((InvSrvDpCovQuery)iInv)); break;
          case eInvInterface.IDpManip: hookSubscribeIDpManip((InvSrvDpManip)iInv); contSubscribeIDpManip((InvSrvDpManip)iInv, null); break;
          case eInvInterface.IDpCovRemove: blIDpRemove((InvSubDpCovRemove)iInv); break;
          case eInvInterface.ITreeGetChilds: blITreeGetChilds((InvSrvTreeGetChilds)iInv); break;
          case eInvInterface.IFuncRead: readFunction((InvSrvFuncRead)iInv); break;
          case eInvInterface.IFuncGetProperties: blIFuncGetProperties((InvSrvFuncGetProperties)iInv); break;
          case eInvInterface.IAlertCov: contSubscribeIAlertCov((InvSrvAlertCov)iInv, subscribeAlerts((InvSrvAlertCov)iInv)); break;
          case eInvInterface.IAuthGetUserId: blIAuthGetUserId((InvSrvAuthGetUserId)iInv); break;
          case eInvInterface.IAuthIsUserEnabled: blIAuthIsUserEnabled((InvSrvAuthIsUserEnabled)iInv); break;
          case eInvInterface.IAuthCheckContext: blIAuthCheckContext((InvSrvAuthCheckContext)iInv); break;
          case eInvInterface.IMngrInitDesktop: pmeBlInitDesktop(iInv); break;
          default: pmeBlWithoutOcs(e1, iInv); break;
        }
      }
      catch (PvssMgrException pmEx)
      {
        ((InvBase)iInv).replyOnAbort(pmEx);
      }
      finally
      {
        s_ContextOperationCurrent = previous;
      }
    }

    /// <summary>
    /// Connects each of the request's elements to the runtime; each connection is kept under its key
    /// (its index) with its handle and value, and each change reaches the request as a notification.
    /// Returns the connect error of a datapoint that does not exist.
    /// </summary>
    private static PvssMgrException subscribeDpCov(InvSrvDpCov invSrv)
    {
      foreach (DpIdentifier id in (DpIdentifier[])invSrv.m_DpIdentifiers)
      {
        string name = id.NameElementIdAndAbove;
        if (!global::DpStore.Exists(name))
        {
          return PvssMgrException.CreateWithClientMessage(null, (int)PvssMgrErrors.eErrors.ERR_DP_NOT_EXISTING_STATIC_ERROR, new object[] { name });
        }
        ulong handle = global::DpStore.Subscribe(name, (element, value) => invSrv.notify(new DpVariant(element, value)));
        invSrv.m_DictSrv[invSrv.m_DictSrv.Count] = Tuple.Create(handle, new DpVariant[] { new DpVariant(id, global::DpStore.Get(name)) });
      }
      return null;
    }

    /// <summary>
    /// Connects each requested property's element to the runtime, kept under its key (its index);
    /// each change reaches the request as the property's value. Returns the message of a property
    /// that does not resolve.
    /// </summary>
    private static PvssMgrException subscribeDp2Cov(InvSrvDp2Cov invSrv)
    {
      foreach (DpVariantProperty dvp in invSrv.m_DpProperties)
      {
        Siemens.Gms.Mgr.Dp.DpProperty dpp = resolvePropertyElement(invSrv, dvp, eControl.Online);
        if (dpp.HasClientMessage) return PvssMgrException.CreateWithClientMessage(null, dpp.m_ClientMessage);
        string property = dvp.m_PropertyName;
        ulong handle = global::DpStore.Subscribe(dpp.m_DpIdentifier.NameElementIdAndAbove, (element, value) => invSrv.notify(new DpVariantProperty(new DpVariant(element, value), property)));
        invSrv.m_DictSrv[invSrv.m_DictSrv.Count] = Tuple.Create(handle, new DpVariantProperty[] { dvp });
      }
      return null;
    }

    /// <summary>
    /// Connects the elements the request's query selects; each change comes as the query's values,
    /// held back while the system's identifiers must be reloaded. A query the runtime refuses is
    /// the connect error.
    /// </summary>
    private static PvssMgrException subscribeDpCovQuery(InvSrvDpCovQuery invSrv)
    {
      string[] elements = global::DpStore.Query(invSrv.m_SqlQuery);
      if (null == elements) return PvssMgrException.CreateWithClientMessage(null, PVSSXMgrCompat.eReadResult.FbbWorkerFailed, "IDp", invSrv.m_SqlQuery);
      foreach (string name in elements)
      {
        invSrv.m_Handles.Add(global::DpStore.Subscribe(name, (element, value) =>
        {
          var invNot = new InvNotDpCovQueryValues { m_DpVariants = new DpVariant[] { new DpVariant(element, value) } };
          if (!SystemRegistry.Singleton.onHotlinkCovQuery(SystemLookup.OwnSystem.SystemNumber, invNot, invSrv)) invSrv.notify(invNot);
        }));
      }
      return null;
    }

    /// <summary>Connects to the runtime's alerts; each comes to the request converted from its native attribute list.</summary>
    private static unsafe PvssMgrException subscribeAlerts(InvSrvAlertCov invSrv)
    {
      invSrv.m_Handles.Add(global::DpStore.SubscribeAlerts(p => invSrv.notify(resolveDpId(IowaConvert.AtdvMngd((global::AlertAttrList*)p, invSrv.ContOperation.IndexLangText), false))));
      return null;
    }

    /// <summary>
    /// Observes the datapoints linked under name-service nodes: a change is notified when the
    /// datapoint is linked under a node the observation's filter selects (any node while no filter
    /// is set).
    /// </summary>
    private static PvssMgrException subscribeCns(InvSrvCnsObserve invSrv)
    {
      invSrv.m_Handles.Add(global::DpStore.Subscribe("*", (element, value) =>
      {
        string dp = element.Split('.')[0];
        string[] filters = invSrv.m_ArrFilterFull;
        if (global::DpStore.s_CnsLinks.Any(kv => kv.Value == dp && (null == filters || filters.Any(f => System.Text.RegularExpressions.Regex.IsMatch(kv.Key, "^" + System.Text.RegularExpressions.Regex.Escape(f).Replace("\\*", ".*") + "$")))))
          invSrv.notify(new DpVariant(element, value));
      }));
      return null;
    }

    /// <summary>Reads the tags ("Dp.Tag = value" elements below each datapoint) the runtime holds for a tag request.</summary>
    private static Tuple<int, Tuple<ClientMessageImpl, Dictionary<string, string>>[]> readTags(InvSrvDpReadTag invSrv)
    {
      DpIdentifier[] ids = invSrv.m_ArrDpId;
      invSrv.m_ListIndexOrig = Enumerable.Range(0, ids.Length).ToList();
      invSrv.m_ArrTagRpl = new TagRpl[ids.Length];
      invSrv.increment(true);
      var result = new Tuple<ClientMessageImpl, Dictionary<string, string>>[ids.Length];
      for (int i = 0; i < ids.Length; i++)
      {
        string dp = ids[i].NameDpIdAndAbove;
        if (!global::DpStore.Exists(dp))
        {
          result[i] = Tuple.Create(new ClientMessageImpl((int)PvssMgrErrors.eErrors.ERR_DP_NOT_EXISTING_STATIC_ERROR, dp), (Dictionary<string, string>)null);
          continue;
        }
        var tags = new Dictionary<string, string>();
        foreach (string name in global::DpStore.Names(dp + ".Tags.*"))
        {
          tags[name.Substring(dp.Length + 6)] = Convert.ToString(global::DpStore.Get(name), System.Globalization.CultureInfo.InvariantCulture);
        }
        result[i] = Tuple.Create((ClientMessageImpl)null, tags);
      }
      return Tuple.Create(ids.Length, result);
    }

    /// <summary>
    /// For each requested datapoint: its CNS node (first path in name order) and the nodes above it, with the
    /// tags of the datapoint each is linked to; continues once per request with its results.
    /// </summary>
    internal void readTagsCnsUpwards(InvSrvDpReadTagCnsUpwards invSrv)
    {
      DpIdentifier[] reqs = invSrv.m_ArrReq;
      invSrv.m_ArrListCnt = new List<CnsTreeNode>[reqs.Length];
      invSrv.m_ArrListRpl = new List<TagCnsUpwardsRpl>[reqs.Length];
      for (int idx = 0; idx < reqs.Length; idx++)
      {
        string name = reqs[idx].Name;
        string path = HelperCns.FirstCnsPath(name);
        var nodes = new List<CnsTreeNode>();
        var results = new List<Tuple<ClientMessageImpl, Dictionary<string, string>>>();
        for (string p = path; !String.IsNullOrEmpty(p); p = p.Contains("/") ? p.Substring(0, p.LastIndexOf('/')) : null)
        {
          string dp = global::DpStore.CnsLinkedDp(p);
          nodes.Add(new CnsTreeNode(p, null == dp ? null : new DpIdentifier(dp)));
          Dictionary<string, string> tags = null;
          if (null != dp)
          {
            tags = new Dictionary<string, string>();
            foreach (string n in global::DpStore.Names(dp + ".Tags.*"))
              tags[n.Substring(dp.Length + 6)] = Convert.ToString(global::DpStore.Get(n), System.Globalization.CultureInfo.InvariantCulture);
          }
          results.Add(Tuple.Create((ClientMessageImpl)null, tags));
        }
        invSrv.m_ArrListCnt[idx] = nodes;
        invSrv.increment(true);
        contIDpReadTagCnsUpwards(invSrv, Tuple.Create(idx, results.ToArray()));
      }
    }

    /// <summary>
    /// First step of an import: creates in the runtime each datapoint that does not exist yet and
    /// gives each its reply (Info bit 32 when created); the import continues after the creation.
    /// </summary>
    private static void createImportDps(InvSrvDpImport invSrv)
    {
      invSrv.increment(true);
      ImportDp[] arr = invSrv.m_ArrImportDp;
      invSrv.m_ArrImportDpReply = new ImportDpRpl[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        bool created = global::DpStore.Create(arr[i].m_DpIdentifier.NameDpIdAndAbove, arr[i].m_DpType);
        invSrv.m_ArrImportDpReply[i] = arr[i].m_ImportDpReply = new ImportDpRpl(arr[i].m_DpIdentifier, created);
      }
    }

    /// <summary>Reads a function from the runtime's function store and continues with it.</summary>
    private void readFunction(InvSrvFuncRead invSrv)
    {
      invSrv.increment(true);
      Function function = Cache.InternalGetFunction((FunctionId)invSrv.m_FunctionId, false);
      if (null == function)
      {
        invSrv.replyOnAbort(PvssMgrException.CreateWithClientMessage(null, PVSSXMgrCompat.eReadResult.IDNotInSystem, invSrv.m_FunctionId));
        return;
      }
      // The runtime's own view of a type function is its datapoint type, which the store keeps
      // as the function's elements.
      if (function.IsType) invSrv.m_FunctionTypeFromPvss = new Function(function);
      contFuncIFuncRead(invSrv, false, function);
    }
  }
}
