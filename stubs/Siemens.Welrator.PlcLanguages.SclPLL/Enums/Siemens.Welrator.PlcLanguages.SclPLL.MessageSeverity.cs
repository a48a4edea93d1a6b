// Stand-in: MessageSeverity of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public enum MessageSeverity
    {
        Error = 0,
        SCL82000004 = 1,
        SEVERITY_WARNING = 2,
        Warning = 3,
    }
}
