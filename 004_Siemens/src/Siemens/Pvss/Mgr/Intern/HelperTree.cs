/*
 * Builds child tree nodes for a system's data point types and object-model instances, and attaches
 * cached attributes to a node. Both Resolve* list methods read function identifiers from Cache for
 * the parent's system. They keep those that have a DP, match the optional type filter and, when
 * internals are excluded, don't start with '_'. They then append nodes with language texts sized
 * from the language definition. ResolveAttributes looks up the node's function in the given
 * dictionary and fetches its attributes from the cache.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;

  using Siemens.Pvss.Mgr.Tree;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  //  ===================================================================================
  /// <summary>Auxilliary class for client's getting the trees</summary>
  internal class HelperTree
  {
    internal static List<uint> s_ListDpTypeId = new List<uint>();


    //  ---------------------------------------------------------------------------
    internal static void ResolveGmsTypes( TreeNode parent, InvSrvTreeGetChilds invSrv, List<TreeNode> listTreeNodes )
    {
      int nLangs = invSrv.ContOperation.IndexLangText;

      // The flag pair (true, false) here, against (false, true) in ResolveGmsSemantics, selects
      // which function identifiers come back; the node type DPTYPE or OM_INSTANCE goes with that
      // choice.
      Siemens.Gms.Mgr.Func.FunctionId[] ary = Cache.InternalGetFunctionIds( parent.DpIdentifier._systemNumber, true, false );
      for ( int i = 0; i < ary.Length; i++ )
      {
        Siemens.Gms.Mgr.Func.FunctionId fi = ary[i];
        string name = fi.Name;
        DpIdentifier dpId = fi.m_DpIdFunction;
        if ( !ReferenceEquals( null, dpId ) )
        {
          // A null filter admits all names; otherwise only an exact, case-sensitive match passes.
          if ( ReferenceEquals( null, invSrv.m_FilterDpType ) || name == invSrv.m_FilterDpType )
          {
            // With m_FilterExcludeInternals set, names starting with '_' are dropped, e.g.
            // "_Internal" is skipped while "Pump" is kept.
            if ( !invSrv.m_FilterExcludeInternals || name[0] != '_' )
            {
              listTreeNodes.Add( new TreeNode( parent, eNodeType.DPTYPE, dpId, name, new LangText( Mngr.LanguageDef.s_NumberOfLanguages, nLangs ) ) );
            }
          }
        }
      }//for
    }//ResolveGmsTypes


    //  ---------------------------------------------------------------------------
    internal static void ResolveGmsSemantics( TreeNode parent, InvSrvTreeGetChilds invSrv, List<TreeNode> listTreeNodes )
    {
      int nLangs = invSrv.ContOperation.IndexLangText;

      Siemens.Gms.Mgr.Func.FunctionId[] ary = Cache.InternalGetFunctionIds( parent.DpIdentifier._systemNumber, false, true );
      for ( int i = 0; i < ary.Length; i++ )
      {
        Siemens.Gms.Mgr.Func.FunctionId fi = ary[i];
        string name = fi.Name;
        DpIdentifier dpId = fi.m_DpIdFunction;
        if ( !ReferenceEquals( null, dpId ) )
        {
          if ( ReferenceEquals( null, invSrv.m_FilterDpType ) || name == invSrv.m_FilterDpType )
          {
            if ( !invSrv.m_FilterExcludeInternals || name[0] != '_' )
            {
              listTreeNodes.Add( new TreeNode( parent, eNodeType.OM_INSTANCE, dpId, name, new LangText( Mngr.LanguageDef.s_NumberOfLanguages, nLangs ) ) );
            }
          }
        }
      }//for
    }//ResolveGmsSemantics


    //  ---------------------------------------------------------------------------
    internal static void ResolveAttributes( TreeNode treeNode, IInvCascadeServer invSrv, Cache.Dict1FunctionId dictOm, Cache.Dict1GenConfig dictGc )
    {
      // Cleared first, so a node whose DP, type name or function is missing ends with null
      // attributes rather than stale ones.
      treeNode._attributes = null;

      DpIdentifier dpId = treeNode.DpIdentifier;
      if ( !ReferenceEquals( null, dpId ) && !ReferenceEquals( null, dpId.NameDpType ) && !ReferenceEquals( null, dictOm ) )
      {
        string localKey = Siemens.Gms.Mgr.Func.FunctionId.assembleCacheKeyTypeFunction( dpId );
        Siemens.Gms.Mgr.Func.FunctionId fi = null;
        if ( dictOm.TryGetValue( localKey, out fi ) )
        {
          // The client message returned through cmi is not used here.
          ClientMessageImpl cmi = null;
          Siemens.Gms.Mgr.Func.ReducedFunction rf = fi.m_ReducedFunction;
          treeNode._attributes = HelperFunc.GetAttributesFromCache( rf.m_ManagedType, rf.m_DefaultProperty, dpId, dictGc, ref cmi );
        }//if function is is known
      }
    }//ResolveAttributes


  }//HelperTree
}//Siemens.Pvss.Mgr.Intern
