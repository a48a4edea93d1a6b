// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IPI.File.Model): only the members the parts call.
namespace Siemens.Welrator.Lang.IPI.File.Model
{
    /// <summary>The state of a user know-how protected block during a consistency check.</summary>
    public enum ConsistencyCheckUserKHPBlockState
    {
        None,
        OpenInUserMode,
        LockedInUserMode,
    }

}
