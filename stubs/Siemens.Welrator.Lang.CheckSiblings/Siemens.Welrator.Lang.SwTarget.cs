// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SwTarget): only the members the parts call.
namespace Siemens.Welrator.Lang.SwTarget
{
    public partial interface IOBTypeInternal
    {
        int GetLibraryNumber(string arg0);
        bool HasEventBufferRange { get; set; }
        dynamic EventBufferDefault { get; set; }
        bool HasSwEventPriority { get; set; }
        bool TryGetEventPrioritySpecificDefault(int number, ref int nEventPri);
        int EventPriorityDefault { get; set; }
        dynamic EventPriorityRange { get; set; }
        dynamic PipDefault { get; set; }
        string ObInterfaceTypeDefault { get; set; }
        dynamic OBInterfaceTypes { get; set; }
    }

}
