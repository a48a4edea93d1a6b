// Missing own types (Siemens.Welrator.Lang.Consistency.Scl): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Scl
{
    public partial class BlockRepair
    {
        public BlockRepair(global::System.Collections.Generic.List<global::Siemens.Automation.ObjectFrame.ICoreObject> arg0) { }
        public bool Repair() { throw new System.NotImplementedException(); }
    }

    /// <summary>The blocks an SCL check runs on, collected from the given roots.</summary>
    public partial class SclBlocksCollector : global::System.Collections.Generic.List<global::Siemens.Automation.ObjectFrame.ICoreObject>
    {
        public SclBlocksCollector(global::System.Collections.Generic.List<global::Siemens.Automation.ObjectFrame.ICoreObject> roots) : base(roots) { }
    }

    public partial class SclConsistencyManager
    {
        public SclConsistencyManager(object instance) { }
        public void Check(global::Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlockToCheck, global::Siemens.Welrator.PlcLanguages.SclPLL.Consistency.ISclConsistencyLogger consistencyLogger) { throw new System.NotImplementedException(); }
    }

    public partial class SclLoggerFacade
    {
        public SclLoggerFacade(object c_ComponentIdentifier, object logger) { }
        public void LogProblem(int netId, int messageId, object[] messageParameters) { throw new System.NotImplementedException(); }
        public void ReportSuccess(object arg0) { throw new System.NotImplementedException(); }
        public void LogRepairSuccess() { throw new System.NotImplementedException(); }
        public void LogRepairError() { throw new System.NotImplementedException(); }
    }

}
