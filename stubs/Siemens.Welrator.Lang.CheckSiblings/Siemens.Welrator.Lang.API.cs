// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.API): only the members the parts call.
// The type system's factory of types by class, runtime id and name: one type for each, so that types compare as the type system's do.
namespace Siemens.Welrator.Lang.API
{
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

    public partial class SplTypes
    {
        private static readonly StandInSplTypeFactory s_Factory = new StandInSplTypeFactory();

        public static dynamic GetCompatibilityWrapperFactory() { return s_Factory; }
    }

    public sealed class StandInSplTypeFactory
    {
        private readonly System.Collections.Generic.Dictionary<string, StandInSplType> m_Types = new System.Collections.Generic.Dictionary<string, StandInSplType>();

        public ISplSwType CreateType(TypeClass typeClass, uint rid, string name)
        {
            StandInSplType type;
            lock (m_Types)
            {
                string key = typeClass + "/" + rid + "/" + name;
                if (!m_Types.TryGetValue(key, out type)) m_Types.Add(key, type = new StandInSplType { TypeClass = typeClass, Rid = rid, Name = name });
            }
            return Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ISplSwType>(type);
        }

        /// <summary>A data type of an operand type's kind: a PLC data type or a system data type.</summary>
        public ISplSwType CreateType(Siemens.Automation.ObjectFrame.Interfaces._ObjectService.OperandType operandType, uint rid, string name)
        {
            return CreateType(operandType == Siemens.Automation.ObjectFrame.Interfaces._ObjectService.OperandType.UDT ? TypeClass.Udt : TypeClass.Sdt, rid, name);
        }
    }

    public sealed class StandInSplType
    {
        public TypeClass TypeClass { get; set; }
        public uint Rid { get; set; }
        public object Name { get; set; }
    }

}
