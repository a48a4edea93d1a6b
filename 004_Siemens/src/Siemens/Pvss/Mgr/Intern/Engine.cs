/*
 * Routes calls from a native host to handlers for desktop and web session lifecycle, Cns tree
 * resolution and persistence, filter changes and function cache completion. One instance, reached
 * through Singleton, holds the active desktop initialization in m_InvSrvMngrInitDesktop, guarded
 * by Monitor on the instance itself. Web init, web terminate and session add/remove read that
 * reference under the lock and fail with c_ErrNotInitialized when it is null, so a desktop init
 * must be accepted first. Most handlers register the invocation with increment, delegate the work
 * to Helper classes, then answer through replyWhenDone or replyOnAbort. pmeBlWithoutOcs picks the
 * handler from an eInvInterface value and casts the generic invocation to the type that handler
 * expects.
 */
using Siemens.Gms.Mgr.Func;

using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Mgr.Mngr;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.PvssMgrFacade;
using Siemens.Pvss.Types;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;

namespace Siemens.Pvss.Mgr.Intern
{
    /// <summary>
    /// This class Engine implements the "Implementation View" of the Manager Components the other part of the MsgSrv. 
    /// </summary>
    public partial class Engine
        : IPvssMgrEngine
    {
        // client message codes
        private const int c_ErrNotInitialized = 1041;
        /// <summary>
        /// c_ErrNotInitialized is raised when no desktop initialization is registered; c_ErrBusy is
        /// raised when a different desktop initialization arrives while one is already active.
        /// </summary>
        private const int c_ErrBusy = 1145;

        // lazy singleton
        private static System.Lazy<Engine> s_LazySingleton = new Lazy<Engine>(constructEngine);
        /// <summary>
        /// Singleton is the reference to the only instance.
        /// </summary>
        public static Engine Singleton
        {
            // Once the private constructor has run, s_Singleton is set and is returned directly;
            // before that, reading the Lazy runs constructEngine, and the constructor stores the
            // new instance in s_Singleton, so both paths afterwards yield the same object.
            get
            {
                if (false == object.ReferenceEquals(null, s_Singleton))
                {
                    return s_Singleton;
                }
                else
                {
                    return s_LazySingleton.Value;
                }
            }
        }

        /// <summary>
        /// Factory handed to the Lazy; with the default Lazy mode it runs at most once, even when
        /// several threads touch Singleton first at the same time.
        /// </summary>
        private static Engine constructEngine()
        {
            return new Engine();
        }

        // the only instance
        private static Engine s_Singleton;

        // Constructor is private so no other can construct
        private Engine()
        {
            // Storing the instance before the remaining setup makes later Singleton reads bypass
            // the Lazy.
            s_Singleton = this;
            m_ManipList = new List<InvSrvDpManip>();

            // create property compares
            s_PcDpCreation = new PropertyCompare((PropertyCompare.eBits.DpType | PropertyCompare.eBits.DpGrpIwiff), 65537u);
            // The compare objects are static but are built here, so they exist only after the
            // singleton is created; the alert-available compare checks just the SubIndex bit
            // against 0, and the alert-absent compare uses no bits at all.
            s_PcAlertAvailable = new PropertyCompare(PropertyCompare.eBits.SubIndex, 0u);
            s_PcAlertAbsent = new PropertyCompare(default(PropertyCompare.eBits), 0u);
        }

        /// <summary>
        /// Null until blIMngrInitDesktop accepts its first invocation; every reader in this class
        /// takes Monitor on the instance before copying it.
        /// </summary>
        internal InvSrvMngrInitDesktop m_InvSrvMngrInitDesktop = null;

        /// <summary>
        /// Incremented on every accepted desktop init; only the call that finds it at 0 runs early
        /// authorization, so the first call does it and a second call (count 1) skips it.
        /// </summary>
        private int m_CountInitDesktop = 0;

        internal static eCommonAttributes[] s_CommonAttributesDPE;
        internal static eCommonAttributes[] s_CommonAttributesDP;
        internal static int s_DpGetCommentMode = 0;

        private static Regex s_RegexLibrary;
        private static Regex s_RegexHtmlEncode;
        private static Regex s_RegexScaleble;
        private static Regex s_RegexSystemTypes;
        private static MatchEvaluator s_MeHtmlEncode;

        private static PropertyCompare s_PcDpCreation;
        private static PropertyCompare s_PcAlertAvailable;
        private static PropertyCompare s_PcAlertAbsent;

        internal static Gms.Comm.Regex.RegexFunction s_RegexFunction;
        internal static Gms.Comm.Regex.RegexFunctionHierarchy1 s_RegexFunctionHierarchy1;
        internal static Gms.Comm.Regex.RegexFunctionHierarchyN s_RegexFunctionHierarchyN;
        internal static Gms.Comm.Regex.RegexOpenFunction s_RegexOpenFunction;

        internal static Regex s_RegexSplitAt;

        private List<InvSrvDpManip> m_ManipList;

        /// <summary>
        /// Raw native pointers start as null; as unmanaged pointers they are not tracked or moved
        /// by the garbage collector.
        /// </summary>
        static unsafe Gms.TraceCppLib.ITrace* s_pITraceFrontEnd = null;

        static unsafe Gms.TraceCppLib.ITraceBackEnd* s_pITraceBackEnd = null;

        static unsafe ScopeFilter* s_pScopeFilter = null;

        static unsafe Authorization* s_pAuthorization = null;

        internal static unsafe Gms.Security.IOperationContextStore* s_pIOCS = null;
        internal static unsafe Gms.Security.OperationContext* s_pOCinternal = null;
        internal static unsafe Gms.Security.OperationContext* s_pOCnormal = null;

        internal static bool s_UserIdHasBeenSet = false;

        internal static Dictionary<DpIdentifier, CacheGmsAggregator> s_DictAggregator;
        internal static Dictionary<string, CacheGmsView> s_DictView;
        internal static Dictionary<uint, CacheGmsViewIdsPerSystem> s_DictViewIdsPerSystem;

        /// <summary>
        /// method unitTestOnlyRelaxWeightPvss allows to slow down request handling and so see otherwise undetectable effects in inspector gadget.
        /// </summary>
        internal static Int64 unitTestOnlyRelaxWeightPvss(TimeSpan timeToWait)
        {
            // Forwards to the dispatcher's shared throttler and returns its result unchanged.
            return Dispatcher.s_Throttler.unitTestOnlyRelaxWeightPvss(timeToWait);
        }

        /// <summary>
        /// method pmeMorePvssRequestAllowed returns whether the throttler allows more asynchronous PVSS requests.
        /// </summary>
        /// <remarks>C++ managed interop</remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual Boolean pmeMorePvssRequestAllowed()
        {
            // The U1 marshalling makes the native caller receive the Boolean as a single byte.
            return Dispatcher.s_Throttler.isMoreAsynchPvssAllowed();
        }

        /// <summary>
        /// This method pmeWcfSessionAdd is invoked when a session is added
        /// </summary>
        /// <remarks>C++ managed interop</remarks>
        public virtual void pmeWcfSessionAdd(Guid gW)
        {
            // The desktop reference is copied under the lock, so the null check and
            // stopFileTracing see the same object; the missing-init exception is thrown only after
            // the finally has released the lock.
            InvSrvMngrInitDesktop invSrv = null;

            // error handling
            try
            {
                // The same instance lock is taken by the other session and init handlers, so these
                // reads and writes are serialized.
                System.Threading.Monitor.Enter(this);

                // serialize access
                invSrv = m_InvSrvMngrInitDesktop;

                // stop file tracing
                if (false == object.ReferenceEquals(null, invSrv))
                {
                    invSrv.stopFileTracing(gW);
                }
            }
            finally
            {
                // error handling
                System.Threading.Monitor.Exit(this);
            }

            // verify pointer is initialized
            if (object.ReferenceEquals(null, invSrv))
            {
                // create exception
                throw PvssMgrException.CreateWithClientMessage(null, c_ErrNotInitialized, new object[0]);
            }
        }
        /// <summary>
        /// This method pmeWcfSessionRemove is invoked when a session is removed
        /// </summary>
        /// <remarks>C++ managed interop</remarks>
        public virtual void pmeWcfSessionRemove(Guid gW, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool countSession)
        {
            // Compared with countSession so that only sessions counted for licensing are
            // decremented.
            const bool c_SessionsAreCounted = true;
            InvSrvMngrInitDesktop invSrv = null;

            // error handling
            try
            {
                System.Threading.Monitor.Enter(this);

                // serialize access
                invSrv = m_InvSrvMngrInitDesktop;

                // stop file tracing
                if (false == object.ReferenceEquals(null, invSrv))
                {
                    invSrv.stopFileTracing(gW);
                }
            }
            finally
            {
                // error handling
                System.Threading.Monitor.Exit(this);
            }

            // verify pointer is initialized
            if (object.ReferenceEquals(null, invSrv))
            {
                // create exception
                throw PvssMgrException.CreateWithClientMessage(null, c_ErrNotInitialized, new object[0]);
            }
            else if (c_SessionsAreCounted == countSession)
            {
                // Pairs with the +1 in blIMngrInitWeb: a counted web init followed by a counted
                // remove brings the counter back by one; here the session guid is passed, whereas
                // the increments pass Guid.Empty.
                HelperMngr.updateWebClientCounting(invSrv, -1, gW);
            }
        }

        /// <remarks>C++ managed interop</remarks>
        public virtual void pmeBlInitDesktop(Pvss.Mgr.Types.IInv iInv)
        {
            // implementation is forwarded to blIMngrInitDesktop
            blIMngrInitDesktop((InvSrvMngrInitDesktop)iInv);
        }

        /// <remarks>C++ managed interop</remarks>
        public virtual string pmeBlResourceInit(string cmdlineArgument, ref string cmdLineArgsTrace)
        {
            // implementation is forwarded to HelperResources.Init
            string retCode = HelperResources.Init(cmdlineArgument, ref cmdLineArgsTrace);

            // The helper's return value is handed back unchanged; cmdLineArgsTrace is passed by
            // ref, so the helper can replace the caller's string.
            return retCode;
        }

        /// <remarks>C++ managed interop</remarks>
        public virtual void pmeBlWithoutOcs(eInvInterface e1, Pvss.Mgr.Types.IInv iInv)
        {
            // Each case casts iInv to the concrete invocation type of its handler; an iInv of the
            // wrong type makes the cast throw InvalidCastException before the handler runs.
            switch (e1)
            {
                case eInvInterface.IMngrInjectNoIfc:
                    blNoIfcInject((InvBaseFacadeInject)iInv);
                    break;

                case eInvInterface.IMngrTerminateDesktop:
                    blIMngrTerminateDesktop((InvSrvMngrTerminateDesktop)iInv);
                    break;

                case eInvInterface.IMngrInitWeb:
                    blIMngrInitWeb((InvSrvMngrInitWeb)iInv);
                    break;

                case eInvInterface.IMngrReinitWeb:
                    blIMngrReinitWeb((InvBaseReinitWeb)iInv);
                    break;

                case eInvInterface.IMngrTerminateWeb:
                    blIMngrTerminateWeb((InvSrvMngrTerminateWeb)iInv);
                    break;

                case eInvInterface.IMngrTriggerInternals:
                    blIMngrTriggerInternals((InvSrvMngrTriggerInternals)iInv);
                    break;

                case eInvInterface.ICnsSetFilter:
                    blICnsSetFilter((InvSubCnsSetFilter)iInv);
                    break;

                case eInvInterface.IMngrSetRunningEvent:
                    blIMngrSetRunningEvent((InvBaseSetRunningEvent)iInv);
                    break;

                case eInvInterface.IMngrSetEtmTraceLevel:
                    blIMngrSetEtmTraceLevel((InvBaseSetEtmTraceLevel)iInv);
                    break;

                case eInvInterface.ITraceTrace:
                    // Trace gets the session name taken from the invocation itself.
                    var inv = (InvTraceTrace)iInv;
                    Trace(inv, inv.m_SessionName);
                    break;

                case eInvInterface.ITraceMark:
                    blITraceMark((InvTraceMark)iInv);
                    break;

                default:
                    // An unhandled value is only logged; no handler runs and the invocation
                    // receives no reply here.
                    TrcWrp.Err(iInv, "Missing code for eInvInterface={0}", e1);
                    break;
            }
        }

        /// <summary>
        /// Registers the invocation, builds the Cns views for the requested system in the
        /// operation's language, stores them on the invocation and replies with true.
        /// </summary>
        private void blICnsResolveViews(InvSrvCnsResolveViews invSrv)
        {
            PvssMgrException pmEx = null;

            // admin and trace
            invSrv.increment(bRegister: true);

            // resolve the views
            invSrv.m_CnsViewsResolved = HelperCns.FactoryCnsViews(invSrv.m_System, invSrv.ContOperation.IndexLangText);

            // deliver exception or reply
            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                // pmEx is never assigned above, so this reply path is the one taken.
                invSrv.replyWhenDone(true);
            }
        }

        /// <summary>
        /// Persists the Cns tree below m_CnsTreeNode through HelperCns.RecursivelyPersist, then
        /// refreshes the view type when the node carries a view, and replies with true.
        /// </summary>
        private void blICnsPersist(InvSrvCnsPersist invSrv)
        {
            const bool c_RegexIncludeDeleteInner = true;

            // the execution status of a service probably would want to be accessible
            PvssMgrException pmEx = null;

            invSrv.increment(bRegister: true);

            VisitFmt vf = null;

            // Trace output is set up only when a trace extension exists and its IsCall equals the
            // true constant; otherwise vf stays null, and that null also skips the closing
            // HardCallNoStack below.
            if (null != invSrv.TrcExt && c_RegexIncludeDeleteInner == invSrv.TrcExt.IsCall)
            {
                vf = invSrv.TrcExt.Vf;
                invSrv.VisitOverride(vf, "blICnsPersist");
                // Output from the recursive helper goes to an indented formatter derived from the
                // one the override was recorded on.
                vf = vf.Indent(false, 2);
            }
            // setup parameter
            bool writeRequired = false;

            // execute helper method
            HelperCns.RecursivelyPersist(vf, ref writeRequired, invSrv, invSrv.m_CnsTreeNode);
            // m_CnsViewType is recomputed only when the node has a view; otherwise its previous
            // value is left untouched.
            if (false == object.ReferenceEquals(null, invSrv.m_CnsTreeNode._cnsView))
            {
                invSrv.m_CnsViewType = HelperCns.ResolveCnsViewType(invSrv.m_CnsTreeNode, null);
            }

            if (null != vf)
            {
                TrcStatic.HardCallNoStack(invSrv.TrcExt);
            }

            // verify exception noexcept
            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                invSrv.replyWhenDone(true);
            }
        }

        /// <summary>
        /// Resolves Cns tree nodes by data point identifier(s), by pattern or by alias path,
        /// depending on m_Kind, and stores the matches on the invocation before replying.
        /// </summary>
        private void blICnsResolveNodes(InvSrvCnsResolveNodes invSrv)
        {
            // the execution status of a service probably would want to be accessible
            PvssMgrException pmEx = null;

            // admin and trace
            invSrv.increment(bRegister: true);

            // Runs before the switch so the alias regex is ready for whichever kind the helpers
            // need.
            invSrv.prepareAliasRegex();

            // setup parameter
            switch (invSrv.m_Kind)
            {
                case InvSrvCnsResolveNodes.eKind.ByDpId:
                    {
                        // setup result
                        invSrv.m_Nodes = new List<CnsTreeNode[]>();
                        // execute helper method
                        HelperCns.ResolveNodesDpId(invSrv, invSrv.m_DpIdentifier, invSrv.m_Nodes);
                        break;
                    }

                // m_NodesArr runs parallel to m_DpIdentifiers: slot i holds the node arrays found
                // for identifier i.
                case InvSrvCnsResolveNodes.eKind.ByDpIds:
                    {
                        int ndxArr;

                        // setup result
                        invSrv.m_NodesArr = new List<CnsTreeNode[]>[invSrv.m_DpIdentifiers.Length];

                        for (ndxArr = 0; ndxArr < invSrv.m_DpIdentifiers.Length; ndxArr += 1)
                        {
                            try
                            {
                                // The list is created before the lookup, so if the lookup throws,
                                // the slot still holds a list (empty or partly filled) rather than
                                // null, and the loop carries on with the next identifier.
                                invSrv.m_NodesArr[ndxArr] = new List<CnsTreeNode[]>();
                                DpIdentifier dpIdentifier = invSrv.m_DpIdentifiers[ndxArr];

                                // execute helper method
                                HelperCns.ResolveNodesDpId(invSrv, dpIdentifier, invSrv.m_NodesArr[ndxArr]);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        break;
                    }

                case InvSrvCnsResolveNodes.eKind.ByPattern:
                // Both pattern kinds go through the same helper, which reads the pattern details
                // from the invocation itself.
                case InvSrvCnsResolveNodes.eKind.ByAliasPattern:
                    {
                        // setup result
                        invSrv.m_Nodes = new List<CnsTreeNode[]>();
                        // execute helper method
                        HelperCns.ResolveNodesPattern(invSrv, invSrv.m_Nodes);
                        break;
                    }

                case InvSrvCnsResolveNodes.eKind.ByData:
                    {
                        // setup result
                        invSrv.m_Nodes = new List<CnsTreeNode[]>();
                        // execute helper method
                        HelperCns.ResolveNodesAlias(invSrv, invSrv.m_Path, invSrv.m_Nodes);
                        break;
                    }

                default:
                    {
                        // An unknown kind throws out of the handler before any reply is sent.
                        throw new NotImplementedException(string.Format(CultureInfo.InvariantCulture, "eKind={0}", invSrv.m_Kind));
                    }
            }

            // verify exception noexcept
            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                invSrv.replyWhenDone(true);
            }
        }

        private void contSubscribeICnsObserve(InvSrvCnsObserve invSrv, PvssMgrException pmEx)
        {
            // Delegates to the generic subscribe completion with the invocation's call context and
            // the given exception.
            InvNotifySubscribe<ICnsReply, ContextICnsService, ICnsNotify, ContextICnsSubscribe>.onSubscribe(invSrv, invSrv.ContCall, pmEx);
        }

        /// <summary>
        /// Copies both filter arrays onto the observed subscription, then queues a notification
        /// through the Facade instead of replying directly.
        /// </summary>
        private void blICnsSetFilter(InvSubCnsSetFilter invSrv)
        {
            InvSrvCnsObserve invSrvObserve = (InvSrvCnsObserve)invSrv.Subscription;
            // setup parameter
            invSrvObserve.m_ArrFilterFull = invSrv.m_ArrFilterFull;
            invSrvObserve.m_ArrFilterAfterSystem = invSrv.m_ArrFilterAfterSystem;

            PvssMgrException pmEx = null;
            InvNotCnsSetFilter invNot = new InvNotCnsSetFilter(invSrv, pmEx);
            Facade.Singleton.enqueueNotify(invNot);
        }

        /// <summary>
        /// Builds a Function from each master XML value; when the full cache is requested, resolves
        /// its command definition and requires a matching managed function type before verifying it
        /// and keeping it.
        /// </summary>
        private void blICacheCompleteMaster(InvSrvCacheCompleteMaster invSrv)
        {
            int indexLangText = invSrv.ContOperation.IndexLangText;
            var a = new List<Function>(invSrv.m_ArrDpVariant.Length);

            foreach (DpVariant e1 in invSrv.m_ArrDpVariant)
            {
                // error handling
                try
                {
                    var dpIdentifier = e1._dpIdentifier.ToDpId();
                    var sXml = e1.Variant.StringValue;

                    System.String[] sArr = Function.PeekXmlMaster(sXml);

                    int fId = -1;
                    // The identifier argument is fixed at -1 and the origin marks the function as
                    // built from master input.
                    Function e2 = HelperFunc.ConstructFunction(invSrv, dpIdentifier, sXml, sArr, 0, fId, default(eXmlTarget), Function.eOrigin.MasterInput);
                    Function ufi = null;
                    // Command definition and type lookup happen only for eCachePart.Complete; for
                    // other cache parts ufi stays null when passed to FunctionVerify.
                    if ((eCachePart.Complete == invSrv.m_CachePart))
                    {
                        HelperCmdDef.ResolveCmdDef1(e2);
                        ufi = HelperFunc.FunctionTypeMngd(e2.m_FunctionId);

                        if (null == ufi)
                        {
                            // A function without a managed type is dropped silently, with no trace
                            // entry.
                            continue;
                        }
                    }

                    // Verification here uses language index 0, whereas contCacheIFuncReadN passes
                    // the operation's language index.
                    HelperFunc.FunctionVerify(e2, ufi, 0);

                    // collect into
                    a.Add(e2);
                }
                catch (Exception exc)
                {
                    object[] arg = { e1 };
                    // A failure on one entry is traced with that entry, and the entry is left out;
                    // the remaining entries are still processed.
                    TrcWrp.Exc(exc, invSrv, "DpVariant={0}", arg);
                }
            }

            // The array keeps input order, minus skipped or failed entries; for example, 3 inputs
            // with one missing type give 2 functions.
            invSrv.m_ArrFunction = a.ToArray();
            PvssMgrException pmEx = null;
            if (null != pmEx)
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                // The reply is sent with false, unlike the read continuations, which forward
                // onHotlink.
                invSrv.replyWhenDone(false);
            }
        }

        /// <summary>
        /// overload used when read on hot link completes
        /// </summary>
        private void contCacheIFuncReadN(InvSrvCacheCompleteMaster invSrv, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool onHotlink, Function[] arrFunction)
        {
            int indexLangText = invSrv.ContOperation.IndexLangText;
            PvssMgrException pmEx = null;
            // A null array leaves the previously stored m_ArrFunction in place and still replies.
            if (false == object.ReferenceEquals(null, arrFunction))
            {
                invSrv.m_ArrFunction = arrFunction;

                int ndx;
                for (ndx = 0; ndx < arrFunction.Length; ndx += 1)
                {
                    Function e1 = arrFunction[ndx];
                    Function ufi = null;
                    if (eCachePart.Complete == invSrv.m_CachePart)
                    {
                        HelperCmdDef.ResolveCmdDef1(e1);
                        ufi = HelperFunc.FunctionTypeMngd(e1.m_FunctionId);
                    }
                    // For non-Complete cache parts ufi is null here, as in the master path.
                    HelperFunc.FunctionVerify(e1, ufi, indexLangText);
                }
            }

            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                // onHotlink is forwarded, so the reply tells whether the read came from a hot
                // link.
                invSrv.replyWhenDone(onHotlink);
            }
        }

        /// <summary>
        /// overload used when read on hot link completes
        /// </summary>
        private void contCacheIFuncRead(InvSrvCacheCompleteMaster invSrv, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool onHotlink, Function function)
        {
            PvssMgrException pmEx = null;
            if (false == object.ReferenceEquals(null, function))
            {
                // m_ArrFunction must already be set when a function arrives; the loop checks every
                // cached function for a mapper named after the read function.
                Function[] arrFunction = invSrv.m_ArrFunction;
                int ndx;
                for (ndx = 0; ndx < arrFunction.Length; ndx += 1)
                {
                    var fromMapper = arrFunction[ndx].mapperGet(function.Name);
                    if (false == object.ReferenceEquals(null, fromMapper))
                    {
                        // mapper is expected - check conformance
                        Function functionOpt = null;
                        // Conformance is checked without an optional function, which is passed as
                        // null.
                        HelperFunc.FunctionVerifyMapper(fromMapper, function, functionOpt);
                    }
                }
            }

            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                invSrv.replyWhenDone(onHotlink);
            }
        }

        /// <summary>
        /// Requires a registered desktop init, attaches the web client to it, and adds one to the
        /// licence counter when the session both asks to be counted and the Facade confirms
        /// counting.
        /// </summary>
        private void blIMngrInitWeb(InvSrvMngrInitWeb invSrv)
        {
            const bool c_SessionsAreCounted = true;
            InvSrvMngrInitDesktop m;
            m = null;

            // the execution status of a service probably would want to be accessible
            PvssMgrException pmEx = null;

            // error handling
            try
            {
                System.Threading.Monitor.Enter(this);

                // serialize access
                m = m_InvSrvMngrInitDesktop;
            }
            finally
            {
                // error handling
                System.Threading.Monitor.Exit(this);
            }

            // verify service available
            if (object.ReferenceEquals(null, m))
            {
                // create exception
                throw PvssMgrException.CreateWithClientMessage(null, c_ErrNotInitialized, new object[0]);
            }

            // Runs outside the lock, using the desktop reference copied while it was held.
            HelperMngr.initWebClient(m, invSrv);

            // append one to desktop's session counter
            if (c_SessionsAreCounted == invSrv.m_IncludeForLicenceCounting && c_SessionsAreCounted == Facade.Singleton.VerifySessionLicenseCounting(invSrv.m_GuidSession))
            {
                // Both conditions must be true; a session that asks to be counted but is not
                // confirmed by the Facade attaches without changing the counter.
                HelperMngr.updateWebClientCounting(m, 1, Guid.Empty);
            }

            // deliver optional exception or reply
            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                invSrv.replyWhenDone(false);
            }
        }

        /// <summary>
        /// Counts again each listed session that the Facade reports as licence-counted, adding one
        /// per session to the desktop counter.
        /// </summary>
        private void blIMngrReinitWeb(InvBaseReinitWeb iInv)
        {
            const bool c_SessionsAreCounted = true;

            int ndx;
            for (ndx = 0; ndx < iInv.m_Sessions.Length; ndx += 1)
            {
                var guidSession = iInv.m_Sessions[ndx];

                // sessions are already counted
                if (c_SessionsAreCounted == Facade.Singleton.VerifySessionLicenseCounting(guidSession))
                {
                    // Uses Guid.Empty as in blIMngrInitWeb; two confirmed sessions raise the
                    // counter by two.
                    HelperMngr.updateWebClientCounting(m_InvSrvMngrInitDesktop, 1, Guid.Empty);
                }
            }
        }

        /// <summary>
        /// Accepts one desktop initialization for the life of the engine: the first call registers
        /// it, a repeat of the same invocation continues with it, and any other invocation is
        /// rejected as busy; every accepted call then runs the dispatcher, station and file-tracing
        /// setup.
        /// </summary>
        private void blIMngrInitDesktop(InvSrvMngrInitDesktop invSrv)
        {
            PvssMgrException pmEx = null;
            // error handling
            try
            {
                System.Threading.Monitor.Enter(this);

                // subscription or call
                if (false == object.ReferenceEquals(null, m_InvSrvMngrInitDesktop))
                {
                    // Identity, not equality, decides: only the very same invocation object may
                    // re-enter.
                    if (false == object.ReferenceEquals(invSrv, m_InvSrvMngrInitDesktop))
                    {
                        // create exception
                        throw PvssMgrException.CreateWithClientMessage(null, c_ErrBusy, new object[0]);
                    }

                    // continue existing
                    invSrv = m_InvSrvMngrInitDesktop;
                }
                else
                {
                    // create and register until terminate
                    invSrv.increment(bRegister: false);
                    // remember active desktop service
                    m_InvSrvMngrInitDesktop = invSrv;
                }

                // assign the local host name as workstation when not supplied by the comm stack server
                if (false == object.ReferenceEquals(null, invSrv.ContOperation) && false == invSrv.m_IncludeCcomStackServer)
                {
                    // When the communication-stack server does not supply the workstation, the
                    // local DNS host name is used, and initStation below receives it.
                    invSrv.ContOperation.m_Workstation = System.Net.Dns.GetHostName();
                }

                int count;
                count = m_CountInitDesktop;
                m_CountInitDesktop = count + 1;

                // Only the first accepted call initializes authorization; later calls skip
                // straight to dispatcher and station setup.
                if (0 == count)
                {
                    // initialize manager part
                    bool cacheBasicRequired = 0 != (eInitCache.Basic & invSrv.m_InitCache);
                    // Web impersonation is switched on only when the invocation does not set the
                    // user id itself.
                    bool activateWebImpersonation = false == invSrv.m_DoSetUserId;
                    initEarlyAuthorization(cacheBasicRequired, activateWebImpersonation);
                    invSrv.stspCall("Done with early Authorization::createNewAuthorizationComponent(cacheBasicRequired={0}, activateWebImpersonation={1})", new object[] { cacheBasicRequired, activateWebImpersonation });
                }

                // initialize helper on demand
                Dispatcher.start(invSrv);

                // initialize station
                initStation(invSrv.ContOperation.m_Workstation);
                // Like Dispatcher.start above and prepareFileTracing below, initStation runs on
                // every accepted call, not only the first.
                invSrv.stspCall("Done with Authorization::initStation({0})", new object[] { invSrv.ContOperation.m_Workstation });

                // prepare file tracing
                invSrv.prepareFileTracing();
            }
            finally
            {
                // error handling
                System.Threading.Monitor.Exit(this);
            }

            // execution status of a service should be accessible
            if (null != pmEx)
            {
                // An exception is traced with the invocation and rethrown after the lock has been
                // released by the finally.
                TrcWrp.Exc(pmEx, invSrv);
                throw pmEx;
            }

            // operation replies
            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
        }

        /// <summary>
        /// Requires a registered desktop init and detaches the web client from it; unlike
        /// pmeWcfSessionRemove, this path does not change the licence counter.
        /// </summary>
        private void blIMngrTerminateWeb(InvSrvMngrTerminateWeb invSrv)
        {
            InvSrvMngrInitDesktop m;
            m = null;

            // the execution status of a service probably would want to be accessible
            PvssMgrException pmEx = null;

            // error handling
            try
            {
                System.Threading.Monitor.Enter(this);

                // serialize access
                m = m_InvSrvMngrInitDesktop;
            }
            finally
            {
                // error handling
                System.Threading.Monitor.Exit(this);
            }

            // verify desktop available
            if (object.ReferenceEquals(null, m))
            {
                // create exception
                throw PvssMgrException.CreateWithClientMessage(null, c_ErrNotInitialized, new object[0]);
            }

            // Called outside the lock with the reference copied under it, so the desktop
            // invocation read here stays the same even if the field changes.
            HelperMngr.terminateWebClient(m);

            // deliver optional exception or reply
            if (false == object.ReferenceEquals(null, pmEx))
            {
                invSrv.replyOnAbort(pmEx);
            }
            else
            {
                // The reply is sent with false, as in blIMngrInitWeb.
                invSrv.replyWhenDone(false);
            }
        }
    }
}
