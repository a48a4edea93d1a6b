// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr
{
    public partial class CmdLineArgs
    {
    }
    public partial class DispStat
    {
        public object[] m_CtorArgs;
        public DispStat(params object[] a) { m_CtorArgs = a; }
        public dynamic InvCount;
        public dynamic InvName;
        public dynamic increment(params object[] a) { return null; }
    }
    public partial class InvTimerBase
    {
        public static dynamic Shutdown(params object[] a) { return null; }
    }
    public partial class TrcExt
    {
        public dynamic NewVf(params object[] a) { return null; }
    }
    public partial class TrcStatic
    {
        public static dynamic HardCallNoStack(params object[] a) { return null; }
        public static dynamic HardNoStack(params object[] a) { return null; }
        public static dynamic HardWarning(params object[] a) { return null; }
    }
    public partial class SystemLookup
    {
    }
    /// <summary>The notification to a datapoint manipulation subscription that a datapoint was deleted.</summary>
    public partial class InvNotDpManipDelete
    {
        public Siemens.Pvss.Types.DpIdentifier m_DpId;
        public InvNotDpManipDelete(Siemens.Pvss.Mgr.Types.InvBase subscription, Siemens.Pvss.Types.DpIdentifier dpId, Siemens.Pvss.Mgr.Types.PvssMgrException pmEx) : base("InvNotDpManipDelete", subscription) { m_DpId = dpId; m_PmEx = pmEx; }
        public override string ToString() { return "deleted: " + m_DpId.NameDpId + " (" + m_DpId.NameDpType + ")"; }
    }
    /// <summary>The notification to a datapoint manipulation subscription that a datapoint was created.</summary>
    public partial class InvNotDpManipCreate
    {
        public Siemens.Pvss.Types.DpIdentifier m_DpId;
        public InvNotDpManipCreate(Siemens.Pvss.Mgr.Types.InvBase subscription, Siemens.Pvss.Types.DpIdentifier dpId, Siemens.Pvss.Mgr.Types.PvssMgrException pmEx) : base("InvNotDpManipCreate", subscription) { m_DpId = dpId; m_PmEx = pmEx; }
        public override string ToString() { return "created: " + m_DpId.NameDpId + " (" + m_DpId.NameDpType + ")"; }
    }
    public partial class Trc_
    {
    }
    public partial class ResolveFilter
    {
        public dynamic m_ArrDisciplineSubDiscipline;
        public dynamic m_ArrProfileId;
        public dynamic m_ArrTypeSubType;
        public dynamic m_Discipline;
        public dynamic m_FourEyes;
        public dynamic m_OutOfScan;
        public dynamic m_ProtectImport;
        public dynamic m_SubDiscipline;
        public dynamic m_SubType;
        public dynamic m_Type;
    }
    public partial class DirtyRemover
    {
        public static dynamic Optimize(params object[] a) { return null; }
    }
}
