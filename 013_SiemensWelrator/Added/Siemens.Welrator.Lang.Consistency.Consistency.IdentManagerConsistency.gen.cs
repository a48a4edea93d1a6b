// Missing own types (Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency
{
    public partial class AccessLookupResult
    {
        public static dynamic Ignored { get; set; }
    }

    public partial class AccessPathPart
    {
        public AccessPathPart(string name) { }
    }

    public partial class AccessResult
    {
        public dynamic State { get; set; }
    }

    public partial class IdentManagerInternalHelper
    {
        public static dynamic AccessObjects2AccessPath(object accessObjects, bool arg1, out bool result, global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager) { throw new System.NotImplementedException(); }
    }

    public partial class IdentStates
    {
        public static dynamic Valid { get; set; }
    }

    public partial interface IMember
    {
        dynamic Section { get; set; }
        dynamic TypeData { get; set; }
        string Name { get; set; }
    }

    public partial interface IMemberDataView
    {
        global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.IMember Find(global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.MemberID arg0);
        global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.AccessResult Lookup(global::Siemens.Welrator.Lang.IdentManager.DOL.Utilities.AccessPath accessPath);
    }

    public partial class MemberID
    {
        public MemberID(uint[] arg0) { }
    }

    public partial class MemberViewUtils
    {
        public static global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.IMemberDataView CreateMemberDataView(global::Siemens.Automation.ObjectFrame.ICoreObject block, dynamic memberViewDiagnosisHint) { throw new System.NotImplementedException(); }
    }

}
