// Own types of the part (Siemens.Welrator.Lang.Consistency.Consistency.NullConvertConsistency): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Consistency.NullConvertConsistency
{
    public partial interface ILogWriter
    {
        void WriteLine(string line);
    }

    public partial interface INullConvertVerifierFactory
    {
    }

    public partial interface IPackageInfo
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo> ObjectTypes { get; set; }
    }

}
