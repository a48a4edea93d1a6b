// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SharedServices.Transactions): only the members the parts call.
namespace Siemens.Welrator.Lang.SharedServices.Transactions
{
    public enum StorageChangedKind
    {
        Library,
        Element,
    }

}
