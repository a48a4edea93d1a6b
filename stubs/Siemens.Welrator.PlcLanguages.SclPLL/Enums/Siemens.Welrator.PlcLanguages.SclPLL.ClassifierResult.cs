// Stand-in: ClassifierResult of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public enum ClassifierResult
    {
        Check = 0,
        NotAuthorized = 1,
        Ok = 2,
    }
}
