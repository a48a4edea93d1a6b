// Stand-in for the sibling block-interface check and repair engine (Siemens.Welrator.PlcLanguages.Utilities.WrapperException): not rebuilt; it checks that the declaration it is given is loaded and finds nothing to repair in the stand-in blocks, which carry no interface members.
namespace Siemens.Welrator.PlcLanguages.Utilities.WrapperException
{
    public partial class CheckAndRepair
    {
        public CheckAndRepair(global::Siemens.Automation.CommonServices.Library.Interfaces.Logger logger, object makeInformation) { }

        /// <summary>The low-level (storage) check of a declaration.</summary>
        public bool RunLowLevel(object declaration, bool repair) { return Run(declaration, repair); }

        /// <summary>The check (and repair) of a declaration: it must be loaded.</summary>
        public bool Run(object declaration, bool repair)
        {
            var loaded = declaration as global::Siemens.Welrator.Lang.BlockInterface.CheckAndRepair.StandInDeclaration;
            if (loaded == null || !loaded.IsLoaded) throw new System.InvalidOperationException("The block interface declaration is not loaded.");
            return true;
        }
    }
}
