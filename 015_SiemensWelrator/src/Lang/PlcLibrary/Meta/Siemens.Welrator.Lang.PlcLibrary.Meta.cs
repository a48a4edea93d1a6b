// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.Meta): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.Meta
{
    public partial interface IExpandoAttributeAccess
    {
        /// <summary>
        /// The result is dynamic, so callers resolve its members at run time; the default is passed
        /// as a string.
        /// </summary>
        dynamic GetExpandoDataRaw(string expandoName, string defaultValue);
    }

    public partial class InstructionData
    {
        /// <summary>
        /// One shared relation id, created once for the type; readonly, so the field cannot be
        /// reassigned.
        /// </summary>
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(2013);
    }

    public partial class PlcLibInstructionParam
    {
        public PlcLibInstructionParam(dynamic libTp, uint minCard, uint maxCard, dynamic cardinality) { }
    }

}
