// Missing own types (Siemens.Welrator.PlcLanguages.Consistency.XRef): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Consistency.XRef
{
    public partial class XRefCheckAndRepairLogger
    {
        public XRefCheckAndRepairLogger(object arg0, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger logger) { }
        public XRefCheckAndRepairLogger(object c_ComponentShortId, object logger) { }
        public void LogCheckInfo_ObjectNotSupported() { throw new System.NotImplementedException(); }
        public void ReportSuccess(object arg0) { throw new System.NotImplementedException(); }
    }

    public partial class XRefCheckAndRepairLogic
    {
        public XRefCheckAndRepairLogic(global::Siemens.Welrator.PlcLanguages.Consistency.XRef.XRefCheckAndRepairLogger logger, global::Siemens.Automation.Basics.IWorkingContext workingContext) { }
        public bool ExecuteCheckAndRepair(object xRefCheckObject) { throw new System.NotImplementedException(); }
        public XRefCheckAndRepairLogic(global::Siemens.Welrator.PlcLanguages.Consistency.XRef.XRefCheckAndRepairLogger consistencyLogger, object workingContext) { }
        public bool ExecuteCheckAndRepair(object xRefCheckObject, bool repair) { throw new System.NotImplementedException(); }
    }

    public partial class XRefCheckObjectFactory
    {
        public static dynamic CreateXRefCheckObjects(global::Siemens.Automation.ObjectFrame.ICoreObject objectToCheck, global::Siemens.Automation.Basics.IWorkingContext workingContext) { throw new System.NotImplementedException(); }
    }

}
