// Missing own types (Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    public enum CheckResult
    {
        Repaired,
        Success,
    }

    public partial interface IObjectCheck
    {
    }

    public partial class Mode
    {
        public global::Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency.Mode CheckRepair { get; set; }
        public global::Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency.Mode Check { get; set; }
    }

}
