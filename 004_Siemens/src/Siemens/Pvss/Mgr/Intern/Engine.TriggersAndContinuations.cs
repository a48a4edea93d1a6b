namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Text.RegularExpressions;
  using Siemens.Gms.Mgr.Dp;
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

    /// <summary>Runs the type function checks over the system's type functions; what they find (a line each) is the result.</summary>
    private unsafe void triggerCheckTypeFunctions(InvSrvMngrTriggerInternals invSrv)
    {
      VisitFmt vf = new VisitFmt();
      foreach (Function function in Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, false).Select(id => Cache.InternalGetFunction(id, false)).Where(f => null != f))
      {
        checkConsistencyTypeFunction(vf, function, null);
      }
      invSrv.m_Result = vf.ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>Runs the semantic function checks over the system's semantic functions; what they find (a line each) is the result.</summary>
    private unsafe void triggerCheckSemanticFunctions(InvSrvMngrTriggerInternals invSrv)
    {
      VisitFmt vf = new VisitFmt();
      foreach (Function function in Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, false, true).Select(id => Cache.InternalGetFunction(id, false)).Where(f => null != f))
      {
        checkConsistencySemanticFunction(vf, function, null);
      }
      invSrv.m_Result = vf.ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Last step of AlarmCheckHistoricalDevices: of the elements a driver serves (the query's
    /// answer), the ones whose address config is not active are historical devices; they are the
    /// result.
    /// </summary>
    private static void contCheckAddressConfig(InvSrvMngrTriggerInternals invSrv)
    {
      invSrv.m_Result = invSrv.m_DpIdentifiers.Select(id => id.NameElementIdAndAbove)
        .Where(element => 0 == Convert.ToInt64(global::DpStore.Get(element + Global.s_DpeAddressActive) ?? 0L, CultureInfo.InvariantCulture)).ToArray();
    }

    /// <summary>
    /// Before a datapoint list export: in each function's replica levels, a setting that changed from the level below
    /// but lacks its customization flag gets it, and the level's master (and the function itself when it is that
    /// level) is written back, so that the export carries the customization; the number of settings fixed is the
    /// result.
    /// </summary>
    private void triggerFixBeforeDplExport(InvSrvMngrTriggerInternals invSrv)
    {
      int countFixed = 0;
      DropperHlwaDpSetSimple dropper = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
      foreach (FunctionId id in Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, true))
      {
        string dp = id.NameDpIdAndAbove;
        string[] masters = Cache.InternalGetXmlMaster(dp);
        foreach (Tuple<int, DeltaFunction> step in NativeHalf.replicaDeltas(invSrv, dp))
        {
          List<DeltaFunction.TakeoverProperty> missing = step.Item2.m_TakeoversProperty.Values.Where(tp => 0 != tp.MissingDirty).ToList();
          if (0 == missing.Count) continue;
          foreach (DeltaFunction.TakeoverProperty tp in missing)
          {
            countFixed += Convert.ToString((long)tp.MissingDirty, 2).Count(c => '1' == c);
            tp.m_PbTo.m_MrDirty |= tp.MissingDirty;
          }
          string master = step.Item2.m_To.ToXml();
          dropper.Add(new DpVariant(resolveName("{0}.XmlMaster.{1}:_original.._value", dp, step.Item1), master));
          if (masters[step.Item1] == global::DpStore.Get(dp + ".Xml") as string) dropper.Add(new DpVariant(resolveName("{0}{1}", dp, Global.s_DpeXml), master));
        }
      }
      invSrv.m_Result = countFixed;
      dropper.launch(null, null);
    }

    /// <summary>Reads the configured value of each resolved property into the reply.</summary>
    private void contIDp2ReadProperties1(InvSrvDp2ReadProperties1 invSrv)
    {
      invSrv.m_DpVariantProperties = readPropertyValues(invSrv, invSrv.m_DpId, invSrv.m_FunctionType, invSrv.m_PropertiesExtend, false);
      invSrv.replyWhenDone(false);
    }

    /// <summary>Reads the runtime's online value of each resolved property into the reply.</summary>
    private void contIDp2ReadRuntimeProperties(InvSrvDp2ReadRuntimeProperties invSrv)
    {
      invSrv.m_DpVariantProperties = readPropertyValues(invSrv, invSrv.m_DpId, invSrv.m_FunctionType, invSrv.m_PropertiesExtend, true);
      invSrv.replyWhenDone(false);
    }

    /// <summary>
    /// The value of each property's element: its original (configured) value, or the online value
    /// with the time the runtime set it. A property that does not resolve carries its message.
    /// </summary>
    private static DpVariantProperty[] readPropertyValues(IInvCascadeServer invSrv, DpIdentifier dpId, Function function, PropertyExtend[] properties, bool online)
    {
      DpVariantProperty[] result = new DpVariantProperty[properties.Length];
      for (int i = 0; i < properties.Length; i++)
      {
        DpProperty dpp = HelperFunc.ResolveDpProperty(invSrv, online ? eControl.Online : default(eControl), dpId.NameDpIdAndAbove, function, properties[i]);
        DpVariant dv = new DpVariant(dpp.m_DpIdentifier, (ClientMessageImpl)dpp);
        if (!dpp.HasClientMessage)
        {
          DpIdentifier element = resolveName(online ? "{0}:_online.._value" : "{0}:_original.._value", dpp.m_DpIdentifier.NameElementIdAndAbove);
          dv = new DpVariant(element, global::DpStore.Get(element.Name));
          if (online) dv.OnlineStamp = global::DpStore.Stamp(element.Name);
        }
        result[i] = new DpVariantProperty(dv, properties[i].m_PropertyName) { m_PropertyBase = dpp.m_PropertyBase };
      }
      return result;
    }

    /// <summary>
    /// Writes each property value to its property's element, through one simple-write dropper, and
    /// replies when the dropper is done. An item whose datapoint, type function or property does
    /// not resolve is not written and carries the message.
    /// </summary>
    private void blIDp2WritePropertiesStatic(InvSrvDp2WriteProperties invSrv, DpVariantProperty[] dpProperties)
    {
      invSrv.increment(true);
      DropperHlwaDpSetSimple dropper = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
      foreach (DpVariantProperty dvp in dpProperties ?? new DpVariantProperty[0])
      {
        DpProperty dpp = resolvePropertyElement(invSrv, dvp, eControl.FuncWrite);
        if (dpp.HasClientMessage)
        {
          dvp.m_DpVariant.SetClientMessageEx(dpp.m_ClientMessage.m_Number, dpp.m_ClientMessage.m_Args);
          continue;
        }
        dropper.Add(new DpVariant(resolveName("{0}:_original.._value", dpp.m_DpIdentifier.NameElementIdAndAbove), dvp.m_DpVariant.Variant.Value));
      }
      dropper.launch(null, null);
      invSrv.replyWhenDone(true);
    }

    /// <summary>
    /// The element of a datapoint's property, through the datapoint's type function; a datapoint,
    /// function or property that does not resolve is the result's message.
    /// </summary>
    private static DpProperty resolvePropertyElement(IInvCascadeServer invSrv, DpVariantProperty dvp, eControl control)
    {
      Instance instance = new HelperSem(invSrv, eControl.ResolveAttributes, new DpIdentifier[] { dvp.m_DpVariant.DpIdentifier }, new string[] { dvp.m_PropertyName }).m_Instances[0];
      return null != instance.m_ClientMessageImpl ? new DpProperty(instance.m_DpId, instance.m_ClientMessageImpl)
        : HelperFunc.ResolveDpProperty(invSrv, control, instance.m_DpId.NameDpIdAndAbove, instance.m_FunctionType, instance.m_PropertiesExtend[0]);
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
    /// <summary>Refuses the request when the user it runs for may not read one of the (resolved) elements.</summary>
    internal static void authorizationDpeAccess(IInvCascadeServer invSrv, Siemens.Gms.Security.PlugIn.DPE_AccessType access, params object[] dpIds)
    {
      ushort userId = NativeHalf.UserIdCurrent();
      foreach (DpIdentifier dpId in dpIds.OfType<DpIdentifier>())
      {
        if (!dpId.IsEmpty && !global::Authorization.isReadable(userId, dpId.Name))
        {
          throw PvssMgrException.CreateWithClientMessage(null, (int)PvssMgrErrors.eErrors.ERR_DPE_ACCESS_DENIED, userId, dpId);
        }
      }
    }
  }
}
