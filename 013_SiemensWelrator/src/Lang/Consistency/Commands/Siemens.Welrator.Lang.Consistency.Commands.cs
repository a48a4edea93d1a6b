// Own types of the part (Siemens.Welrator.Lang.Consistency.Commands): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Commands
{
    public partial class BaseSWObjectData
    {
        public static dynamic BelongsTo { get; set; }
    }

    public partial class CoreDataContainer
    {
        public static dynamic Categories { get; set; }
    }

    public partial class CoreLibraryObject
    {
        public static dynamic VisibleParts { get; set; }
    }

    /// <summary>The consistency service other components call: the check and repair of an uploaded object.</summary>
    public partial interface IConsistencyService
    {
        bool CheckAndRepairOnUpload(global::Siemens.Automation.ObjectFrame.ICoreObject checkObject, global::Siemens.Automation.CommonServices.IFeedbackContext feedbackContext);
    }

    public partial class LibraryBlockInterfaceContainer
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3029);
    }

    public partial class LibraryData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3020);
        public const string FullName = "Siemens.Welrator.Lang.Consistency.Commands.LibraryData";
    }

}
