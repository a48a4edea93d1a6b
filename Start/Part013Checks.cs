using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using System.Reflection;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
using Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.MessageOverview;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Start
{
    /// <summary>013: the consistency checks. Their message catalogue and its schema lie under the installation
    /// (program) directory, in Meta/ConsistencyMessages and Schema/ConsistencyMessages.</summary>
    public static class Part013Checks
    {
        /// <summary>The check interfaces the host finds check plug-ins by.</summary>
        internal static readonly Type[] CheckInterfaces =
        {
            typeof(ICheckObject), typeof(ICheckOnCompile), typeof(ICheckOnFlush), typeof(ICheckOnMake), typeof(ICheckOnMigrate),
            typeof(ICheckOnUpgrade), typeof(ICheckOnTransaction), typeof(IMultiObjectCheckOnTransaction),
        };

        static void Register()
        {
            Program.Add("p013-messages", "", "013: validate the consistency message catalogue against its schema and print the message overview", a =>
            {
                bool valid = true;
                foreach (var state in ConsistencyMessageMetaValidator.ValidateAll())
                {
                    Console.WriteLine(state.Filename + ": " + (state.IsValid ? "valid" : "INVALID"));
                    foreach (string error in state.Errors) Console.WriteLine("  error: " + error);
                    foreach (string warning in state.Warnings) Console.WriteLine("  warning: " + warning);
                    valid &= state.IsValid;
                }
                Console.Write(ConsistencyMessageWikiTable.CreateTableFor(ConsistencyMessageReaderWithDetails.ReadMessages(), true));
                return valid ? 0 : 1;
            });
            Program.Add("p013-locate", "<mode> [excluded DLC id ...]", "013: find the check plug-ins by interface through the check locator, excluding the given ones for the mode as the settings store them", a =>
            {
                var mode = (CheckConsistencyModes)Enum.Parse(typeof(CheckConsistencyModes), a[0]);
                var settings = new MemorySettingsService();
                WorkingContext context = CreateCheckContext(settings);
                if (a.Length > 1) settings.SetValue(ExcludesKey(mode), string.Join(";", a.Skip(1)));
                var locator = new CheckLocator(settings, ((IWorkingContext)context).DlcManager);
                foreach (Type checkInterface in CheckInterfaces)
                {
                    var found = locator.FindChecks(checkInterface);
                    var loaded = (IEnumerable<object>)typeof(CheckLocator).GetMethod("LoadChecksWithoutExcludes").MakeGenericMethod(checkInterface).Invoke(locator, new object[] { mode });
                    Console.WriteLine(checkInterface.Name + ": " + found.Count + " found, " + loaded.Count() + " loaded");
                    foreach (object check in loaded) Console.WriteLine("  " + check.GetType().FullName);
                }
                return 0;
            });
            Program.Add("p013-transaction", "[project path]", "013: the transaction checks the framework offers the host: a low- and a high-level proxy per check with transaction messages in the catalogue", a =>
            {
                WorkingContext context = CreateCheckContext(new MemorySettingsService());
                var persistence = new StandInCorePersistence { ProjectPath = a.Length > 0 ? a[0] : Environment.CurrentDirectory };
                context.RegisterDlc(DlcIds.Platform.ObjectFrame.CorePersistence, () => persistence, DlcMode.Singleton);
                context.AddCommonService<ICommandProcessor>(new CommandProcessor(context));
                var registration = (IDlc)Activator.CreateInstance(typeof(TransactionConsistencyCheck).GetNestedType("Dlc", BindingFlags.NonPublic), true);
                registration.Attach(context);
                var checks = ((ICheckRegistration)registration).GetChecks().ToList();
                foreach (ICheck check in checks)
                    Console.WriteLine(check.GetType().Name + " " + check.GetType().GetProperty("DynamicCheckId").GetValue(check, null));
                Console.WriteLine(checks.Count + " transaction checks");
                registration.Detach();
                return checks.Count == 0 ? 1 : 0;
            });
        }

        /// <summary>The settings key under which the detailed settings control keeps the excluded checks of a mode.</summary>
        internal static string ExcludesKey(CheckConsistencyModes mode)
        {
            return @"Welrator/Lang/Consistency/" + (mode == CheckConsistencyModes.IECPLCheckConsistency || mode == CheckConsistencyModes.PECheckConsistency ? "" : "IECPLDeveloperChecks") + mode + "Exlcudes";
        }

        /// <summary>A working context as the host builds it: every check plug-in of the consistency assembly registered
        /// under its full name with the check interfaces it implements, and the settings service.</summary>
        internal static WorkingContext CreateCheckContext(ISettingsService settings)
        {
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, "Project");
            context.AddCommonService<ISettingsService>(settings);
            foreach (Type type in typeof(CheckConsistencyManager).Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(IDlc).IsAssignableFrom(t)))
            {
                Type[] served = CheckInterfaces.Where(i => i.IsAssignableFrom(type)).ToArray();
                if (served.Length == 0 || type.GetConstructor(Type.EmptyTypes) == null) continue;
                Type dlcType = type;
                context.RegisterDlc(type.FullName, () => (IDlc)Activator.CreateInstance(dlcType), DlcMode.Singleton, served);
            }
            return context;
        }
    }
}
