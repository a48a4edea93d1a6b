// Stand-in: typed fields of the request objects that the engine passes by reference or into native calls.
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Dp
{
    public partial class InvSrvDp2ReadAttributes { public DpIdentifier m_DpIdentifier; public FunctionId m_FunctionId; }
    /// <summary>The reply of a property read: each requested property's value, or its message.</summary>
    public partial class InvSrvDp2ReadProperties1 { public DpVariantProperty[] m_DpVariantProperties; }
    public partial class InvSrvDp2ReadRuntimeProperties { public DpVariantProperty[] m_DpVariantProperties; }
    /// <summary>A property subscription: the properties to watch; each connection under its key with its handle.</summary>
    public partial class InvSrvDp2Cov { public System.Collections.Generic.List<DpVariant> m_ListIndicateAsap; public DpVariantProperty[] m_DpProperties; public System.Collections.Generic.Dictionary<int, System.Tuple<ulong, DpVariantProperty[]>> m_DictSrv = new System.Collections.Generic.Dictionary<int, System.Tuple<ulong, DpVariantProperty[]>>(); }
    public partial class InvNotDpCovQueryValues { public override string ToString() { return string.Join(", ", (object[])(DpVariant[])m_DpVariants); } }
}
namespace Siemens.Pvss.Mgr.Mngr
{
    public partial class InvSrvMngrTriggerInternals { public DpIdentifier m_System = new DpIdentifier("System1:"); public eTrigger m_TriggerEnum; public int m_CountExternalNodes; public string[] m_Strings; public System.Collections.Generic.List<FunctionId> m_FunctionIds; }
    /// <summary>The answer of a query the trigger ran: the selected elements (with their config), beside their values in m_Strings.</summary>
    public partial class InvSrvMngrTriggerInternals { public DpIdentifier[] m_DpIdentifiers; }
}
namespace Siemens.Pvss.Mgr.Tree
{
    public partial class InvSrvTreeGetChilds { public TreeNode m_Parent; public int m_NumberOfHierarchies; public TreeNode[] m_Childs; public string m_FilterDpType; public bool m_FilterExcludeInternals; }
}
namespace Siemens.Pvss.Mgr.Dp
{
    /// <summary>The period of a period read (both ends included).</summary>
    public partial class InvSrvDpReadPeriod { public System.DateTime m_TimeStart; public System.DateTime m_TimeEnd; }
    public partial class InvSrvDpImport { public ImportDp[] m_ArrImportDp; public ImportDpRpl[] m_ArrImportDpReply; }
    public partial class InvSrvDpCov { public DpIdentifier[] m_DpIdentifiers; public System.Collections.Generic.Dictionary<int, System.Tuple<ulong, DpVariant[]>> m_DictSrv = new System.Collections.Generic.Dictionary<int, System.Tuple<ulong, DpVariant[]>>(); }
}
namespace Siemens.Pvss.Mgr.Cns
{
    public partial class InvSrvCnsResolveNodes { public string m_Pattern; }
}
