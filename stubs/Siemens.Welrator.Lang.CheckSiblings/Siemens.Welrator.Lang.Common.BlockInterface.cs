// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Common.BlockInterface): only the members the parts call.
namespace Siemens.Welrator.Lang.Common.BlockInterface
{
    public partial interface IInterfaceAccess
    {
        dynamic Section { get; set; }
        int RefId { get; set; }
        uint[] IdPath { get; set; }
        string Display();
        global::System.Collections.Generic.IList<IAccessObject> AccessObjects { get; set; }
        object GetMember();
        dynamic IdentManager { get; set; }
        dynamic IdentState { get; set; }
    }

}
