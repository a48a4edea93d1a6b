/*
 * Answers name-service (CNS) and function-model queries from the in-memory store
 * `global::DpStore`. Its `s_CnsLinks` map ties CNS paths such as "View/Plant/Pump" to datapoint
 * names, and its `s_DpTypes` map ties datapoint names to type names. The CNS helpers scan these
 * maps for links, views, patterns and parent nodes, and `HelperFunc.MapForRule` uses that parent
 * lookup to follow navigating rules. Property resolution reads a `Function` as a dictionary of
 * property name to `PropertyBase`. The trailing `IowaConvert` members turn native pointers into
 * managed identifiers, values, times and strings.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Cns;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  /// <summary>The other halves of the helper classes: CNS, function model, value conversion.</summary>
  partial class HelperCns
  {
    /// <summary>The CNS path a datapoint is linked at: its first in name order, or null.</summary>
    internal static string FirstCnsPath(string dp)
    {
      // Scans every link. Ordinal order sorts uppercase before lowercase, so a datapoint linked at
      // "View/b" and "View/A" gives "View/A". An unlinked datapoint gives null.
      return global::DpStore.s_CnsLinks.Where(kv => kv.Value == dp).Select(kv => kv.Key).OrderBy(k => k, StringComparer.Ordinal).FirstOrDefault();
    }
    /// <summary>For each requested datapoint, the CNS node it is linked under (first path in name order), replied through a follow-up at its index.</summary>
    internal static void ProcessCnsUpwards(dynamic invSrv)
    {
      // `invSrv` is dynamic, so a missing `m_ArrDpId`, or one that is not a `DpIdentifier[]`,
      // fails only at run time.
      DpIdentifier[] ids = invSrv.m_ArrDpId;
      for (int i = 0; i < ids.Length; i++)
      {
        string name = ids[i].Name;
        string path = FirstCnsPath(name);
        unsafe
        {
          // Each follow-up carries its index `i`, so each reply lands at its request's position.
          // The cast fails at run time for any other request type.
          var fu = new InvBaseReadCnsUpwardsFollowUp((Siemens.Pvss.Mgr.Dp.InvSrvDpReadCnsUpwards)invSrv, i, null);
          // An unlinked datapoint leaves the node unset, so its reply at that index still
          // completes but carries no node.
          if (null != path) fu.m_CnsTreeNode = new CnsTreeNode(path, ids[i]);
          fu.done(new Siemens.Pvss.Mgr.Dp.CnsUpwardsRpl());
        }
      }
    }
    internal static void ProcessTagCnsUpwards(dynamic invSrv) { Engine.Singleton.readTagsCnsUpwards((Siemens.Pvss.Mgr.Dp.InvSrvDpReadTagCnsUpwards)invSrv); }
    internal static string getNameForError(DpIdentifier dpId) { return null == dpId ? "<null>" : dpId.Name; }

    /// <summary>The CNS views of a system (one per linked view path prefix).</summary>
    internal static CnsView[] FactoryCnsViews(dynamic system, int indxLangText)
    {
      // A view is the part of a path before its first '/'. Links "V1/a/b", "V1/c" and "V2" give
      // views "V1" and "V2". `system` and `indxLangText` are not read.
      return global::DpStore.s_CnsLinks.Keys.Select(k => k.Split('/')[0]).Distinct().OrderBy(v => v, StringComparer.Ordinal).Select(v => new CnsView(v)).ToArray();
    }

    /// <summary>Writes the node's link (and its children's) into the runtime's CNS.</summary>
    internal static void RecursivelyPersist(VisitFmt vf, ref bool writeRequired, dynamic invSrv, CnsTreeNode node)
    {
      // Also ends the walk at null entries in a node's children.
      if (null == node) return;
      string path = Convert.ToString(node._cutNameAssembled, CultureInfo.InvariantCulture);
      if (null != node._dpIdentifier && !String.IsNullOrEmpty(path))
      {
        // Replaces any link already at that path. The parent is written before its children, depth
        // first.
        global::DpStore.s_CnsLinks[path] = ((DpIdentifier)node._dpIdentifier).Name;
        // Only ever set to true, so a caller passing the same flag through several calls learns
        // whether any of them wrote.
        writeRequired = true;
        if (null != vf) vf.Newline("persist {0}", path);
      }
      if (null != node._children) foreach (CnsTreeNode c in node._children) RecursivelyPersist(vf, ref writeRequired, invSrv, c);
    }

    internal static void ResolveNodesDpId(dynamic invSrv, DpIdentifier dpId, List<CnsTreeNode[]> nodes)
    {
      if (null == dpId) return;
      // Matches by exact datapoint name. Each link found becomes its own one-node array, and a
      // datapoint linked twice adds two.
      foreach (var kv in global::DpStore.s_CnsLinks.Where(kv => kv.Value == dpId.Name))
        nodes.Add(new CnsTreeNode[] { new CnsTreeNode(kv.Key, dpId) });
    }

    internal static void ResolveNodesPattern(dynamic invSrv, List<CnsTreeNode[]> nodes)
    {
      // When the conversion gives null, "*" is used and matches every link.
      string pattern = Convert.ToString(invSrv.m_Pattern, CultureInfo.InvariantCulture) ?? "*";
      var rx = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*") + "$");
      // The results are in ordinal path order.
      foreach (var kv in global::DpStore.s_CnsLinks.Where(kv => rx.IsMatch(kv.Key)).OrderBy(kv => kv.Key, StringComparer.Ordinal))
        nodes.Add(new CnsTreeNode[] { new CnsTreeNode(kv.Key, Engine.resolveName(kv.Value)) });
    }

    internal static void ResolveNodesAlias(dynamic invSrv, string path, List<CnsTreeNode[]> nodes)
    {
      // Exact path lookup: an unlinked path adds no node.
      string dp = global::DpStore.CnsLinkedDp(path);
      if (null != dp) nodes.Add(new CnsTreeNode[] { new CnsTreeNode(path, Engine.resolveName(dp)) });
    }

    internal static unsafe CnsTreeNode FactoryCnsTreeNode(CNSNode* node, int indxLangText, Siemens.Pvss.Mgr.Cache.Dict1FunctionId dictOm, Siemens.Pvss.Mgr.Cache.Dict1GenConfig dictGc)
    {
      return new CnsTreeNode(getPath(node), null);
    }

    internal static unsafe string getPath(CNSNode* node) { return String.Empty; }
    internal static unsafe void recursivelyCutDisplayNameAssembled(CNSNode* node, uint viewId, Stack<CnsTreeNode.PartDNA> stack) { }
    internal static unsafe void recursiveResolveNodesAndParents(dynamic invSrv, CNSNode* node, CnsTreeNode current, Stack<CnsTreeNode> stack, int indxLangText, Siemens.Pvss.Mgr.Cache.Dict1FunctionId dictOm, Siemens.Pvss.Mgr.Cache.Dict1GenConfig dictGc, dynamic dictFormer)
    {
      stack.Push(current);
    }
    internal static void recursivelyResolveRelationsChild(dynamic ancestor, DpIdentifier dpId, CnsRelationGroups groups, dynamic listIdsViewToExclude) { }
  }

  partial class HelperFunc
  {
    /// <summary>The attributes of a datapoint from its general config in the cache (one without a general config assigns no semantic function).</summary>
    internal static Attributes GetAttributesFromCache(dynamic managedType, dynamic defaultProperty, DpIdentifier dpId, dynamic x, ref ClientMessageImpl clientMessage)
    {
      // When the cache holds no general config for the datapoint, a new `GenConfig` for it is
      // used, so the attributes never get a null config. `clientMessage` is left untouched.
      return new Attributes(Engine.getDpAlias(dpId), managedType, defaultProperty, Cache.InternalGetGenConfig(dpId) ?? new GenConfig(dpId));
    }
    /// <summary>The property names of a type function, in name order.</summary>
    internal static List<string> GetAllTypeProperties(Function function, dynamic selection, dynamic filterUsage, string baseName, dynamic contOperation)
    {
      // Sorted ordinally, unlike the semantic properties below, which keep the function's own key
      // order.
      return null == function ? new List<string>() : function.Keys.OrderBy(k => k, StringComparer.Ordinal).ToList();
    }
    internal static List<string> GetAllSemanticProperties(dynamic invSrv, Function function, dynamic mapper, dynamic funcType, dynamic filterUsage, dynamic nameDpAa, dynamic contOperation)
    {
      return null == function ? new List<string>() : new List<string>(function.Keys);
    }
    /// <summary>The instances of a type function: the system's datapoints of the datapoint type it names, in name order.</summary>
    internal static void ResolveMmiNamesFromDp(dynamic system, dynamic name, List<DpIdentifier> aggregate, dynamic a, dynamic b, dynamic c, bool d)
    {
      // `name` is dynamic, so a value that is not a string fails here at run time.
      string type = name;
      // Appends to `aggregate` without clearing it. Datapoints "B" and "A" of type "Pump" are
      // appended as A, then B.
      aggregate.AddRange(global::DpStore.s_DpTypes.Where(kv => kv.Value == type).Select(kv => kv.Key).OrderBy(k => k, StringComparer.Ordinal).Select(k => Engine.resolveName(k)));
    }
    internal static Function ConstructFunction(dynamic invSrv, DpIdentifier dpId, string xml, string[] arr, int a, int fId, eXmlTarget target, Function.eOrigin origin)
    {
      // Only `dpId`, `xml`, `arr` and `origin` reach the function.
      return new Function(dpId, xml, arr, origin);
    }
    internal static Function FunctionTypeMngd(FunctionId functionId) { return Siemens.Pvss.Mgr.Intern.Cache.InternalGetFunction(functionId); }
    /// <summary>
    /// Gives back `pbFunc` as it came in.
    /// </summary>
    internal static PropertyBase ResolvePropertyBase(string nameDpeAa, ref DpIdentifier dpId, int indexLangText, PropertyBase pbFunc, FunctionId functionId, ref string xmlPeek) { return pbFunc; }
    /// <summary>
    /// The element a semantic function's rule maps onto: a rule without navigation its property under nameDpAa; one with
    /// navigation the rule of the same name in the navigated datapoint, the one linked at the name-service node above
    /// nameDpAa's ("Parent"). A rule that maps onto nothing gives null and its message on cm.
    /// </summary>
    internal static string MapForRule(IInvCascadeServer invSrv, eControl control, IClientMessageEx cm, string source, string nameDpAa, Function funcType, Function funcSem, Rule rule, ref PropertyBase pbTypeFallback, PropertyBase pbVerify, ref string nameProperty)
    {
      // A rule of type `Child` stays on nameDpAa's own datapoint and is handled by the simple
      // mapping.
      if (Rule.eNavType.Child == rule.NavType) return MapForRuleSimple(invSrv, control, cm, source, nameDpAa, funcType, funcSem, rule, ref pbTypeFallback, pbVerify, ref nameProperty);
      // Looks up the first CNS path of nameDpAa's element. That path is where the walk to the
      // parent starts.
      string path = HelperCns.FirstCnsPath(global::DpStore.Element(nameDpAa));
      // The parent node is the path cut at its last '/': "View/Plant/Pump" gives "View/Plant" and
      // the datapoint linked there. A path without '/', an unlinked element, or an unlinked parent
      // node gives null.
      string parent = null != path && path.Contains("/") ? global::DpStore.CnsLinkedDp(path.Substring(0, path.LastIndexOf('/'))) : null;
      // Set before the recursive call, so the navigated datapoint is searched for the rule of the
      // same name.
      nameProperty = rule.Name;
      // A missing parent is passed on as the identifier of an empty name.
      return MapForRuleRecursive(invSrv, control, cm, source, Engine.resolveName(parent ?? String.Empty), funcSem, ref nameProperty, ref pbTypeFallback, pbVerify);
    }
    internal static void FunctionClearDp(dynamic invSrv, DpIdentifier dpId) { }
    internal static void FunctionClearDpe(dynamic invSrv, Function function, DpIdentifier dpId) { }
    /// <summary>
    /// The property of one element: the element's identifier and the function's property of the
    /// (cut) name; a name that is no property of the function is the result's message.
    /// </summary>
    internal static Siemens.Gms.Mgr.Dp.DpProperty ResolveDpPropertyIntern(IInvCascadeServer invSrv, eControl control, Siemens.Gms.Mgr.Dp.DpProperty dpProperty, string nameDpeAa, bool mapped, string nameCut, Function function)
    {
      // The result carries the element identifier even when the property does not resolve.
      var result = new Siemens.Gms.Mgr.Dp.DpProperty(Engine.resolveName(nameDpeAa));
      PropertyBase pb = null;
      // A null cut name is looked up as the empty string. The message names the full element, not
      // the cut name.
      if (null == function || !function.TryGetValue(nameCut ?? String.Empty, out pb)) result.SetClientMessageEx(ReturnCode.FUNCTION_PROP_NEVER, nameDpeAa);
      // Stays null when the lookup failed, alongside the message.
      result.m_PropertyBase = pb;
      return result;
    }
    internal static dynamic upgrade(dynamic ignoreScaling, DpIdentifier dpId, dynamic raw) { return null; }
    internal static void downgrade(dynamic dv) { }
    internal static dynamic fixUndefinedCpo(dynamic dictionary, dynamic function, ref StringBuilder sb) { return dictionary; }
  }

  partial class MigrateStatProp
  {
    internal static void migrateRead(dynamic co, dynamic dv) { }
  }

  partial class HndlString01
  {
    /// <summary>
    /// Replaces whatever was stored under the name, so the latest back-reference event wins.
    /// </summary>
    internal void updateBackreference(string name, AttributesBase1.UpdateBackptr evt) { this[name] = new Variant(evt); }
  }

  partial class FYI_DpCns
  {
    internal static void visitCns(VisitFmt vf, List<string> pathsUnderDeletion, DelGranted granted, DpIdentifier dpId)
    {
      // Writes one line per CNS path of the datapoint. A null `dpId` writes nothing.
      // `pathsUnderDeletion` and `granted` are not read.
      foreach (var kv in global::DpStore.s_CnsLinks.Where(kv => null != dpId && kv.Value == dpId.Name)) vf.Newline("CNS: {0}", kv.Key);
    }
  }

  partial class SystemRegistry
  {
    private partial class SystemInfo
    {
      /// <summary>
      /// Only the `EnforceReload` bit of `m_State` decides; the variants are not read.
      /// </summary>
      public bool isReloadRequired(DpVariant[] arrVariants) { return 0 != (m_State & eState.EnforceReload); }
      /// <summary>
      /// Tells whether either list held entries before both are cleared. `vf` is not written.
      /// </summary>
      public bool txPurge(ref VisitFmt vf) { bool any = m_ListInvNotCnsObserve.Count + m_ListInvNotDpCovQueryValues.Count > 0; m_ListInvNotCnsObserve.Clear(); m_ListInvNotDpCovQueryValues.Clear(); return any; }
    }
  }

  partial class InvBaseCnsGetNodesAliasMultiSystem
  {
    private void nextSystem() { }
  }
}

namespace Siemens.Pvss.Types
{
  using System;
  partial class IowaConvert
  {
    internal static unsafe DpIdentifier DpIdMngd(global::NativeDpIdentifier* dpId, object a, object b) { return new DpIdentifier(String.Empty); }
    internal static unsafe void LoadError(DpVariantTime dvt, global::ErrClass* pEc) { }
    internal static unsafe DpVariant DpVariantError(global::NativeDpIdentifier* dpId, global::ErrClass* pEc) { return new DpVariant(String.Empty, null); }
    /// <summary>
    /// The name and value both come from the native item through `NativeHelper`. `indxLt` is not
    /// used.
    /// </summary>
    internal static unsafe DpVariant DvMngd(global::DpVCItem* item, int indxLt) { return new DpVariant(new DpIdentifier(NativeHelper.GetItemName(item)), NativeHelper.GetItemValue(item)); }
    /// <summary>
    /// The native time goes through `DateTimeUtcMngd` before being wrapped.
    /// </summary>
    internal static unsafe AlertTime AlertTimeMngd(global::PVSSTime* t) { return new AlertTime(DateTimeUtcMngd(t)); }
  }
}

internal partial struct SystemNumType
{
  /// <summary>
  /// Returns 1 on every call.
  /// </summary>
  internal uint SystemNumber() { return 1u; }
}

namespace Siemens.Pvss.Types
{
  partial class IowaConvert
  {
    /// <summary>
    /// A null pointer gives null. Otherwise the characters are read up to the first NUL.
    /// </summary>
    internal static unsafe string StringMngd(char* chars) { return null == chars ? null : new string(chars); }
  }
}
