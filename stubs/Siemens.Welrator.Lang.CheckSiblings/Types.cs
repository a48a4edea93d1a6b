// Stand-in for sibling PLC-language assemblies (015 instruction profiles): the attributes of an instruction profile object (whether it is the default profile) and the block logic utilities' check whether an object lives in a library.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Lang.Model.Libraries
{
    /// <summary>The attribute set of an instruction profile object.</summary>
    internal sealed partial class InstructionProfileAttributesSet : FixedAttributeSet, IInstructionProfileAttributes
    {
        internal InstructionProfileAttributesSet(ICoreObject coreObject) : base(coreObject, new Siemens.Automation.ObjectFrame.Meta.AttributeSetId(3103)) { }

        public bool Default { get { return ProtectedGetAttributeBool(0); } set { ProtectedSetAttribute(0, value, true, true, true); } }
    }
}

namespace RALBENEX.Siemens.Welrator.Lang.Model.Libraries
{
    internal sealed partial class IInstructionProfileAttributesFactory : global::Siemens.Automation.ObjectFrame.Private.IAttributeSetFactory
    {
        public global::Siemens.Automation.ObjectFrame.IAttributeSet CreateAttributeSet(global::Siemens.Automation.ObjectFrame.ICoreObject obj)
        {
            return new global::Siemens.Welrator.Lang.Model.Libraries.InstructionProfileAttributesSet(obj);
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public sealed partial class StandInIecplUtilities : Siemens.Welrator.Lang.Model.Libraries.IIecplWorkingContextScopeFacade
    {
        /// <summary>Whether the object lives in a library (its working context has the library scope).</summary>
        public bool IsInsideLibraryEnvironment(ICoreObject coreObject) { return IecplUtilities.GetCoreScope(coreObject) == "Library"; }
    }
}
