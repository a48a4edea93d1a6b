// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Interfaces._ObjectService): only the members the parts call.
// An operand's data type of its own kind (a PLC data type, a system data type), named as the library's advanced type selectors name it, and its runtime id.
namespace Siemens.Automation.ObjectFrame.Interfaces._ObjectService
{
    public enum OperandType
    {
        UDT,
        SDT,
    }

    public static partial class OperandTypeUtilites
    {
        /// <summary>The operand type a name gives (UDT, SDT; any case); a name of no operand type throws.</summary>
        public static OperandType AsOperandType(string value) { return (OperandType)System.Enum.Parse(typeof(OperandType), value, true); }

        /// <summary>The runtime id of the data type of the kind with the number: the kind in the high byte (PLC data types 0x91, system data types 0x02), the number below.</summary>
        public static uint TypeToRid(this OperandType type, uint number) { return (type == OperandType.UDT ? 0x91000000u : 0x02000000u) | (number & 0xFFFFFFu); }
    }

}
