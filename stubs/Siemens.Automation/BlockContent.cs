// Stand-in for the host's block model as 013's language checks read it: a block's programming language, the interface text of the textual interface editor and the fingerprint container its block logic keeps.
namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInBlockLogic
    {
        /// <summary>The block's programming language (a value of the block model's language enumeration).</summary>
        public object Language { get; set; }

        /// <summary>The interface as the textual interface editor shows it; null while the block's interface is not shown as text.</summary>
        public string TextualInterface { get; set; }

        /// <summary>The fingerprints of the block's parts, as the block logic keeps them.</summary>
        public object FingerprintContainer { get; set; }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>An IEC PL expando value of the object by name (its expando attribute), or the default while it has none.</summary>
        public T GetIECPLExpandoData<T>(string name, T defaultValue)
        {
            object value = GetExpandoAttribute<object>(name);
            return value is T ? (T)value : defaultValue;
        }

        /// <summary>The attribute set of that type when the object has it, else null.</summary>
        public IAttributeSet TryGetAttributeSet(System.Type type) { return GetAttributeSet(type, false); }

        /// <summary>The make level flags the block reached (kept with it as the make sets them); none while it has none.</summary>
        public object GetMakeLevel() { return GetExpandoAttribute<int>("MakeLevel"); }
    }
}
