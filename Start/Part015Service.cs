extern alias siblings;
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Start
{
    /// <summary>015: the PLC library service's jobs on a PLC, as the host's commands call them.</summary>
    public static class Part015Service
    {
        static void RegisterUpdate()
        {
            Program.Add("plclib-update", "<plc family> [<library guid>=<display version>...]", "015: update a PLC to the latest library versions, as the PLC's update command does: the library versions stored on it (given ones first) are reset, the DLCs that follow updates are told (the document library's version provider resets the PLC's library target) and the output window tells of it", a =>
            {
                ICoreObject plc;
                WorkingContext context = Part015.CreateProject(a[0], out plc);
                var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
                foreach (string[] version in a.Skip(1).Select(v => v.Split('=')))
                    versions.StoreLibDisplayVersionForLibGuid(plc, Guid.Parse(version[0]), version[1], true);
                var provider = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider");
                provider.LibraryTargetReset += (sender, e) => Console.WriteLine("library target reset: " + e.Target.Name + " (" + e.Action + ")");
                Console.WriteLine("before: " + Stored(context, plc, a.Skip(1)));
                var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                CommandResult result = service.UpdatePlcToLatestVersion(plc);
                Console.WriteLine("update: " + result.ReturnCode);
                Console.WriteLine("after: " + Stored(context, plc, a.Skip(1)));
                var feedback = (Siemens.Automation.CommonServices.StandInFeedbackService)Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(context.Load("Siemens.Automation.CommonServices.FeedbackService"));
                foreach (var message in feedback.Messages) Console.WriteLine("output window: " + message);
                return result.ReturnCode == CommandReturnCodes.Ok ? 0 : 1;
            });
        }

        static void RegisterFindAndCopy()
        {
            Program.Add("plclib-findcopy", "<plc family> [SFB<n>=<v>|SFC<n>=<v>...] <type name>|<block class>:<number>...", "015: find library types for a PLC with the given system blocks by name or by block class and number (e.g. SfbTypeSystemBlock:3) and copy each into the PLC's program blocks, as a block that calls a library type does; prints each copy and the library type it derives from", a =>
            {
                ICoreObject plc;
                WorkingContext context = Part015.CreateProject(a[0], out plc, a.Skip(1).Where(b => b.StartsWith("SF", StringComparison.Ordinal) && b.Contains("=")).ToArray());
                Part015.AttachTargetInfo(context, plc);
                ICoreObject folder = Part015.AddBlocks(plc, "Program blocks");
                var service = (PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
                int copied = 0;
                foreach (string type in a.Skip(1).Where(b => !b.Contains("=")))
                {
                    string[] address = type.Split(':');
                    ICoreObject copy = address.Length == 2
                        ? service.FindAndCopyLibraryType((siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass)Enum.Parse(typeof(siblings::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass), address[0]), int.Parse(address[1]), folder, true)
                        : service.FindAndCopyLibraryType(type, folder, LibraryElementNamespace.Default, true);
                    ICoreObject derivedFrom = copy == null ? null : copy.GetLinkedObject(Siemens.Automation.ObjectFrame.CoreObject.IsDerivedFrom);
                    Console.WriteLine(type + ": " + (copy == null ? "no library type for the PLC" : "copied " + Part015.DescribeBlock(copy) + ", derived from " + (derivedFrom == null ? "nothing" : derivedFrom.GetName())));
                    if (copy != null) copied++;
                }
                return copied > 0 ? 0 : 1;
            });
        }

        /// <summary>The library versions stored on the PLC for the given libraries, and those the PLC shows.</summary>
        static string Stored(WorkingContext context, ICoreObject plc, System.Collections.Generic.IEnumerable<string> libraries)
        {
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            return string.Join(", ", libraries.Select(l => Guid.Parse(l.Split('=')[0])).Select(l => l + " stored " + (versions.GetStoredLibDisplayVersionByLibGuid(plc, l) ?? "none") + " shown " + versions.GetVisualizationLibDisplayVersionByLibGuid(plc, l)));
        }
    }
}
