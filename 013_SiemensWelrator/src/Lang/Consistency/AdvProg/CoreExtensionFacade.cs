// Own types of the part (Siemens.Welrator.Lang.Consistency.AdvProg): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.AdvProg
{
    /// <summary>The core extensions of objects: the unit services (software units, their code elements) an object carries as business logic.</summary>
    public partial class CoreExtensionFacade : global::Siemens.Welrator.Lang.Consistency.AdvProg.Checks.ICoreExtensionFacade
    {
        public static global::Siemens.Welrator.Lang.Consistency.AdvProg.Checks.ICoreExtensionFacade Instance { get; set; } = new CoreExtensionFacade();

        /// <summary>The object's unit service of that kind; none when the object carries none.</summary>
        public T GetUnitService<T>(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { return coreObject.GetLogicObject<T>(); }
    }

}
