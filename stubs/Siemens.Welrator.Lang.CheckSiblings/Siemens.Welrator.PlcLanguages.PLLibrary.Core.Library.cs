// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library
{
    /// <summary>Where an object lives (project or library, in the project library, a library instruction linked into the
    /// program) and whether it is a code block; an object has several of these at once.</summary>
    [System.Flags]
    public enum SPLCoreObjectEnvironmentType
    {
        None = 0,
        Project = 1,
        Lib = 2,
        ProjectLib = 4,
        LinkedLibraryInstruction = 8,
        CodeBlock = 16,
    }

}
