// Own type of the instructions' generic interface: one implementation (block reference) of an instruction as its
// implementations XML describes it, with what its selectors tell (types, operations, cardinalities, compiler).
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;

namespace Siemens.Welrator.Lang.Model.Idents
{
    public partial class ImplementationDetails : global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta.IImplementationDetails
    {
        public ImplementationDetails(List<PlcFamily> applicableScopes, string dataName, string data, bool isENEN, bool isDeactivableENO)
        {
            PlcScopes = new List<PlcFamily>(applicableScopes);
            PartName = dataName;
            Data = data;
            IsENENO = isENEN;
            IsDeactivableENO = isDeactivableENO;
            // An implementation without a private compiler selector is one of the IECPL compiler.
            TypeOfCompiler = "Siemens.Welrator.IECPL";
        }

        public dynamic PartName { get; set; }
        public dynamic PlcScopes { get; set; }
        public string Data { get; set; }
        public bool IsENENO { get; private set; }
        public bool IsDeactivableENO { get; private set; }
        public string TypeOfCompiler { get; set; }
        /// <summary>The types a template parameter may take, by parameter name.</summary>
        public Dictionary<string, List<dynamic>> TemplateParameter { get; set; } = new Dictionary<string, List<dynamic>>();
        /// <summary>The data types (references to library data types) a template parameter may take, by parameter name.</summary>
        public dynamic TemplateParameterUDT { get; set; } = new Dictionary<string, List<dynamic>>();
        public Dictionary<string, string> Conditions { get; } = new Dictionary<string, string>();
        public Dictionary<string, string[]> Operations { get; } = new Dictionary<string, string[]>();
        public Dictionary<string, byte> Cardinalities { get; } = new Dictionary<string, byte>();
        public byte Cardinality { get; private set; }
        public IList<string> SourceTypeNames { get; private set; } = new List<string>();
        public IList<string> DestTypeNames { get; private set; } = new List<string>();

        public void SetSourceTypeNames(IList<string> sourceTypeNames) { SourceTypeNames = sourceTypeNames; }
        public void SetDestTypeNames(IList<string> destinationTypeNames) { DestTypeNames = destinationTypeNames; }
        public void AddCondition(string name, string conditions) { Conditions[name] = conditions; }

        /// <summary>The types a template parameter takes: a list of type names, or a reference to a library data type.</summary>
        public void AddTemplateParameter(string name, object types)
        {
            var names = types as string;
            if (names != null) TemplateParameter[name] = names.Split(new[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries).Cast<dynamic>().ToList();
            else
            {
                if (!TemplateParameterUDT.ContainsKey(name)) TemplateParameterUDT[name] = new List<dynamic>();
                TemplateParameterUDT[name].Add(types);
            }
        }

        public void AddOperation(string name, string operations) { Operations[name] = operations.Split(' '); }
        public void SetCardinality(byte cardinality) { Cardinality = cardinality; }
        public void SetCardinality(string name, byte cardinality) { Cardinalities[name] = cardinality; }
    }
}
