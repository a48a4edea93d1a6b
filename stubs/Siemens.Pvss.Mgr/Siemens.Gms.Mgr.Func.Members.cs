// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Gms.Mgr.Func
{
    public partial class InvSrvFuncRead
    {
        public dynamic m_Function;
        public dynamic m_FunctionId;
        public dynamic m_FunctionTypeFromPvss;
    }
    public partial class InvSrvFuncGetProperties
    {
        public dynamic m_FilterUsage;
        public dynamic m_FunctionId;
        public dynamic m_Properties;
    }
    public partial class InvSrvFuncDelete
    {
        public dynamic m_FunctionId;
    }
    public partial class InvSrvFuncWrite
    {
        public dynamic m_FuncNew;
        public dynamic m_FuncOld;
        public dynamic m_FuncTop;
        public dynamic m_FunctionTypeFromPvss;
        public dynamic m_Progress;
        public dynamic m_XmlMaster;
        public dynamic m_XmlMasterDirty;
    }
}
