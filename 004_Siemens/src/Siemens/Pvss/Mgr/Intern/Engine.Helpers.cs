/*
 * Builds HTML report rows for text groups and language texts, keeps a lock-guarded list of
 * datapoint manipulation subscribers, and turns datapoint create and delete events into queued
 * notifications for matching subscribers. It also runs consistency checks on type and semantic
 * functions, writing findings to a VisitFmt, and rewrites datapoint identifiers in place, for
 * example by expanding them to a default config attribute. addManip, removeManip, onCreate and
 * onDelete all lock m_ManipList, and the two event handlers enqueue only after releasing it. Both
 * function checks start with checkConsistencyFunctionDp, and the semantic check then calls
 * checkConsistencyMapper. initScopeFilter sets the shared s_pScopeFilter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Siemens.Gms.Comm;
using Siemens.Gms.FilterResolution;
using Siemens.Gms.Security.PlugIn;
using Siemens.Gms.Mgr.Func;

using Siemens.Pvss.Mgr.Api;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Mgr.Tree;
using Siemens.Pvss.Types;


namespace Siemens.Pvss.Mgr.Intern
{
	public partial class Engine : IPvssMgrEngine
	{
		// report helpers

		internal static void rprtTextGroup(System.IO.StreamWriter wrHtml, string libName, TxGroupId tgi, ref int cntText, ref int cntChar)
		{
			var prop = Cache.GetTxGroupRaw(tgi, 0);

			if (null != libName)
				wrHtml.WriteLine("<h1><a name='T-{0}'>{0}</a> (in library={1})</h1>", tgi.NameDpId, libName);
			else
				wrHtml.WriteLine("<h1><a name='T-{0}'>{0}</a> (no library)</h1>", tgi.NameDpId);

			// The colgroup spans one column per language plus the five fixed columns named in this
			// header, so three languages give a span of 8.
			wrHtml.WriteLine("<table class='dsc visTxt' cellspacing='0'><colgroup><col span='{0}'/></colgroup><tr><th>Key/Value</th><th>Text_Info</th><th>DisplayAttr_Color</th><th>DisplayAttr_Icon</th><th>Super_Text_Group_Index</th>", Mngr.LanguageDef.s_NumberOfLanguages + 5);
			for (int l = 0; l < Mngr.LanguageDef.s_NumberOfLanguages; l++)
				wrHtml.Write("<th>{0}</th>", Mngr.LanguageDef.s_ArrDotNetLocale[l]);
			wrHtml.Write("</tr>");

			// cntText goes up by one per item, and cntChar adds the lengths of that item's
			// non-empty texts, so an item with texts of 2 and 3 characters adds 1 and 5.
			for (int i = 0; i < prop.Items.Length; i++)
			{
				TxGroupRaw.Item item = prop.Items[i];

				cntText++;

				// The first cell shows the row index and the key joined by a slash, e.g. "0/1".
				wrHtml.Write("<tr><td>{0}/{1}</td><td>{2}</td><td>{3}</td>", i, item.Key_Value, item.Text_Info, item.DisplayAttr_Color);
				wrHtml.Write("<td>{0}</td>", HelperFormat.StringAsIs(item.DisplayAttr_Icon));
				wrHtml.Write("<td>{0}</td>", item.Super_Text_Group_Index);

				for (int l = 0; l < Mngr.LanguageDef.s_NumberOfLanguages; l++)
				{
					string txt = item.Text.Content[l];

					// A null text and an empty text both produce the same error cell and add
					// nothing to cntChar.
					if (String.IsNullOrEmpty(txt))
						wrHtml.Write("<td class='error'>String.Empty</td>");
					else
					{
						wrHtml.Write("<td>{0}</td>", htmlEncode(txt));
						cntChar += txt.Length;
					}
				}

				wrHtml.WriteLine("</tr>");
			}

			wrHtml.WriteLine("</table>");
		}

		/// <summary>
		/// Writes one table row per entry of lt.Content, taking each locale label from
		/// s_ArrDotNetLocale by position; a null or empty text gets a marker cell instead of the
		/// text.
		/// </summary>
		internal static void rprtLangText(System.IO.StreamWriter wrHtml, LangText lt)
		{
			if (null != lt)
			{
				if (null != lt.Content)
				{
					// Every branch below advances l, so the locale label stays aligned with the
					// entry's position even after a null entry hits continue.
					int l = 0;
					foreach (string txt in lt.Content)
					{
						if (null == txt)
						{
							string lng = Mngr.LanguageDef.s_ArrDotNetLocale[l++];
							wrHtml.Write("<tr><td>{0}</td><td>null</td></tr>", lng);
							continue;
						}

						if (txt.Length > 0)
						{
							string lng = Mngr.LanguageDef.s_ArrDotNetLocale[l++];
							wrHtml.Write("<tr><td>{0}</td><td>{1}</td></tr>", lng, htmlEncode(txt));
						}
						else
						{
							string lng = Mngr.LanguageDef.s_ArrDotNetLocale[l++];
							wrHtml.Write("<tr><td>{0}</td><td class='error'>String.Empty</td></tr>", lng);
						}
					}
				}
				else
					wrHtml.Write("<tr><td colspan='2' class='error'>missing Description!</td></tr>");
			}
			else
				wrHtml.Write("<tr><td colspan='2' class='error'>null-Description!</td></tr>");
		}

		// ManipList & (create/delete) ---------------

		internal void addManip(InvSrvDpManip invSrv)
		{
			// The same lock guards the enumeration in onCreate and onDelete, so the list cannot
			// change while those loops run.
			lock (m_ManipList)
			{
				// Registering the same subscriber twice throws client message 1039 and leaves the
				// list unchanged.
				if (!m_ManipList.Contains(invSrv))
					m_ManipList.Add(invSrv);
				else
				{
					throw PvssMgrException.CreateWithClientMessage(null, 1039, new object[] { });
				}
			}
		}

		internal void removeManip(InvSrvDpManip invSrv)
		{
			lock (m_ManipList)
			{
				// Remove returns false for a subscriber that was never added or was already
				// removed, which throws client message 1040.
				if (!m_ManipList.Remove(invSrv))
				{
					throw PvssMgrException.CreateWithClientMessage(null, 1040, new object[] { });
				}
			}
		}

		/// <summary>
		/// Queues a delete notification for every registered subscriber whose type filter names
		/// this datapoint's type exactly, and for subscribers that have no filter at all.
		/// </summary>
		internal void onDelete(DpIdentifier dpId)
		{
			// Created only on the first match, so it stays null when no subscriber matches.
			List<InvNotDpManipDelete> call_listDeleteNot = null;
			lock (m_ManipList)
			{
				string nameDpType = dpId.NameDpType;
				foreach (InvSrvDpManip manip in m_ManipList)
				{
					bool found = false;

					// A null filter matches every type, while an empty filter array matches none.
					if (null != manip.m_TypeFilter)
					{
						foreach (string filt in manip.m_TypeFilter)
						{
							if (nameDpType == filt)
							{
								found = true;
								break;
							}
						}
					}
					else
						found = true;

					if (!found)
						continue;

					// If building one notification throws, only that subscriber is skipped and the
					// loop goes on.
					try
					{
						InvNotDpManipDelete not = new InvNotDpManipDelete(manip, dpId, null);
						if (null == call_listDeleteNot)
							call_listDeleteNot = new List<InvNotDpManipDelete>();

						call_listDeleteNot.Add(not);
					}
					catch (Exception /*ignored*/) { }
				}
			}
			// Notifications are enqueued after the lock is released, in list order, so queue work
			// never runs while m_ManipList is held.
			if (null != call_listDeleteNot)
			{
				foreach (InvNotDpManipDelete not in call_listDeleteNot)
					Facade.Singleton.enqueueNotify(not);

				call_listDeleteNot.Clear();
			}
		}

		/// <summary>
		/// Works like onDelete, but creates InvNotDpManipCreate notifications for the created
		/// datapoint.
		/// </summary>
		internal void onCreate(DpIdentifier dpId)
		{
			List<InvNotDpManipCreate> call_listCreateNot = null;
			lock (m_ManipList)
			{
				string nameDpType = dpId.NameDpType;
				foreach (InvSrvDpManip manip in m_ManipList)
				{
					bool found = false;

					if (null != manip.m_TypeFilter)
					{
						foreach (string filt in manip.m_TypeFilter)
						{
							if (nameDpType == filt)
							{
								found = true;
								break;
							}
						}
					}
					else
						found = true;

					if (!found)
						continue;

					try
					{
						InvNotDpManipCreate not = new InvNotDpManipCreate(manip, dpId, null);
						if (null == call_listCreateNot)
							call_listCreateNot = new List<InvNotDpManipCreate>();

						call_listCreateNot.Add(not);
					}
					catch (Exception /*ignored*/) { }
				}
			}
			if (null != call_listCreateNot)
			{
				foreach (InvNotDpManipCreate not in call_listCreateNot)
					Facade.Singleton.enqueueNotify(not);

				call_listCreateNot.Clear();
			}
		}

		// check consistency helpers

		internal static unsafe void checkConsistencyTypeFunction(VisitFmt vf, Function function, IAuthorizationComponent* pAuthorization)
		{
			// The check compares LastValueStorageOff with this constant, so it reports only when
			// that flag is true.
			const bool suppressAlarmExpected = true;

			checkConsistencyFunctionDp(vf, function.FunctionId, pAuthorization);

			List<DpIdentifier> aggregate = new List<DpIdentifier>();
			// Collects the datapoints that instantiate this function into aggregate, so each one's
			// general config can be checked below.
			HelperFunc.ResolveMmiNamesFromDp(function.System, function.Name, aggregate, null, null, null, false);

			VisitFmt li = null;
			foreach (DpIdentifier dpId in aggregate)
			{
				byte[] data = Cache.InternalGetGenConfig(dpId);
				if (null == data)
				{
					// The header line and its indented child writer are created on the first
					// missing config only; later datapoints are listed under that same header.
					if (null == li)
					{
						vf.Visit("\n", function.FunctionId);
						vf.Append(": Following is a list of instantiations, which are missing their general config (<DP>.:_general). As a consequence, OCS will treat these DPs as internal not allowing them to show up in CNS.");
						li = vf.Indent(false, 2);
					}
					li.Visit("\n", dpId);
				}
			}

			PropertyBase prop;
			if (function.TryGetValue("SuppressAlarms", out prop))
			{
				if (suppressAlarmExpected == prop.LastValueStorageOff)
				{
					vf.Visit("\n", function.FunctionId);
					vf.Append(": LastValueStorageOff=true (false is expected)");
				}
			}
			else
			{
				vf.Visit("\n", function.FunctionId);
				vf.Append(": Missing SuppressAlarms property");
			}

			// Only the first mapper with an empty FunctionName is reported, because the loop
			// breaks after writing one message.
			Mapper[] mappers = function.Mappers;
			if (null != mappers)
			{
				for (int i = 0; i < mappers.Length; i++)
				{
					Mapper mapper = mappers[i];

					if (0 != mapper.FunctionName.Length)
						continue;

					vf.Visit("\n", function.FunctionId);
					vf.Append(": This OM contains a mapper for FunctionName=String::Empty. That mapper should be removed as function names can never be empty (in the past, we used to allow function 'class' to be empty but that concept has been dropped for a longer time already.");
					break;
				}
			}
		}
		/// <summary>
		/// Checks the function's own datapoint, the fallback mapper, and the mapper that each type
		/// function of the same system holds under this semantic function's name.
		/// </summary>
		internal static unsafe void checkConsistencySemanticFunction(VisitFmt vf, Function function, IAuthorizationComponent* pAuthorization)
		{
			checkConsistencyFunctionDp(vf, function.FunctionId, pAuthorization);

			// Every property of the semantic function gets m_ValidAlarmConfig set to 4u, a side
			// effect that happens before any check runs.
			foreach (PropertyBase prop in function.Values)
				prop.m_ValidAlarmConfig = 4u;

			if (null != function.MapperFallback)
				checkConsistencyMapper(vf, function, function.MapperFallback, null, pAuthorization);

			FunctionId[] fids = Cache.InternalGetFunctionIds(function.SystemNumber, true, false);
			for (int i = 0; i < fids.Length; i++)
			{
				// Ids that return no function are skipped; mapperGet returns null for type
				// functions that have no mapper under this name.
				var typ = Cache.InternalGetFunction(fids[i], false);
				if (null == typ)
					continue;

				var mapper = typ.mapperGet(function.Name);
				// Passing the type function's id makes checkConsistencyMapper report the finding
				// under that type function and label it as a named mapper.
				if (null != mapper)
					checkConsistencyMapper(vf, function, mapper, typ.FunctionId, pAuthorization);
			}

			if (null != function.MapperFallback && 0 == function.MapperFallback.FunctionName.Length)
			{
				vf.Visit("\n", function.FunctionId);
				vf.Append(": This semantic function contains a fall back mapper for FunctionName=String::Empty. That mapper should be removed as function names can never be empty (in the past, we used to allow function 'class' to be empty but that concept has been dropped for a longer time already.");
			}
		}

		internal static unsafe void checkConsistencyFunctionDp(VisitFmt vf, FunctionId functionId, IAuthorizationComponent* pAuthorization)
		{
			// A null general-config buffer for the function's datapoint is the only condition that
			// gets reported here.
			byte[] data = Cache.InternalGetGenConfig(functionId.m_DpIdFunction);
			if (null == data)
			{
				vf.Visit("\n", functionId.m_DpIdFunction);
				vf.AppendFormat(": missing general config (.:_general). As a consequence, OCS will not allow {0} to show up in CNS (against best practice)", functionId);
			}
		}

		/// <summary>
		/// Lists the rules in a mapper that have m_AutoInsert set and then appends steps for
		/// checking them; a null functionIdType marks the semantic function's fallback mapper.
		/// </summary>
		internal static unsafe void checkConsistencyMapper(VisitFmt vf, Function functionSem, Mapper mapper, FunctionId functionIdType, IAuthorizationComponent* pAuthorization)
		{
			const bool auto = true;

			FunctionId functionId;
			string nameMapper;
			if (null == functionIdType)
			{
				functionId = functionSem.m_FunctionId;
				nameMapper = "fall back mapper";
			}
			else
			{
				functionId = functionIdType;
				// For a semantic function named "Temp", the label becomes "Temp-mapper", formatted
				// with the invariant culture.
				nameMapper = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}-mapper", functionSem.Name);
			}

			VisitFmt li = null;
			foreach (Rule rule in mapper.Values)
			{
				if (auto != rule.m_AutoInsert)
					continue;

				// The header is written once, on the first auto-inserted rule, and each such rule
				// is then listed on the indented writer.
				if (null == li)
				{
					vf.Visit("\n", functionId);
					vf.AppendFormat(": Mapper={0}: Contains auto-inserted rules for the hereafter listed properties. As an auto-inserted rule always falls back to the default destination property, the mapper's behavior might not be as expected.", nameMapper);
					li = vf.Indent(false, 2);
				}

				li.Newline("Rule={0}", rule.Name);
			}

			// The follow-up steps go to vf rather than the indented writer, and only when at least
			// one auto-inserted rule was listed.
			if (null != li)
			{
				vf.AppendFormat("In order to get rid of the above auto-inserted rule(s), proceed as follows:");
				vf.Newline("  1. Taking the function editor SNI, locate {0}", nameMapper);
				vf.Newline("  2. For each of the above mentioned rules, verify its destination property to be correct");
			}
		}

		/// <summary>
		/// Resolves each DpVariant of the entry in place and returns the same object, so the call
		/// can be used inside an expression.
		/// </summary>
		internal static AlertTimeDpVariants resolveDpId(AlertTimeDpVariants alertTimeDpVariants, bool writingCallstack)
		{
			resolveDpIds(alertTimeDpVariants.DpVariants, writingCallstack);
			return alertTimeDpVariants;
		}

		internal static void resolveDpIds(IEnumerable<AlertTimeDpVariants> iter, bool writingCallstack)
		{
			foreach (AlertTimeDpVariants ae in iter)
				resolveDpId(ae, writingCallstack);
		}

		internal static void resolveDpIds(IEnumerable<DpTimeQualityVariants> iter)
		{
			foreach (DpTimeQualityVariants ae in iter)
				ae._dpIdentifier = resolveDpId(ae._dpIdentifier);
		}

		internal static void resolveDpIds(IEnumerable<ServiceTexts> iter)
		{
			foreach (ServiceTexts msg in iter)
				msg.m_DpIdentifier = resolveDpId(msg.m_DpIdentifier);
		}

		internal static void resolveDpIds(IEnumerable<DpVariant> iter, bool writingCallstack)
		{
			foreach (DpVariant dv in iter)
				resolveDpIds(dv, writingCallstack);
		}

		/// <summary>
		/// The variant's own identifier is always replaced with its resolved form; a payload that
		/// holds identifiers is handled only when writingCallstack is true.
		/// </summary>
		internal static void resolveDpIds(DpVariant dv, bool writingCallstack)
		{
			const bool @value = true;

			dv.DpIdentifier = resolveDpId(dv.DpIdentifier);
			if (null != dv.Variant && @value == writingCallstack)
			{
				if ((int)Variant.DataTypeEnum.DpIdentifier == (int)dv.Variant.DataType)
					resolveDpId(dv.Variant.DpIdentifierValue);
				else if ((int)Variant.DataTypeEnum.ArrayDpIdentifier == (int)dv.Variant.DataType)
					resolveDpIds(dv.Variant.DpIdentifierArrayValue);
			}
		}

		/// <summary>
		/// Writes each resolved identifier back into the same slot, so the caller's array is
		/// updated in place.
		/// </summary>
		internal static void resolveDpIds(DpIdentifier[] arr)
		{
			for (int i = 0; i < arr.Length; i++)
				arr[i] = resolveDpId(arr[i]);
		}

		/// <summary>
		/// Leaves identifiers that already have a valid attribute untouched. An identifier with an
		/// element id gets the _online or _original value attribute, depending on the Online flag.
		/// Otherwise the element comes from DefProps; if DefProps has none, the identifier is added
		/// to the lazily created list.
		/// </summary>
		internal static void expandDefaultProperty(ref DpIdentifier dpId, ref List<DpIdentifier> listExpandDefaultProperty, eControl control)
		{
			if (dpId.AttributeIsValid)
				return;

			if (dpId.ElementIdIsValid)
			{
				if (0 != (control & eControl.Online))
				{
					DpIdentifier dp = resolveName("{0}:_online.._value", dpId.NameElementIdAndAbove);
					dp.TransferIgnoreScaling(dpId);
					dpId = dp;
				}
				else
				{
					DpIdentifier dp = resolveName("{0}:_original.._value", dpId.NameElementIdAndAbove);
					dp.TransferIgnoreScaling(dpId);
					dpId = dp;
				}
			}
			else
			{
				string propertyName = DefProps.Singleton.resolveDefaultProperty(dpId);
				if (null != propertyName)
				{
					if (0 != (control & eControl.Online))
					{
						// With NameDpIdAndAbove "X" and default property "Y", the Online flag
						// gives "X.Y:_online.._value".
						DpIdentifier dp = resolveName("{0}.{1}:_online.._value", dpId.NameDpIdAndAbove, propertyName);
						dp.TransferIgnoreScaling(dpId);
						dpId = dp;
					}
					else
					{
						DpIdentifier dp = resolveName("{0}.{1}:_original.._value", dpId.NameDpIdAndAbove, propertyName);
						dp.TransferIgnoreScaling(dpId);
						dpId = dp;
					}
				}
				else
				{
					// The list is passed by ref so it can be created here only when the first
					// identifier is added, leaving the caller's null untouched otherwise.
					if (null == listExpandDefaultProperty)
						listExpandDefaultProperty = new List<DpIdentifier>();

					listExpandDefaultProperty.Add(dpId);
				}
			}
		}

		/// <summary>
		/// Completes a name-only identifier from its split parts, or a numeric one that has an
		/// element but no attribute, up to a value attribute. TransferIgnoreScaling is applied from
		/// the old identifier before it is replaced.
		/// </summary>
		internal static void defaultConfigAttribute(ref DpIdentifier dpId, eControl control)
		{
			const bool expectedConfigType = true;

			if (null != dpId._name && false == dpId.HasNumericIdIncludeDpType)
			{
				string dpType = null, elementId = null, config = null, propertyName = null, invalid2 = null, unitId = null, extra = null, invalid = null;
				DpIdentifier.SplitAll(dpId._name, ref dpType, ref elementId, ref config, ref propertyName, ref invalid2, ref unitId, ref extra, ref invalid);
				// When SplitAll leaves invalid null but sets invalid2, the suffix depends on
				// unitId: a null unitId adds a full config plus value attribute, otherwise only
				// ".._value" is added.
				if (null == invalid && null != invalid2)
				{
					if (null == unitId)
					{
						if (0 != (control & eControl.Online))
						{
							DpIdentifier dp = resolveName("{0}:_online.._value", dpId._name);
							dp.TransferIgnoreScaling(dpId);
							dpId = dp;
						}

						else
						{
							DpIdentifier dp = resolveName("{0}:_original.._value", dpId._name);
							dp.TransferIgnoreScaling(dpId);
							dpId = dp;
						}
					}
					else
					{
						DpIdentifier dp = resolveName("{0}.._value", dpId._name);
						dp.TransferIgnoreScaling(dpId);
						dpId = dp;
					}
				}
				else
				{
					// Any other split result is resolved exactly as named, without adding a
					// suffix.
					DpIdentifier dp = resolveName(dpId._name);
					dp.TransferIgnoreScaling(dpId);
					dpId = dp;
				}
			}
			else if (false == dpId.AttributeIsValid && expectedConfigType == dpId.ElementIdIsValid)
			{
				// Without a config type the _online or _original config is added; with one, only
				// ".._value" is added after the config type.
				if (false == dpId.ConfigTypeIsValid)
				{
					if (0 != (control & eControl.Online))
					{
						DpIdentifier dp = resolveName("{0}:_online.._value", dpId.NameElementIdAndAbove);
						dp.TransferIgnoreScaling(dpId);
						dpId = dp;
					}
					else
					{
						DpIdentifier dp = resolveName("{0}:_original.._value", dpId.NameElementIdAndAbove);
						dp.TransferIgnoreScaling(dpId);
						dpId = dp;
					}
				}
				else
				{
					DpIdentifier dp = resolveName("{0}.._value", dpId.NameConfigTypeAndAbove);
					dp.TransferIgnoreScaling(dpId);
					dpId = dp;
				}
			}
		}

		// scope/filter helpers

		internal static unsafe void initScopeFilter(bool cacheRequired)
		{
			ScopeFilter* pSF = ScopeFilter.@new();
			ScopeFilter* pResult = null;
			bool success = false;
			try
			{
				// The ScopeFilter is freed only when Construct throws. On success, ownership passes to
				// s_pScopeFilter. If allocation fails, s_pScopeFilter becomes null.
				if (null != pSF)
					pResult = ScopeFilter.Construct(pSF, cacheRequired);

				success = true;
			}
			finally
			{
				if (!success)
					ScopeFilter.delete_(pSF);
			}

			// This assignment comes after the try block, so if Construct throws, the exception
			// propagates and s_pScopeFilter keeps its previous value.
			s_pScopeFilter = pResult;
		}

		/// <summary>
		/// Maps filter-resolution codes to scope-filter codes: CompiledFilter becomes Argument,
		/// SpuriousCompiler becomes CompilerFailed, Memory is mapped by the ternary below, and any
		/// other value becomes Unknown.
		/// </summary>
		internal static Siemens.Gms.Mgr.ScopeFilter.eErrorCode mapFilterErrorCode(Siemens.Gms.FilterResolution.ErrorCode ec)
		{
			switch (ec)
			{
				case Siemens.Gms.FilterResolution.ErrorCode.Success: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Success;
				case Siemens.Gms.FilterResolution.ErrorCode.CompiledFilter: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Argument;
				case Siemens.Gms.FilterResolution.ErrorCode.SpuriousCompiler: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.CompilerFailed;
			}

			return (Siemens.Gms.FilterResolution.ErrorCode.Memory == ec ? Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Memory : Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Unknown);
		}

		/// <summary>
		/// InconsistentSystem maps to Refute and FilterError to CompilerFailed; the other listed
		/// codes keep their names, and any unlisted value becomes Unknown.
		/// </summary>
		internal static Siemens.Gms.Mgr.ScopeFilter.eErrorCode mapScopeErrorCode(Siemens.Gms.ScopeResolution.ErrorCode ec)
		{
			switch (ec)
			{
				case Siemens.Gms.ScopeResolution.ErrorCode.Success: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Success;
				case Siemens.Gms.ScopeResolution.ErrorCode.Argument: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Argument;
				case Siemens.Gms.ScopeResolution.ErrorCode.InconsistentSystem: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Refute;
				case Siemens.Gms.ScopeResolution.ErrorCode.DiagramNotFound: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.DiagramNotFound;
				case Siemens.Gms.ScopeResolution.ErrorCode.FilterError: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.CompilerFailed;
				case Siemens.Gms.ScopeResolution.ErrorCode.Memory: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Memory;
				case Siemens.Gms.ScopeResolution.ErrorCode.Reference: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Reference;
				case Siemens.Gms.ScopeResolution.ErrorCode.FunctionScope: return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.FunctionScope;
			}
			return Siemens.Gms.Mgr.ScopeFilter.eErrorCode.Unknown;
		}
	}
}
