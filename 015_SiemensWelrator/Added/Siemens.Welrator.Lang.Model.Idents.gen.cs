// Missing own types (Siemens.Welrator.Lang.Model.Idents): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Model.Idents
{
    public partial class ImplementationDetails : global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta.IImplementationDetails
    {
        public ImplementationDetails(global::System.Collections.Generic.List<global::Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums.PlcFamily> applicableScopes, string dataName, string arg2, bool isENEN, bool isDeactivableENO) { }
        public void SetSourceTypeNames(global::System.Collections.Generic.IList<string> sourceTypeNames) { throw new System.NotImplementedException(); }
        public void SetDestTypeNames(global::System.Collections.Generic.IList<string> destinationTypeNames) { throw new System.NotImplementedException(); }
        public string TypeOfCompiler { get; set; }
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<dynamic>> TemplateParameter { get; set; }
        public void AddCondition(string name, string arg1) { throw new System.NotImplementedException(); }
        public void AddTemplateParameter(string name, object arg1) { throw new System.NotImplementedException(); }
        public void AddOperation(string arg0, string arg1) { throw new System.NotImplementedException(); }
        public void SetCardinality(byte arg0) { throw new System.NotImplementedException(); }
        public void SetCardinality(string arg0, byte arg1) { throw new System.NotImplementedException(); }
        public dynamic PartName { get; set; }
        public dynamic PlcScopes { get; set; }
        public dynamic TemplateParameterUDT { get; set; }
        public string Data { get; set; }
    }

}
