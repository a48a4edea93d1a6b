/*
 * Helpers for CNS tree nodes. They take a tree path from a DP name, build nodes from native
 * CNSNode pointers, and find a node's view type from the Engine caches. They also filter nodes
 * with the request's ResolveFilter and alias regex, and assemble paths and display names. Further
 * helpers resolve attributes through function caches and start relation lookups for children.
 * State is shared through the static Engine dictionaries and the fields of the request objects
 * passed in.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Siemens.Gms.Mgr.Def;
using Siemens.Pvss.Mgr.Base;
using Siemens.Pvss.Mgr.Cache;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	partial class HelperCns
	{
		internal const Int32 cMaxlangText = 32700;

		/// <summary>
		/// Returns the text before the first '.' that follows the first ':'. For example,
		/// "System1:A.B" gives "System1:A". A name without ':' or without a later '.' throws
		/// CnsMngrInvalidName.
		/// </summary>
		internal static String ExtractTreePath(String path)
		{
			Int32 indx = path.IndexOf(':');
			if (-1 != indx)
			{
				Int32 indxDot = path.IndexOf('.', indx);
				if (-1 != indxDot)
				{
					return path.Substring(0, indxDot);
				}
				else
				{
					throw PvssMgrException.CreateWithClientMessage(null, (int)CnsMgrException.cre.CnsMgrException_Kind.CnsMngrInvalidName, new Object[] { path });
				}
			}
			else
			{
				throw PvssMgrException.CreateWithClientMessage(null, (int)CnsMgrException.cre.CnsMgrException_Kind.CnsMngrInvalidName, new Object[] { path });
			}
		}

		/// <summary>
		/// If the factory returns null, nothing is added and null is returned. Otherwise the view
		/// is cleared and the node is added to parent, which must then not be null.
		/// </summary>
		internal static unsafe Pvss.Types.CnsTreeNode FactoryCnsTreeNodeChild(CNSNode* cn,
			Pvss.Types.CnsTreeNode parent,
			Int32 indxLangText,
			Dict1FunctionId dictOm,
			Dict1GenConfig dictGc)
		{
			Pvss.Types.CnsTreeNode cnsTreeNode =
				FactoryCnsTreeNode(cn, indxLangText, dictOm, dictGc);
			if (!Object.ReferenceEquals(null, cnsTreeNode))
			{
				cnsTreeNode._cnsView = null;
				parent.safeAddChild(cnsTreeNode);
			}
			return cnsTreeNode;
		}

		/// <summary>
		/// The default is Meta. A tree node's own identifier overrides dpIdTreeNode. The type comes
		/// from the aggregator's referenced view. When a node is given, it is also recorded in the
		/// per-system view-id cache, whose entry for that system number is created on first use.
		/// </summary>
		internal static Pvss.Types.eCnsViewType ResolveCnsViewType(Pvss.Types.CnsTreeNode treeNode, Pvss.Types.DpIdentifier dpIdTreeNode)
		{
			const Boolean found = true;
			Pvss.Types.eCnsViewType type = Pvss.Types.eCnsViewType.Meta;
			CacheGmsView cacheGmsView = null;
			CacheGmsAggregator cacheGmsAggregator = null;
			CacheGmsViewIdsPerSystem cacheGmsViewIds = null;
			if (!Object.ReferenceEquals(null, treeNode))
			{
				dpIdTreeNode = treeNode.DpIdentifier;
			}
			if (!Object.ReferenceEquals(null, dpIdTreeNode))
			{
				if (found == Engine.s_DictAggregator.TryGetValue(dpIdTreeNode, out cacheGmsAggregator))
				{
					if (found == Engine.s_DictView.TryGetValue(cacheGmsAggregator.m_RefViewName, out cacheGmsView))
					{
						type = cacheGmsView.m_ViewType;
						if (!Object.ReferenceEquals(null, treeNode))
						{
							UInt32 systemIndx = dpIdTreeNode._systemNumber;
							if (!Engine.s_DictViewIdsPerSystem.TryGetValue(systemIndx, out cacheGmsViewIds))
							{
								cacheGmsViewIds = new CacheGmsViewIdsPerSystem(systemIndx);
								Engine.s_DictViewIdsPerSystem.Add(systemIndx, cacheGmsViewIds);
							}
							cacheGmsViewIds.recordViewIdForType(type, treeNode);
						}
					}
				}
			}
			return type;
		}

		/// <summary>
		/// A null node fails. A missing filter or missing attributes passes. In the filter,
		/// uint.MaxValue means "any" for each type and discipline field.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		static Boolean resolveNodesFilter(Pvss.Types.CnsTreeNode cnsTreeNode, InvSrvCnsResolveNodes invSrv)
		{
			const Boolean nsf = true;
			if (Object.ReferenceEquals(null, cnsTreeNode))
			{
				return false;
			}
			Pvss.Types.Attributes attributes = cnsTreeNode.Attributes;
			ResolveFilter filter = invSrv.m_Filter;
			Regex regexAlias = invSrv.m_RegexAlias;
			if ((!Object.ReferenceEquals(null, filter)) && (!Object.ReferenceEquals(null, attributes)))
			{
				if
				(
					(
						((uint.MaxValue != filter.m_Type) && (attributes.TypeUInt != filter.m_Type))
						||
						((uint.MaxValue != filter.m_SubType) && (attributes.SubTypeUInt != filter.m_SubType))
						||
						((uint.MaxValue != filter.m_Discipline) && (attributes.DisciplineUInt != filter.m_Discipline))
						||
						((uint.MaxValue != filter.m_SubDiscipline) && (attributes.SubDisciplineUInt != filter.m_SubDiscipline))
					)
				)
				{
					return false;
				}

				// When an alias regex is set, a node without an alias is rejected.
				if (!Object.ReferenceEquals(null, regexAlias))
				{
					if (Object.ReferenceEquals(null, attributes.m_Alias) || !(regexAlias.Match(attributes.m_Alias).Success))
					{
						return false;
					}
				}

				// At least one (type, subtype) pair must match, each part a wildcard if
				// uint.MaxValue. For example, (5, uint.MaxValue) accepts any subtype of type 5. An
				// empty array matches nothing and rejects the node.
				if (!Object.ReferenceEquals(null, filter.m_ArrTypeSubType))
				{
					Boolean matched = false;
					Int32 indx = 0;
					if (0 < filter.m_ArrTypeSubType.GetLength(0))
					{
						do
						{
							UInt32 type = filter.m_ArrTypeSubType[indx, 0];
							UInt32 subtype = filter.m_ArrTypeSubType[indx, 1];
							if
							(
								(
									(uint.MaxValue == type)
									||
									(attributes.TypeUInt == type)
								)
								&&
								(
									(uint.MaxValue == subtype)
									||
									(attributes.SubTypeUInt == subtype)
								)
							)
							{
								matched = true;
								break;
							}
						}
						while (++indx < filter.m_ArrTypeSubType.GetLength(0));
					}
					if (!matched)
					{
						return false;
					}
				}

				if (!Object.ReferenceEquals(null, filter.m_ArrDisciplineSubDiscipline))
				{
					Boolean matched = false;
					Int32 indx = 0;
					if (0 < filter.m_ArrDisciplineSubDiscipline.GetLength(0))
					{
						do
						{
							UInt32 discipline = filter.m_ArrDisciplineSubDiscipline[indx, 0];
							UInt32 subdiscipline = filter.m_ArrDisciplineSubDiscipline[indx, 1];
							if
							(
								(
									(uint.MaxValue == discipline)
									||
									(attributes.DisciplineUInt == discipline)
								)
								&&
								(
									(uint.MaxValue == subdiscipline)
									||
									(attributes.SubDisciplineUInt == subdiscipline)
								)
							)
							{
								matched = true;
								break;
							}
						}
						while (++indx < filter.m_ArrDisciplineSubDiscipline.GetLength(0));
					}
					if (!matched)
					{
						return false;
					}
				}

				// Each nullable flag is checked only when it has a value, and must then be equal.
				if (nsf == filter.m_FourEyes.HasValue)
				{
					if (attributes.m_FourEyes != filter.m_FourEyes.Value)
					{
						return false;
					}
				}
				if (nsf == filter.m_OutOfScan.HasValue)
				{
					if (attributes.m_OutOfScan != filter.m_OutOfScan.Value)
					{
						return false;
					}
				}
				if (nsf == filter.m_ProtectImport.HasValue)
				{
					if (attributes.m_ProtectImport != filter.m_ProtectImport.Value)
					{
						return false;
					}
				}

				// The last check: the node passes only if its validation id is in the list, so an
				// empty list rejects every node.
				if (!Object.ReferenceEquals(null, filter.m_ArrProfileId))
				{
					int[] arrProfileId = filter.m_ArrProfileId;
					Int32 indx = 0, bound = arrProfileId.Length;
					if (0 < bound)
					{
						Int32 myId = attributes.m_ValidationId;
						do
						{
							if (myId == arrProfileId[indx])
							{
								return true;
							}
						}
						while (++indx < bound);
					}
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The recursive helper pushes the name parts onto the stack, and they are assembled
		/// starting from index 0.
		/// </summary>
		static unsafe Pvss.Types.LangText cutDisplayNameAssembled(CNSNode* cn, UInt32 viewId)
		{
			Stack<Pvss.Types.CnsTreeNode.PartDNA> stack =
				new Stack<Pvss.Types.CnsTreeNode.PartDNA>();
			recursivelyCutDisplayNameAssembled(cn, viewId, stack);
			return Pvss.Types.CnsTreeNode.assembleDisplayName(stack, 0);
		}

		/// <summary>
		/// Nodes that fail the filter add nothing. A passing node gets its view id, its path and
		/// its assembled display name, and is added as a one-element array.
		/// </summary>
		internal static unsafe void ResolveNodesNoParrentFactory(
			InvSrvCnsResolveNodes invSrv,
			List<Pvss.Types.CnsTreeNode[]> list,
			CNSNode* node,
			[MarshalAs(UnmanagedType.U1)] bool hidePath,
			Dict1FunctionId dictOm,
			Dict1GenConfig dictGc)
		{
			Int32 indxLangText = invSrv.ContOperation.IndexLangText;
			const Boolean yeah = true;
			Pvss.Types.CnsTreeNode cnsTreeNode = HelperCns.FactoryCnsTreeNode(node, indxLangText, dictOm, dictGc);
			if (yeah == resolveNodesFilter(cnsTreeNode, invSrv))
			{
				UInt32 viewId = global::NativeHalf.CnsNodeViewId(node);
				cnsTreeNode._viewId = viewId;
				cnsTreeNode._cutNameAssembled = getPath(node);
				Stack<Pvss.Types.CnsTreeNode.PartDNA> stack = new Stack<Pvss.Types.CnsTreeNode.PartDNA>();
				recursivelyCutDisplayNameAssembled(node, viewId, stack);
				cnsTreeNode._cutDisplayNameAssembled =
					Pvss.Types.CnsTreeNode.assembleDisplayName(stack, 0);
				if (yeah == hidePath)
				{
					cnsTreeNode.hidePath();
				}
				list.Add(new[] { cnsTreeNode });
			}
		}

		/// <summary>
		/// For a passing node, the recursive helper pushes the node and its parents. ToArray lists
		/// the last pushed first. The array is stored under the node's path, so a second node with
		/// the same path makes Dictionary.Add throw.
		/// </summary>
		internal static unsafe void ResolveNodesWithParrentFactory(
			InvSrvCnsResolveNodes invSrv,
			List<Pvss.Types.CnsTreeNode[]> list,
			CNSNode* node,
			[MarshalAs(UnmanagedType.U1)] bool hidePath,
			Dict1FunctionId dictOm,
			Dict1GenConfig dictGc,
			Dictionary<String, Pvss.Types.CnsTreeNode[]> dictFormer)
		{
			const Boolean yeah = true;
			Int32 indxLangText = invSrv.ContOperation.IndexLangText;
			Pvss.Types.CnsTreeNode current = HelperCns.FactoryCnsTreeNode(node, indxLangText, dictOm, dictGc);
			if (yeah == resolveNodesFilter(current, invSrv))
			{
				Stack<Pvss.Types.CnsTreeNode> stack = new Stack<Pvss.Types.CnsTreeNode>();
				recursiveResolveNodesAndParents(invSrv, node, current, stack,
					indxLangText, dictOm, dictGc, dictFormer);
				Pvss.Types.CnsTreeNode[] arr = stack.ToArray();
				if (yeah == hidePath)
				{
					Int32 indx = 0;
					if (0 < arr.Length)
					{
						do
						{
							arr[indx].hidePath();
						}
						while (++indx < arr.Length);
					}
				}
				String path = getPath(node);
				dictFormer.Add(path, arr);
				list.Add(arr);
			}
		}

		/// <summary>
		/// Attributes are cleared first, so any lookup that fails leaves them null. Without dictOm,
		/// the function is resolved from the instance. With dictOm, it is looked up by the
		/// type-function key, and a missing key leaves the attributes null. The reason is filled
		/// but not used further.
		/// </summary>
		internal static void ResolveAttributes(Pvss.Types.CnsTreeNode cnsTreeNode, Dict1FunctionId dictOm, Dict1GenConfig dictGc)
		{
			const Boolean yeah = true;
			cnsTreeNode._attributes = null;
			Pvss.Types.ClientMessageImpl reason = null;
			Gms.Mgr.Func.FunctionId functionId = null;
			Pvss.Types.DpIdentifier dpId = cnsTreeNode.DpIdentifier;
			if ((!Object.ReferenceEquals(null, dpId)) && (!Object.ReferenceEquals(null, dpId.NameDpType)))
			{
				if (Object.ReferenceEquals(null, dictOm))
				{
					functionId = null;
					Gms.Mgr.Func.ReducedFunction reducedFunction =
						HelperFunc.ResolveReducedTypeFunctionForInstance(dpId, ref functionId);
					if (!Object.ReferenceEquals(null, reducedFunction))
					{
						cnsTreeNode._attributes = HelperFunc.GetAttributesFromCache(
							reducedFunction.m_ManagedType, reducedFunction.m_DefaultProperty, dpId,
							dictGc, ref reason);
					}
				}
				else
				{
					String key_type_function =
						Gms.Mgr.Func.FunctionId.assembleCacheKeyTypeFunction(dpId);
					functionId = null;
					if (yeah == dictOm.TryGetValue(key_type_function, out functionId))
					{
						Gms.Mgr.Func.ReducedFunction reducedFunction =
							functionId.m_ReducedFunction;
						cnsTreeNode._attributes = HelperFunc.GetAttributesFromCache(
							reducedFunction.m_ManagedType, reducedFunction.m_DefaultProperty, dpId,
							dictGc, ref reason);
					}
				}
			}
		}

		internal static void ResolveRelationsChild(
			InvSrvCnsResolveRelations invSrv,
			Int32 indx,
			Pvss.Types.DpIdentifier dpIdChild)
		{
			List<UInt32> listIdsViewToExclude = null;
			Pvss.Types.DpIdentifier dpId = Engine.resolveDpId(dpIdChild);
			// An empty resolved identifier skips to the else branch, which stores a group carrying
			// CnsMngrInvalidDp at indx.
			if (!dpId.IsEmpty)
			{
				CnsRelationGroups cnsRelationGroups = new CnsRelationGroups(dpId);
				invSrv.m_ArrCnsRelationGroups[indx] = cnsRelationGroups;
				listIdsViewToExclude = null;
				// The exclusion list is built once per system number from m_ViewsToExclude and
				// cached, so later children of the same system reuse it. It stays null when no
				// exclusion dictionary exists.
				if (!Object.ReferenceEquals(null, invSrv.m_DictViewsToExclude))
				{
					UInt32 systemNumber = dpId._systemNumber;
					if (!invSrv.m_DictViewsToExclude.TryGetValue(systemNumber, out listIdsViewToExclude))
					{
						listIdsViewToExclude = new List<UInt32>(invSrv.m_ViewsToExclude.Length);
						invSrv.m_DictViewsToExclude.Add(systemNumber, listIdsViewToExclude);
						Pvss.Types.eCnsViewType[] array = invSrv.m_ViewsToExclude;
						Int32 indexForEnumeration = 0;
						if (0 < array.Length)
						{
							do
							{
								Pvss.Types.eCnsViewType viewType = array[indexForEnumeration];
								UInt32 viewId = CacheGmsViewIdsPerSystem.resolveViewId(systemNumber, viewType);
								listIdsViewToExclude.Add(viewId);
							}
							while (++indexForEnumeration < array.Length);
						}
					}
				}
				recursivelyResolveRelationsChild(
					invSrv.m_Ancestor, dpId, cnsRelationGroups, listIdsViewToExclude);
			}
			else
			{
				Object[] options = new Object[] { dpIdChild };
				invSrv.m_ArrCnsRelationGroups[indx] =
					new CnsRelationGroups(dpIdChild,
						new Pvss.Types.ClientMessageImpl((int)CnsMgrException.cre.CnsMgrException_Kind.CnsMngrInvalidDp, options));
			}
		}
	}
}
