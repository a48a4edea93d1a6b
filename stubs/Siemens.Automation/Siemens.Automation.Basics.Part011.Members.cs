// Stand-in: Siemens.Automation.Basics, only the members part 011 uses.
namespace Siemens.Automation.Basics
{
    public partial interface ICommandProcessor
    {
        global::Siemens.Automation.Basics.ICommand CreateCommand(string arg0, object coList);
        global::Siemens.Automation.Basics.ICommand CreateCommand(string arg0, object commandObjects, global::Siemens.Automation.Basics.NameObjectCollection arguments);
    }
    public partial interface ICommandTarget
    {
    }
    public partial interface ICurrentCoreContextHandler
    {
        event global::System.EventHandler<global::System.ComponentModel.CancelEventArgs> PreArchive;
        global::Siemens.Automation.Basics.IProject Project { get; }
    }
    public partial interface IDlc
    {
    }
    public partial interface IDlcManager
    {
        object Load(string arg0, bool arg1);
    }
    public partial class ImageResource
    {
    }
    public partial interface IPersistenceWorkingContext
    {
        global::Siemens.Automation.Basics.IDlcManager DlcManager { get; }
    }
    public partial interface IProject
    {
        global::Siemens.Automation.Basics.IPersistenceWorkingContext PersistenceWorkingContext { get; }
    }
    public partial interface IProjectManager
    {
        string CurrentProjectPath { get; }
        global::Siemens.Automation.Basics.ICurrentCoreContextHandler CurrentCoreContextHandler { get; }
    }
    public partial interface IViewFrame
    {
        void Activate(bool arg0);
        object GetService(global::System.Type arg0);
    }
    public partial interface IWorkingContextProvider
    {
        global::Siemens.Automation.Basics.IWorkingContext WorkingContext { get; }
    }
    public partial class MultiLanguageString
    {
        /// <summary>The text in the culture: from the resources of its type (formatted with its arguments), else as it reads.</summary>
        public virtual string ToString(global::System.Globalization.CultureInfo currentUICulture)
        {
            string text = null;
            try
            {
                text = ResourceType != null && ResourceId != null ? new global::System.Resources.ResourceManager(ResourceType).GetString(ResourceId, currentUICulture) : null;
            }
            catch (global::System.Resources.MissingManifestResourceException)
            {
            }
            return text == null ? ToString() : Arguments.Length == 0 ? text : string.Format(currentUICulture, text, Arguments);
        }
    }
    public partial class MultilingualText
    {
        public virtual string ToString(global::System.Globalization.CultureInfo currentUICulture) { return default; }
    }
    public partial class MultilingualTextFactory
    {
        public static global::Siemens.Automation.Basics.MultilingualText CreateResourceBased(string arg0, global::System.Type arg1, global::Siemens.Automation.Basics.MultilingualText arg2) { return default; }
        public static global::Siemens.Automation.Basics.MultilingualText CreateResourceBased(string arg0, global::System.Type arg1) { return default; }
    }
    public partial class NameObjectCollection
    {
        public virtual string[] AllKeys { get { return System.Linq.Enumerable.ToArray(((System.Collections.Generic.Dictionary<string, object>)this).Keys); } }
    }
    public partial class WorkingContext
    {
        public static global::Siemens.Automation.Basics.IWorkingContext ApplicationWorkingContextInBusinessLogic { get; set; }
        public virtual global::Siemens.Automation.Basics.IDlcManager DlcManager { get; set; }
    }
}
