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
    public partial class InvNotDpManipDelete
    {
        public object[] m_CtorArgs;
        public InvNotDpManipDelete(params object[] a) { m_CtorArgs = a; }
    }
    public partial class InvNotDpManipCreate
    {
        public object[] m_CtorArgs;
        public InvNotDpManipCreate(params object[] a) { m_CtorArgs = a; }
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
