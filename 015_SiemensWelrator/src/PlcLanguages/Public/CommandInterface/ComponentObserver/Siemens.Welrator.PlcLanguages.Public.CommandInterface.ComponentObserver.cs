// Own types of the part (Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver
{
    public partial interface IPlcLibraryLookup
    {
        /// <summary>
        /// The six Find overloads are chosen at compile time from the argument types.
        /// LookupByClassicHeader with a context goes here and LookupByAddress with a context goes
        /// to the last overload. A variable typed only as LookupCriteria fits neither two-argument
        /// form and needs the typeName or typeId overload.
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement Find(global::Siemens.Welrator.PlcLanguages.BlockLogic.LookupByClassicHeader criteria, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupContext context);
        /// <summary>
        /// One of two overloads without a LookupContext; the other takes a LookupByLibObject.
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement Find(global::Siemens.Welrator.PlcLanguages.BlockLogic.LookupOrganizationBlock criteria);
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement Find(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria concretePartCriteria, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupContext context, string typeName, global::Siemens.Welrator.Lang.PlcLibrary.DOL.LibElementVersion version);
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement Find(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria concretePartCriteria, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupContext context, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementTypeId typeId);
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement Find(global::Siemens.Welrator.Lang.PlcLibrary.DAC.LookupByLibObject criteria);
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement Find(global::Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver.LookupByAddress criteria, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupContext context);
    }

    public partial class LookupByAddress : global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria
    {
        /// <summary>
        /// BlockType is dynamic, so its value is checked only at run time; Number is an int and
        /// starts at 0.
        /// </summary>
        public dynamic BlockType { get; set; }
        public int Number { get; set; }
        public bool ConflictFreeSfx { get; set; }
    }

    public partial class PlcLibUtilities
    {
        public static dynamic IsValid(object targetAccess, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement found) { throw new System.NotImplementedException(); }
    }

}
