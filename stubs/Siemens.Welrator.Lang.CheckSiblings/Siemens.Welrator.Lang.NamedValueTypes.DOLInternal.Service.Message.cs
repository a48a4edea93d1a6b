// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.Message): only the members the parts call.
namespace Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.Message
{
    public partial class ChangedNamedValueTypesEventArgs : System.EventArgs
    {
        public ChangedNamedValueTypesEventArgs(System.Collections.IEnumerable changeInfoNamedValueTypes, object changeReason) { ChangeInfoNamedValueTypes = changeInfoNamedValueTypes; ChangeReason = changeReason; }
        public System.Collections.IEnumerable ChangeInfoNamedValueTypes { get; }
        public object ChangeReason { get; }
    }

}
