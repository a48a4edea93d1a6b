// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile
{
    public partial class AssemblyHelper
    {
        public static dynamic LoadAssemblyByFileName(string fileName) { throw new System.NotImplementedException(); }
    }

    public partial interface IIconService
    {
        /// <summary>
        /// Combines an object's icon with the active profile's icon into one resource; how they are
        /// combined is left to each implementation.
        /// </summary>
        global::Siemens.Automation.Basics.ImageResource Merge(global::Siemens.Automation.Basics.ImageResource objectIcon, global::Siemens.Automation.Basics.ImageResource activeProfileIcon);
    }

    public partial interface IInstructionProfileBusinessLogic
    {
        /// <summary>
        /// Handlers receive ProfileChangedEventArgs; because this is an interface event, each
        /// implementation decides when it fires.
        /// </summary>
        event global::System.EventHandler<global::Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.ProfileChangedEventArgs> ProfileChanged;
    }

    public partial class PropertyChangedReason
    {
        /// <summary>
        /// A settable static slot, null until something assigns it.
        /// </summary>
        public static dynamic OtherPropertyChanged { get; set; }
    }

}
