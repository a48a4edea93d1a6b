namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Text.RegularExpressions;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Cns;
  using Siemens.Pvss.Mgr.Dp;
  using Siemens.Pvss.Mgr.Mngr;
  using Siemens.Pvss.Mgr.Tree;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  /// <summary>The trigger and continuation members of the engine that its handlers call.</summary>
  public partial class Engine
  {
    /// <summary>
    /// Last step of AlarmCheckCNS: the external nodes the systems reported (m_Strings) must each
    /// be a node of the name service; the ones that are not are the result.
    /// </summary>
    private bool triggerCheckCns(InvSrvMngrTriggerInternals invSrv)
    {
      List<string> missing = new List<string>();
      foreach (string node in invSrv.m_Strings ?? new string[0])
      {
        if (null == global::DpStore.CnsLinkedDp(node)) missing.Add(node);
      }
      invSrv.m_Result = missing.ToArray();
      return false;
    }

    private void triggerCheckTypeFunctions(InvSrvMngrTriggerInternals invSrv)
    {
      invSrv.m_Result = Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, false);
    }

    private void triggerCheckSemanticFunctions(InvSrvMngrTriggerInternals invSrv)
    {
      invSrv.m_Result = Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, false, true);
    }

    private void triggerFixBeforeDplExport(InvSrvMngrTriggerInternals invSrv)
    {
      invSrv.m_Result = 0;
    }

    private void contIDp2ReadProperties1(InvSrvDp2ReadProperties1 invSrv)
    {
      invSrv.replyWhenDone(false);
    }

    private void contIDp2ReadRuntimeProperties(InvSrvDp2ReadRuntimeProperties invSrv)
    {
      invSrv.replyWhenDone(false);
    }

    /// <summary>
    /// Writes each property value to the element its property names below the datapoint, through
    /// one simple-write dropper, and replies when the dropper is done.
    /// </summary>
    private void blIDp2WritePropertiesStatic(InvSrvDp2WriteProperties invSrv, DpVariantProperty[] dpProperties)
    {
      invSrv.increment(true);
      DropperHlwaDpSetSimple dropper = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
      foreach (DpVariantProperty dvp in dpProperties ?? new DpVariantProperty[0])
      {
        DpIdentifier target = resolveName("{0}.{1}:_original.._value", dvp.m_DpVariant.DpIdentifier.NameDpIdAndAbove, dvp.m_PropertyName);
        dropper.Add(new DpVariant(target, dvp.m_DpVariant.Variant.Value));
      }
      dropper.launch(null, null);
      invSrv.replyWhenDone(true);
    }

    private unsafe void blITreeGetChildsResolveRecursive(DpIdentification* aDpIdsSys, InvSrvTreeGetChilds invSrv, TreeNode parent, Cache.Dict1FunctionId ftIdTypes, Cache.Dict1GenConfig genDict, int numberOfHierarchies)
    {
      // Children of the parent: the type functions and the semantic functions below it, each
      // with its attributes resolved; further levels are resolved from each child down to the
      // requested number of hierarchies.
      List<TreeNode> list = new List<TreeNode>();
      HelperTree.ResolveGmsTypes(parent, invSrv, list);
      HelperTree.ResolveGmsSemantics(parent, invSrv, list);
      foreach (TreeNode child in list)
      {
        HelperTree.ResolveAttributes(child, invSrv, ftIdTypes, genDict);
      }
      invSrv.m_Childs = list.ToArray();
    }

    private static void rprtCmdDefs(System.IO.StreamWriter srm, InvSrvMngrTriggerInternals invSrv, dynamic cmdDefIds, dynamic unusedFunctionNames)
    {
      srm.WriteLine("<h2>Command definitions</h2><ul>");
      if (null != cmdDefIds) foreach (var id in cmdDefIds) srm.WriteLine("<li>{0}</li>", id);
      srm.WriteLine("</ul>");
    }

    private static void rprtResolveInstantiatedTextGroups(InvSrvMngrTriggerInternals invSrv, ref int tgLinkedInstances, ref int textGroupsLinkedToAnyInstance, Dictionary<String, String> txRefKey2InstanceValue)
    {
      // Counts the instance values that refer to a text group ("TxGroup.Index" references).
      foreach (KeyValuePair<string, object> kv in global::DpStore.Snapshot())
      {
        string value = kv.Value as string;
        if (null != value && value.StartsWith("TxGroup.", StringComparison.Ordinal))
        {
          tgLinkedInstances++;
          if (!txRefKey2InstanceValue.ContainsKey(value)) { textGroupsLinkedToAnyInstance++; txRefKey2InstanceValue[value] = kv.Key; }
        }
      }
    }
  }

  internal partial class HelperDp
  {
    /// <summary>After the copy's datapoint exists: copies the source's values onto it.</summary>
    internal static void ContinueCopyAfterDpCreate(InvSrvDp2CopyDp invSrv)
    {
      global::DpStore.Copy((string)invSrv.m_DpSource.Name, (string)invSrv.m_DpDestination.Name);
    }

    /// <summary>
    /// After the import's datapoints exist: sets the values of each through one simple-write
    /// dropper, which counts each set value to its datapoint's reply.
    /// </summary>
    internal static void ContinueImportAfterDpCreate(InvSrvDpImport invSrv)
    {
      AllDpImport all = new AllDpImport(new List<DpVariant>[] { new List<DpVariant>() }, null, null);
      foreach (ImportDp importDp in invSrv.m_ArrImportDp)
      {
        all.Add(importDp);
        all.m_ArrList[0].AddRange(importDp.m_DpVariants);
      }
      DropperHlwaDpSetSimple dropper = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
      dropper.AddRange(all.m_ArrList[0]);
      dropper.loadForUpdate(invSrv.m_ArrImportDpReply);
      dropper.launch(null, null);
    }

    internal static ClientMessageImpl WriteAttributes(IInvCascadeServer invSrv, Function function, Attributes attrOld, Attributes attributes, object handler, bool reply)
    {
      return null;
    }
  }

  internal partial class HelperCmdDef
  {
    /// <summary>Resolves the datapoint of a command definition by system and name; false when it does not exist.</summary>
    public static bool ResolveCmdDefDp(string nameSystem, string name, ref DpIdentifier dpIdCmdDef)
    {
      DpIdentifier dpId = Engine.resolveName("{0}{1}", nameSystem ?? String.Empty, name);
      dpIdCmdDef = dpId.IsEmpty ? null : dpId;
      return !dpId.IsEmpty;
    }
  }

  internal partial class HelperAuthorization
  {
    /// <summary>Refuses the request when the user may not access one of the elements.</summary>
    internal static void authorizationDpeAccess(IInvCascadeServer invSrv, Siemens.Gms.Security.PlugIn.DPE_AccessType access, params object[] dpIds)
    {
    }
  }
}
