/*
 * Registers three console commands that exercise instruction profiles and reserved instruction
 * names. plclib-profilechange builds a project with one S71500 PLC and loads the profile service
 * and the library content service. It then replays each colon-separated step through
 * ChangeProfile, which edits a profile object and sends the matching model notification. After
 * each step it prints the service's ActiveProfile, while the content service's
 * ProjectProfileChangedEvent prints one line per affected PLC. plclib-restricted asks a freshly
 * registered instruction symbols DLC about each symbol, and plclib-profile-acp prints the access
 * control root that a business logic object offers for a profile or the PLC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LanguageSupport;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Start
{
    /// <summary>015: the active instruction profile of a project, as the instruction profile service follows the profiles; reserved instruction names.</summary>
    public static class Part015Types
    {
        /// <summary>
        /// Program.Main invokes this through reflection because it is static, parameterless and its
        /// name starts with Register; RegisterProfileAccessControl below is found the same way.
        /// </summary>
        static void Register()
        {
            Program.Add("plclib-profilechange", "[Project|Library] [update] <create:<name>[:default]|default:<name>|clear:<name>|data:<name>|delete:<name>>...",
                "015: instruction profiles change in a project (created, made or cleared default, profile data edited, deleted); the instruction profile service works out the active profile and tells the library content of each PLC", a =>
            {
                var args = a.ToList();
                // An optional leading scope word is taken off the list, and the scope defaults to
                // Project. For example, "Library update create:A:default" gives scope Library,
                // then the update type, leaving the single step "create:A:default".
                string scope = args.Count > 0 && (args[0] == "Project" || args[0] == "Library") ? Take(args) : "Project";
                // The update word is only recognised right after the scope word (or first when no
                // scope is given); anything left over is treated as a step.
                NotificationType type = args.Count > 0 && args[0] == "update" ? NotificationType.UpdateBl : NotificationType.ModelChange;
                if (type == NotificationType.UpdateBl) Take(args);
                ICoreObject plc;
                WorkingContext context = Part015.CreateProject("S71500", scope, out plc);
                var service = (IInstructionProfileService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileService");
                var content = (LibraryContentService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
                // The handler is attached before any step runs, so every profile change event
                // raised while the steps are replayed is printed, with "do" or "update" taken from
                // the event's DoNotification flag.
                content.ProjectProfileChangedEvent += (sender, e) => Console.WriteLine("  " + e.ControllerTarget.GetName() + ": profile changed (" + (e.DoNotification ? "do" : "update") + ")");
                // Maps profile names to the objects that earlier create steps made, so later
                // default, clear, data and delete steps in the same run can find them.
                var profiles = new Dictionary<string, ICoreObject>();
                foreach (string[] step in args.Select(s => s.Split(':')))
                {
                    Console.WriteLine(string.Join(":", step));
                    // A step naming a profile that no earlier step created throws
                    // KeyNotFoundException; Main catches it and returns 1.
                    ChangeProfile(context, plc, profiles, type, step);
                    // The active profile is read right after the step's notification was sent, so
                    // each printed value follows one change.
                    var active = (ICoreObject)service.ActiveProfile;
                    Console.WriteLine("  active profile: " + (active == null ? "none" : active.GetName()));
                }
                return 0;
            });
            Program.Add("plclib-restricted", "[nocheck] <symbol>...", "015: whether symbols are reserved as instruction names of the system library (<root>/Lib/Combining/content.xml), as the language platform asks the instruction symbols DLC (nocheck: a scope that does not check instructions)", a =>
            {
                // nocheck is only recognised as the first argument and is then skipped, so every
                // remaining argument is asked with the None check mode.
                var check = a.Length > 0 && a[0] == "nocheck" ? RestrictedSymbolsCheckMode.None : RestrictedSymbolsCheckMode.Instruction;
                IRestrictedSymbolsDataProvider provider = LoadInstructionSymbols();
                foreach (string symbol in a.Skip(check == RestrictedSymbolsCheckMode.None ? 1 : 0))
                    Console.WriteLine(symbol + (provider.IsRestrictedSymbol(symbol, new SymbolsScope { CheckMode = check }) ? ": reserved instruction name" : ": free"));
                return 0;
            });
        }

        static void RegisterProfileAccessControl()
        {
            Program.Add("plclib-profile-acp", "[<profile name>|PLC]...", "015: the access control's root object of instruction profiles, as the access control asks the business logic the instruction profiles' root object support makes on a profile (a profile of each name; PLC: the project's PLC, which is no profile)", a =>
            {
                ICoreObject plc;
                WorkingContext context = Part015.CreateProject("S71500", out plc);
                // Passing true lets Activator use a non-public parameterless constructor of the
                // support class.
                var support = (IBusinessLogicObjectFactory)Activator.CreateInstance(typeof(Siemens.Welrator.Lang.PlcLibrary.DAC.AcpRootObjectSupport.InstructionProfileRootObjectSupport), true);
                foreach (string name in a)
                {
                    ICoreObject target = plc;
                    // The literal word PLC selects the project's PLC. Any other word creates a new
                    // profile root object, so repeating a name makes a second, separate profile.
                    if (name != "PLC")
                    {
                        target = ((StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>())).CreateRootObject(InstructionProfileData.TypeId);
                        target.SetName(name);
                    }
                    // The business logic object is asked for the provider through
                    // IServiceProvider; a null answer is printed as "none".
                    var provider = (Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider.IAcpRootObjectProvider)((IServiceProvider)support.CreateBusinessLogicObject(target, 1))
                        .GetService(typeof(Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider.IAcpRootObjectProvider));
                    Console.WriteLine(target.GetName() + ": access control root " + (provider == null ? "none" : provider.RootObject.Name));
                }
                return 0;
            });
        }

        /// <summary>The instruction symbols DLC, as the language platform loads it from a working context.</summary>
        public static IRestrictedSymbolsDataProvider LoadInstructionSymbols()
        {
            // Each call builds its own working context and registers the DLC as a singleton there,
            // so separate calls do not share a provider instance.
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, "Project");
            context.RegisterDlc("Siemens.Welrator.Lang.PlcLibrary.DOL.LanguageSupport.InstructionSymbolsDataProviderDlc",
                () => new InstructionSymbolsDataProviderDlc(),
                DlcMode.Singleton, typeof(IRestrictedSymbolsDataProvider));
            // The DLC is resolved through the interface type it was registered under.
            return context.Get<IRestrictedSymbolsDataProvider>();
        }

        /// <summary>The scope the language platform asks in.</summary>
        public sealed class SymbolsScope : IRestrictedSymbolsScope
        {
            public RestrictedSymbolsCheckMode CheckMode { get; set; }
        }

        /// <summary>
        /// Removes and returns the first argument. It throws on an empty list, which is why the
        /// callers check Count first.
        /// </summary>
        private static string Take(List<string> args)
        {
            string first = args[0];
            args.RemoveAt(0);
            return first;
        }

        /// <summary>Changes a profile as the user does and sends the store's notification to the listeners of instruction profiles.</summary>
        public static void ChangeProfile(WorkingContext context, ICoreObject plc, IDictionary<string, ICoreObject> profiles, NotificationType type, params string[] step)
        {
            // The notifications object is taken from the PLC, and every change below is sent
            // through it to the listeners of the profile type.
            var notifications = Part015.Notifications(plc);
            ICoreObject profile;
            // A create step is "create:<name>" with an optional third part "default". For example,
            // "create:A:default" makes profile A with Default set to true, and creating a name
            // that already exists replaces its dictionary entry.
            if (step[0] == "create")
            {
                profile = ((StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>())).CreateRootObject(InstructionProfileData.TypeId);
                profile.SetName(step[1]);
                Attributes(profile).Default = step.Length > 2 && step[2] == "default";
                profiles[step[1]] = profile;
                notifications.SendToTypeListeners(type, ModelChangeTypes.CreatedObject, profile, null);
                return;
            }
            // Every step other than create needs a profile that a create step made earlier in the
            // run.
            profile = profiles[step[1]];
            switch (step[0])
            {
                case "default":
                case "clear":
                    // The old Default value is captured before the overwrite and sent as the
                    // changed attribute's prior value. For example, clearing a default profile
                    // sets Default to false and sends {Default: true}.
                    bool old = Attributes(profile).Default;
                    Attributes(profile).Default = step[0] == "default";
                    notifications.SendToTypeListeners(type, ModelChangeTypes.AttributeChange, profile, new Dictionary<string, object> { { "Default", old } });
                    break;
                case "data":
                    // Nothing on the profile is changed here; only an attribute change
                    // notification for ProfileData is sent, with a null prior value.
                    notifications.SendToTypeListeners(type, ModelChangeTypes.AttributeChange, profile, new Dictionary<string, object> { { "ProfileData", null } });
                    break;
                case "delete":
                    // The object is deleted before the notification is sent, and its dictionary
                    // entry stays, so a later step with the same name gets the deleted object.
                    profile.Delete();
                    notifications.SendToTypeListeners(type, ModelChangeTypes.ObjectDeleted, profile, null);
                    break;
                default:
                    throw new ArgumentException("unknown profile change: " + step[0]);
            }
        }

        private static IInstructionProfileAttributes Attributes(ICoreObject profile)
        {
            return (IInstructionProfileAttributes)profile.GetAttributeSet(typeof(IInstructionProfileAttributes));
        }
    }
}
