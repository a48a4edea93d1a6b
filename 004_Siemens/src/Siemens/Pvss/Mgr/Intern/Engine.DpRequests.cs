/*
 * Serves datapoint, tag, CNS, tree and function requests for the manager engine, plus a few static
 * helpers. Most handlers follow one pattern: a "bl" method calls increment(true) on the request
 * object, does its work through helper classes, caches or NativeHalf calls, and ends with
 * replyWhenDone, or with replyOnAbort when a PvssMgrException has been recorded. "cont" methods
 * receive the results of an earlier step and write them into the same request's arrays before
 * replying. Problems found along the way are raised as PvssMgrException carrying a read result
 * code. The static members read the project's config files, HTML-encode text, clean up
 * subscription contexts and start internal checks that hand work on to native code or to a query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Siemens.Gms.Comm.RegexKeys;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Mgr.Alert;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Mgr.Mngr;
using Siemens.Pvss.Mgr.Tree;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;


#pragma warning disable
namespace Siemens.Pvss.Mgr.Intern
{
#region "intersection" with cpp code

	/// <summary>
	///	Manager-Engine: upcall dispatcher DispToHlw
	/// </summary>
	// =============================================================================================
	public partial class Engine : IPvssMgrEngine
	{

		/// <summary>
		/// Resolves the requested identifiers, checks read access, and builds m_IndxInReply so that
		/// each distinct non-empty identifier goes to the native read only once. An empty id gets
		/// Int32.MaxValue and an immediate DPIdentifierInvalid result with an empty value list. The
		/// first occurrence of an id gets its position in m_DpIdsForIowa. A repeat gets that
		/// position plus Int32.MinValue, which is negative. Example: ids [A, B, A, empty] give [0,
		/// 1, Int32.MinValue, Int32.MaxValue] and m_DpIdsForIowa [A, B].
		/// </summary>
		private unsafe void blIDpReadPeriod(InvSrvDpReadPeriod invSrv)
		{
			bool bHelpBool = true;
			PvssMgrException pmEx = null;
			
			#region "increment"

			invSrv.increment(true);

			#endregion

			#region "resolve DpIdentifiers"

			// Resolved identifiers are written back into m_DpIds, so the access check and the
			// empty test below work on the resolved values.
			HelperSem	helpSem = new HelperSem(invSrv, eControl.CallstackForRead, invSrv.m_DpIds);
			ClientMessageImpl	clr = new ClientMessageImpl();
			
			for (int ii = 0; ii < invSrv.m_DpIds.Length; ii++)
			{
				invSrv.m_DpIds[ii] = helpSem.resolveDpIdentifier(invSrv, eControl.CallstackForRead, clr, ii, invSrv.m_DpIds[ii]);
			}

			#endregion

			// Access is checked before any native read is issued, so a rejected request never
			// reaches ReadPeriod.
			HelperAuthorization.authorizationDpeAccess(invSrv, Gms.Security.PlugIn.DPE_AccessType.READ, invSrv.m_DpIds);
			
			invSrv.m_DpTimeQualityVariants = new DpTimeQualityVariants[invSrv.m_DpIds.Length];
			invSrv.m_IndxInReply = new int[invSrv.m_DpIds.Length];

			List<DpIdentifier>	dpIds = new List<DpIdentifier>();
			int iFound;

			for (int ii = 0; ii < invSrv.m_DpTimeQualityVariants.Length; ii++)
			{			
				if (bHelpBool == invSrv.m_DpIds[ii].IsEmpty)
				{
					// we do not ask for that value from the driver because we have an empty DPID
					// so we will create the reply ourselves right here
 					invSrv.m_DpTimeQualityVariants[ii] = new DpTimeQualityVariants(invSrv.m_DpIds[ii], PVSSXMgrCompat.eReadResult.DPIdentifierInvalid, new object[]{invSrv.m_DpIds[ii]});
					invSrv.m_DpTimeQualityVariants[ii]._tqvs = new List<TimeQualityVariant>();
					invSrv.m_IndxInReply[ii] = Int32.MaxValue;
				}
				else
				{
					// IndexOf searches linearly, so deduplication time grows with the square of
					// the number of ids.
					iFound = dpIds.IndexOf(invSrv.m_DpIds[ii]);
					if (-1 != iFound)
					{
						invSrv.m_IndxInReply[ii] = iFound + Int32.MinValue;
					}
					else
					{
						invSrv.m_IndxInReply[ii] = dpIds.Count;
						dpIds.Add(invSrv.m_DpIds[ii]);
					}
				}
			}

			// When every id is empty, the native read is skipped and the request replies with the
			// locally built results only.
			if (dpIds.Count > 0)
			{
				invSrv.m_DpIdsForIowa = dpIds.ToArray();
				NativeHalf.ReadPeriod(Dispatcher.s_pManager, invSrv);
			}
			
			#region "increment"

			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(true);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}

			#endregion
		}


		private void blIDpReadCnsUpwards(InvSrvDpReadCnsUpwards invSrv)
		{
			PvssMgrException pmEx = null;

			#region "increment"

			invSrv.increment(true);

			#endregion

			HelperCns.ProcessCnsUpwards(invSrv);

			#region "increment"

			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(true);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}


			#endregion
		}


		/// <summary>
		/// Hands the subscription result to the shared InvNotifySubscribe helper together with the
		/// request's continuation; the other contSubscribe methods do the same for their own notify
		/// and context types.
		/// </summary>
		private void contSubscribeIDpCovQuery(InvSrvDpCovQuery invSrv, PvssMgrException pmEx)
		{
			InvNotifySubscribe<IDpReply, ContextIDpService, IDpCovQueryNotify, ContextIDpCovQuerySubscribe>.onSubscribe(invSrv, invSrv.ContCall, pmEx);
		}


		private void contSubscribeIDpManip(InvSrvDpManip invSrv, PvssMgrException pmEx)
		{
			InvNotifySubscribe<IDpReply, ContextIDpService, IDpManipNotify, ContextIDpManipSubscribe>.onSubscribe(invSrv, invSrv.ContCall, pmEx);
		}


		/// <summary>
		/// t2.Item2 holds one result per entry of m_ListIndexOrig, in the same order, and each
		/// result is stored at its original position in m_ArrTagRpl. A null client message means
		/// success, and the dictionary is then cut to the requested keys. Otherwise the reply
		/// carries the message instead of tags.
		/// </summary>
		private void contIDpReadTag(InvSrvDpReadTag invSrv, Tuple<int, Tuple<ClientMessageImpl, Dictionary<string, string>>[]> t2)
		{
			int iLangText = invSrv.ContOperation.IndexLangText;
			int indxOrig;
			PvssMgrException pmEx = null;

			List<int>	idxsOrig = invSrv.m_ListIndexOrig;

			for (int ii = 0; ii < t2.Item2.Length; ii++)
			{
				indxOrig = idxsOrig[ii];
				Tuple<ClientMessageImpl, Dictionary<string, string>> t2oo = t2.Item2[ii];
				if (ReferenceEquals(null, t2oo.Item1))
				{
					// success
					Dictionary<string, string>	helpDict = t2oo.Item2;

					enforceTagFilter(helpDict, invSrv.m_Keys);

					invSrv.m_ArrTagRpl[indxOrig] = new TagRpl(invSrv.m_ArrDpId[indxOrig], helpDict);
				}
				else
				{
					// failure
					invSrv.m_ArrTagRpl[indxOrig] = new TagRpl(invSrv.m_ArrDpId[indxOrig], t2oo.Item1);
				}
			}
			
			#region "check success of task/subtask"
			
			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(true);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}
			
			#endregion
		}
 
 
		private void blIDpReadTagCnsUpwards(InvSrvDpReadTagCnsUpwards invSrv)
		{
			PvssMgrException pmEx = null;

			#region "increment"

			invSrv.increment(true);

			#endregion
			
			HelperCns.ProcessTagCnsUpwards(invSrv);

			#region "increment"

			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(true);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}

			#endregion
		}
		
		
		/// <summary>
		/// t2.Item1 selects the server request, and its results must pair one to one with the nodes
		/// in m_ArrListCnt[idxSrv]; a count mismatch raises ConfigErrCnsDatabase with both counts.
		/// Only nodes with a non-empty tag dictionary get a TagCnsUpwardsRpl, so the reply list can
		/// be shorter than listCnt.
		/// </summary>
		private void contIDpReadTagCnsUpwards(InvSrvDpReadTagCnsUpwards invSrv, Tuple<int, Tuple<ClientMessageImpl, Dictionary<string, string>>[]> t2)
		{
			int iLangText = invSrv.ContOperation.IndexLangText;
			PvssMgrException pmEx = null;

			int	idxSrv = t2.Item1;
			Tuple<ClientMessageImpl, Dictionary<string, string>>[]	resOfSrv = t2.Item2;

			List<CnsTreeNode> listCnt = invSrv.m_ArrListCnt[idxSrv];
			if (listCnt.Count != resOfSrv.Length)
			{
				throw PvssMgrException.CreateWithClientMessage(null, PVSSXMgrCompat.eReadResult.ConfigErrCnsDatabase, listCnt.Count, resOfSrv.Length,
					String.Format(CultureInfo.InvariantCulture, "Index={0}: {1}", idxSrv, invSrv.m_ArrReq[idxSrv]));
			}
			
			// Creates a fresh list for this server index, replacing any earlier one.
			invSrv.m_ArrListRpl[idxSrv] = new List<TagCnsUpwardsRpl>();

			for (int ii = 0; ii < resOfSrv.Length; ii++)
			{
				Dictionary<string, string> getAtrv = resOfSrv[ii].Item2;
				if (ReferenceEquals(null, getAtrv) || getAtrv.Count <= 0)
				{
					continue;
				}

				enforceTagFilter(getAtrv, invSrv.m_Keys);
				if (getAtrv.Count <= 0)
				{
					continue;
				}

				invSrv.m_ArrListRpl[idxSrv].Add(new TagCnsUpwardsRpl(listCnt[ii], getAtrv));
			}

			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(true);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}
		}


		/// <summary>
		/// Shapes dict in place so that it holds exactly the requested keys. With an empty key set
		/// it is left untouched. Example: dict {a:1, b:2} with keys {a, c} becomes {a:1, c:null}.
		/// </summary>
		private void enforceTagFilter(Dictionary<string, string> dict, HashSet<string> keys)
		{
			if (keys.Count > 0)
			{
				// The keys are copied first, because removing entries while enumerating the
				// dictionary itself would throw.
				foreach (string ee in new List<string>(new List<string>(dict.Keys)))
				{
					if (!keys.Contains(ee))
					{
						dict.Remove(ee);
					}
				}

				// every requested key is present in the result, missing ones without value
				foreach (string kk in keys)
				{
					if (!dict.ContainsKey(kk))
					{
						dict.Add(kk, null);
					}
				}
			}
		}


		/// <summary>
		/// Registers the manipulation subscription through addManip and replies with
		/// replyWhenDone(false), unlike the read handlers, which pass true.
		/// </summary>
		private void hookSubscribeIDpManip(InvSrvDpManip invSrv)
		{
			PvssMgrException pmEx = null;

			# region "add to manip"

			addManip(invSrv);

			#endregion

			#region "increment"

			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(false);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}

			#endregion
		}

	
		/// <summary>
		/// The request is removed from the manip registrations before the shared unsubscribe
		/// cleanup runs.
		/// </summary>
		private void hookUnsubscribeIDpManip(InvSrvDpManip invSrv)
		{
			PvssMgrException pmEx = null;

			# region "remove from manip"

			removeManip(invSrv);

			#endregion

			#region "cleanup"

			InvNotifySubscribe<IDpReply, ContextIDpService, IDpManipNotify, ContextIDpManipSubscribe>.onUnsubscribe(invSrv, pmEx);

			#endregion
		}

	
		private void contSubscribeIDpCov(InvSrvDpCov invSrv, PvssMgrException pmEx)
		{
			InvNotifySubscribe<IDpReply, ContextIDpService, IDpCovNotify, ContextIDpCovSubscribe>.onSubscribe(invSrv, invSrv.ContCall, pmEx);
		}
		

		/// <summary>
		/// Looks up the hotlink entry by m_KeySub in the subscription's m_DictSrv, removes it, and
		/// disconnects the native connection whose handle is stored in Item1. An unknown key raises
		/// NotRegistered, and nothing is disconnected.
		/// </summary>
		private unsafe void blIDpRemove(InvSubDpCovRemove invSrv)
		{
			bool boolAlwaysTrue = true;			   // boolean always true
			int		key;                       			        // key to find the hotlink entry
			Tuple<ulong, DpVariant[]> hlDpCov = null;			// hotlink entry
			PvssMgrException pmEx = null;
			InvSrvDpCov dp = (InvSrvDpCov)invSrv.Subscription;  // the cast is safe

			// lookup key in the directory
			key = invSrv.m_KeySub;
			hlDpCov = null;
			if (boolAlwaysTrue == dp.m_DictSrv.TryGetValue(key, out hlDpCov))
			{
				dp.m_DictSrv.Remove(key);
				NativeHalf.DisconnectDpCov(hlDpCov.Item1);
			}
			else
			{
				throw PvssMgrException.CreateWithClientMessage(null, PVSSXMgrCompat.eReadResult.NotRegistered);
			}
			#region cleanup
			
			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(false);
			}
			else 
			{ 
				invSrv.replyOnAbort(pmEx);
			}

			#endregion
		}


		private void contSubscribeIAlertCov(InvSrvAlertCov invSrv, PvssMgrException pmEx)
		{
			InvNotifySubscribe<IAlertReply, ContextIAlertService, IAlertNotify, ContextIAlertSubscribe>.onSubscribe(invSrv, invSrv.ContCall, pmEx);
		}


		/// <summary>
		/// When the parent's node type is below Node6, both cache dictionaries stay locked for the
		/// whole recursive walk. For types from Node2 upward, the per-system entries for the
		/// parent's system number are passed in; below Node2, nulls are passed. Parents at Node6 or
		/// above are walked without locks and with null dictionaries.
		/// </summary>
		private unsafe void blITreeGetChilds(InvSrvTreeGetChilds invSrv) 
		{
			PvssMgrException pmEx = null;

#region "increment"

			invSrv.increment(true);

#endregion
			DpIdentification*	aDpIdsSys = NativeHalf.DpIdentificationPtr();
			
			if ((int)NodeType.Node6 > (int)invSrv.m_Parent.NodeType)
			{
				try
				{
					// Both locks are taken in the order s_DictFunctionIdType then s_DictGenConfig
					// and released in reverse order; any code that locks both must keep the same
					// order to avoid deadlock.
					Monitor.Enter(Cache.s_DictFunctionIdType);
					Monitor.Enter(Cache.s_DictGenConfig);
					
					Cache.Dict1FunctionId ftIdTypes = null;
					Cache.Dict1GenConfig genDict12 = null;   

					if ((int)NodeType.Node2 <= (int)invSrv.m_Parent.NodeType)
					{
						// TryGetValue leaves the out value null when the system has no entry, so
						// the walk then receives a null dictionary.
						Cache.s_DictFunctionIdType.TryGetValue(invSrv.m_Parent.DpIdentifier._systemNumber, out ftIdTypes);
						Cache.s_DictGenConfig.TryGetValue(invSrv.m_Parent.DpIdentifier._systemNumber, out genDict12);
					}
					
					blITreeGetChildsResolveRecursive(
						aDpIdsSys, invSrv, invSrv.m_Parent, ftIdTypes, genDict12, (int)invSrv.m_NumberOfHierarchies);
				}
				finally
				{
					Monitor.Exit(Cache.s_DictGenConfig);
					Monitor.Exit(Cache.s_DictFunctionIdType);
				}
			}
			else
			{
				Cache.Dict1FunctionId ftIdTypes = null;
				Cache.Dict1GenConfig genDict12 = null;   

				blITreeGetChildsResolveRecursive(
					aDpIdsSys, invSrv, invSrv.m_Parent, ftIdTypes, genDict12, (int)invSrv.m_NumberOfHierarchies);
			}
			
			#region "cleanup"
			
			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(true);
			}
			else
			{ 
				invSrv.replyOnAbort(pmEx);
			}
			
			#endregion
		}


		/// <summary>
		/// The first function delivered is stored in m_Function and verified against
		/// m_FunctionTypeFromPvss, and its command definitions are resolved unless s_CacheNoCmdDef
		/// is set. Later deliveries are only compared against it. A mapper of the same name must
		/// match, and a missing mapper records a Severe exception on the request rather than
		/// aborting it. A null function changes nothing, and the reply passes onHotlink on.
		/// </summary>
		private void contFuncIFuncRead(InvSrvFuncRead invSrv, [MarshalAs(UnmanagedType.U1)] bool onHotlink, Gms.Mgr.Func.Function function)
		{
			int iLangText = invSrv.ContOperation.IndexLangText;
			PvssMgrException pmEx = null;
			
			// read upcall
			// we "merge" the function only in this case.
			// otherwise there is nothing to do
			if (!ReferenceEquals(null, function))
			{
				if (ReferenceEquals(null, invSrv.m_Function))
				{
					invSrv.m_Function = function;
					
					//function verification:
					//* the function of type or semantic must have the same name
					//* the function of type or semantic must have the same state type
					HelperFunc.FunctionVerify(function, invSrv.m_FunctionTypeFromPvss, iLangText);

					if (!CmdLineArgs.s_CacheNoCmdDef)
					{
						// resolve the command functions
						HelperCmdDef.ResolveCmdDef1(function);
					}
				}
				else
				{
					// A later function is checked against the mapper of the same name in the first
					// stored function.
					Gms.Mgr.Func.Mapper mapperPrev = invSrv.m_Function.mapperGet(function.Name);
					if (!ReferenceEquals(null, mapperPrev))
					{
						Gms.Mgr.Func.Function functionRef = null;
						
						//mapper verification:
						//* An existing mapper must have the same access path according to name
						HelperFunc.FunctionVerifyMapper(mapperPrev, function, functionRef);
					}
					else
					{
						// function with same ID from other database has not the same name that is suggested by first database                            
						invSrv.addException(Siemens.Pvss.Mgr.Trace.ePrio.Severe, null, PVSSXMgrCompat.eReadResult.PreviousAndNewFunctionsHaveNotTheSameName, invSrv.m_Function.Name, function.FunctionId);
					}
				}
			}

			#region "increment"

			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(onHotlink);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}

			#endregion
		}


		/// <summary>
		/// A function id missing from the cache raises IDNotInSystem. A type function yields its
		/// enabled type properties and a semantic function its semantic properties, both filtered
		/// by m_FilterUsage, and the list is stored on the request as an array.
		/// </summary>
		private void blIFuncGetProperties(InvSrvFuncGetProperties invSrv)
		{
			PvssMgrException pmEx = null;

#region "increment"

			invSrv.increment(true);

#endregion

			Gms.Mgr.Func.Function function = Cache.InternalGetFunction(invSrv.m_FunctionId, false);
			if (ReferenceEquals(null, function))
			{
				throw PvssMgrException.CreateWithClientMessage(null, PVSSXMgrCompat.eReadResult.IDNotInSystem, invSrv.m_FunctionId);
			}

			List<string>	pr = null;

			if (function.IsType)
			{
				// its a type function
				pr = HelperFunc.GetAllTypeProperties(function, Gms.Mgr.Dp.eSelection.Enabled, invSrv.m_FilterUsage, null, null);
			}
			else if (function.IsSemantic)
			{
				// its a semantic function
				pr = HelperFunc.GetAllSemanticProperties(invSrv, function, null, null, invSrv.m_FilterUsage, null, null);
			}
			
			invSrv.m_Properties = pr.ToArray();

#region "cleanup"

			if (ReferenceEquals(null, pmEx))
			{
				invSrv.replyWhenDone(true);
			}
			else
			{
				invSrv.replyOnAbort(pmEx);
			}

#endregion
		}


		/// <summary>
		/// Builds ProjectInfo from native values, then scans two files under the project path. In
		/// &lt;Path&gt;\config\config it looks for proj_path, quoted or not, and for pmonPort; in
		/// &lt;Path&gt;\config\progs it looks for the "-num" value on WCCOACComMgr lines. Each file
		/// is closed in a finally block, even when reading or number conversion throws.
		/// </summary>
		internal static Mngr.ManagerInfo.ProjectInfo getProjectInfo()
		{
			bool bAlwaysTrue = true;
			String path = NativeHalf.his();

			Mngr.ManagerInfo.ProjectInfo ret = new Mngr.ManagerInfo.ProjectInfo(path, NativeHalf.hiu(), 1u == NativeHalf.ibv() ? true : false, NativeHalf.hit(), NativeHalf.hiw(), LanguageDef.s_ArrProject);
			
			if (!ReferenceEquals(null, ret))
			{
				StreamReader fp = null;

				try
				{
					// ExplicitCapture keeps only the named groups, so each match reports either
					// projPath or pmonPort.
					Regex projPathRegex = new Regex(@"(^*proj_path *= *""?(?<projPath>[^""]*)|^*pmonPort *= *(?<pmonPort>[0-9]*))",
						RegexOptions.ExplicitCapture | RegexOptions.Singleline | RegexOptions.CultureInvariant);
					
					fp = new StreamReader(String.Format(CultureInfo.InvariantCulture, @"{0}\config\config", ret.Path));
					String strLine = fp.ReadLine();
					// Bit 0x01 marks a proj_path and bit 0x02 a pmonPort, and reading stops as
					// soon as both are set (0x03). Until then every proj_path line adds to Paths,
					// and a later pmonPort overwrites an earlier one.
					int found = 0;
					
					while (!ReferenceEquals(null, strLine))
					{
						foreach (Match match in projPathRegex.Matches(strLine))
						{
							if (bAlwaysTrue == match.Groups["projPath"].Success)
							{
								ret.Paths.Add(match.Groups["projPath"].Value);
								found = found | 0x01;
							}
							else if (bAlwaysTrue == match.Groups["pmonPort"].Success)
							{
								// Convert.ToInt32 throws FormatException on an empty capture, such
								// as "pmonPort =" with no digits, and the exception leaves the
								// method after the finally block closes the file.
								ret.m_PmonPort = Convert.ToInt32(match.Groups["pmonPort"].Value);
								found = found | 0x02;
							}
						}
						if (0x03 == found)
						{
							break;
						}
						strLine = fp.ReadLine();
					}
				}
				finally
				{
					if (!ReferenceEquals(null, fp)) { fp.Close(); }
				}

				try
				{
					Regex mngrIdRegex = new Regex(@"^WCCOACComMgr.*-num (?<mngrId>[0-9]+)",
						RegexOptions.ExplicitCapture | RegexOptions.Singleline | RegexOptions.CultureInvariant);

					fp = new StreamReader(String.Format(CultureInfo.InvariantCulture, @"{0}\config\progs", ret.Path));
					String strLine;
					// The whole file is always read, because break only leaves the match loop; the
					// last matching line therefore sets m_CcomMngrId.
					while (!ReferenceEquals(null, (strLine = fp.ReadLine())))
					{
						foreach (Match match in mngrIdRegex.Matches(strLine))
						{
							if (bAlwaysTrue == match.Groups["mngrId"].Success)
							{
								ret.m_CcomMngrId = Convert.ToInt32(match.Groups["mngrId"].Value);
								break;
							}
						}
					}
				}
				finally
				{
					if (!ReferenceEquals(null, fp)) { fp.Close(); }
				}
			}

			return ret;
		}


		/// <summary>
		/// A null input yields an empty string; otherwise every match of s_RegexHtmlEncode is
		/// replaced through s_MeHtmlEncode.
		/// </summary>
		internal static string htmlEncode(string @in)
		{
			if (ReferenceEquals(null, @in)) { return String.Empty; }

			return s_RegexHtmlEncode.Replace(@in, s_MeHtmlEncode);
		}


		/// <summary>
		/// Maps a match to its entity by which named group succeeded, testing lt, gt, sp and amp in
		/// that order. A match with none of these groups throws ApplicationException.
		/// </summary>
		internal static string htmlEncodeEvaluator(Match match)
		{
			bool bAlwaysTrue = true;
			
			// CRTICIAL: order matters!
			if (bAlwaysTrue == match.Groups["lt"].Success) { return "&lt;"; }
			if (bAlwaysTrue == match.Groups["gt"].Success) { return "&gt;"; }
			if (bAlwaysTrue == match.Groups["sp"].Success) { return "&nbsp;"; }
			if (bAlwaysTrue == match.Groups["amp"].Success) { return "&amp;"; }
			throw new ApplicationException("Unexpected matching");
		}
		

		/// <summary>
		/// The desktop is terminated before the four subscription contexts run their cleanup, and
		/// the result is the sum of the counts they return.
		/// </summary>
		internal static int dispatcherLastMinuteCleanup(InvSrvMngrInitDesktop invSrv)
		{
			HelperMngr.terminateDesktop(invSrv, null);

			return
				ContextIDpCovSubscribe.s_Singleton.dispatcherLastMinuteCleanup() +
				ContextIDpCovQuerySubscribe.s_Singleton.dispatcherLastMinuteCleanup() +
				ContextIAlertSubscribe.s_Singleton.dispatcherLastMinuteCleanup() +
				ContextICnsSubscribe.s_Singleton.dispatcherLastMinuteCleanup();
		}


		/// <summary>
		/// Turns the native error class into a client message and wraps it in a PvssMgrException,
		/// with inner as the cause.
		/// </summary>
		internal static unsafe PvssMgrException ctorPvssMgrException(Exception inner, ErrClass* pEc)
		{
			return PvssMgrException.CreateWithClientMessage(inner, ctorClientMessageImpl(pEc));
		}


		// arg *invSrv created with operator new
		internal static unsafe void triggerCheckMissingDirty(InvSrvMngrTriggerInternals invSrv)
		{
			// Collects the cached functions of the given system that have more than one available
			// replica, reporting progress for each function id. The collected ids go, with a newly
			// allocated native HlwaCheckMissingDirty block, to CheckMissingDirty. Nothing is
			// allocated when no function qualifies.
			bool bAlwaysTrue = true;

			FunctionId[]	functionIds = Cache.InternalGetFunctionIds(
				invSrv.m_System._systemNumber, bAlwaysTrue, bAlwaysTrue);

			// there can be more than the system functions
			Queue<FunctionId> miss = new Queue<FunctionId>();

			int noOfReplicas, indxReplicas, replicasAvailable;
			int indexFunctionIds = 0;

			// indxReplicas is reset in the increment clause, which also runs after continue, so
			// replica counting starts at zero for each function. Example: ReplicaAvailable [true,
			// false, true] counts 2 and queues the id, while [true] counts 1 and is skipped.
			for (indxReplicas = 0; indexFunctionIds < functionIds.Length; indexFunctionIds++, indxReplicas = 0)
			{
				FunctionId progressTag = functionIds[indexFunctionIds];
				
				invSrv.notifyProgress(0, functionIds.Length, indexFunctionIds);

				// An id without a cached function is skipped after its progress has been reported.
				Siemens.Gms.Mgr.Func.Function hlItemFn = Cache.InternalGetFunction(progressTag, false);
				
				if (ReferenceEquals(null, hlItemFn))
				{
					continue;
				}
				
				bool[]	availableReplica = hlItemFn.ReplicaAvailable;
				
				for(noOfReplicas = 0; indxReplicas < availableReplica.Length; indxReplicas++) 
				{
					if (bAlwaysTrue == availableReplica[indxReplicas]) { noOfReplicas++; }
				}

				if (noOfReplicas <= 1)
				{
					continue;
				}

				miss.Enqueue(progressTag);
			}

			if (miss.Count > 0)
			{
				// The native block is freed here only if handing over did not complete; once CheckMissingDirty
				// returns, the block is not deleted here.
				HlwaCheckMissingDirty* aStruct = (HlwaCheckMissingDirty*)NativeHalf.@new((uint)sizeof(HlwaCheckMissingDirty));
				// A null allocation skips the call but still sets handedOver, so delete is never
				// called on a null block.
				bool handedOver = false;
				try
				{
					if (null != aStruct)
					{
						NativeHalf.CheckMissingDirty(aStruct, invSrv, miss);
					}
					handedOver = true;
				}
				finally
				{
					if (!handedOver)
					{
						NativeHalf.delete(aStruct, (uint)sizeof(HlwaCheckMissingDirty));
					}
				}
			}
		}


		// arg *invSrv created with operator new
		internal static void triggerCheckAddressConfig(InvSrvMngrTriggerInternals invSrv)
		{
			// The query's answer comes back to the same request: then its elements are checked.
			if (!ReferenceEquals(null, invSrv.m_Strings))
			{
				contCheckAddressConfig(invSrv);
				return;
			}

			#region "increment"

			// On the first pass, the request is incremented and a remote query is issued for all
			// elements whose ':_distrib.._driver' is above zero on the system named by
			// m_System._name. A false return from doIDpReadQuery raises FbbWorkerFailed.
			invSrv.increment(true);

			#endregion
			
			if (!Facade.Singleton.doIDpReadQuery(
				invSrv, String.Format(CultureInfo.InvariantCulture,
				@"SELECT ':_distrib.._driver' FROM '*' REMOTE '{0}' WHERE ':_distrib.._driver' > 0",
				invSrv.m_System._name)))
			{
				throw PvssMgrException.CreateWithClientMessage(
					null, PVSSXMgrCompat.eReadResult.FbbWorkerFailed,
					"Facade", "doIDpReadQuery()");
			}
		}

	}

#endregion	// "intersection" with cpp code

}
