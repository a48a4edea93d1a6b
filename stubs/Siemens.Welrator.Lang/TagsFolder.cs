// Sibling-logic stand-in (part 014): the PLC tags folder of a PLC as the PLC tag service's business logic: the retentive area of
// its tags (the memory bytes from MB0 that keep their values when the PLC restarts), which is loaded to the PLC, and its fingerprint.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>A PLC's tags folder with its retentive memory bytes.</summary>
    public sealed class StandInTagsFolder : StandInFingerprintContainer
    {
        public ICoreObject CoreObject { get; private set; }
        public int RetentiveMemoryBytes { get; set; }

        /// <summary>The tags folder ("PLC tags") of the PLC, with its business logic.</summary>
        public static StandInTagsFolder Add(ICoreObject plc, int retentiveMemoryBytes)
        {
            var folder = new StandInTagsFolder { RetentiveMemoryBytes = retentiveMemoryBytes,
                CoreObject = GeneratedCodeHelper.CreateInstance(plc.Context, Siemens.Automation.DomainModel.FolderData.TypeId, plc) };
            folder.CoreObject.GetCoreAttributes().Subtype = "ControllerTagsFolder";
            folder.CoreObject.SetName("PLC tags");
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).AddLink(Siemens.Automation.DomainModel.ControllerTargetData.Folders, folder.CoreObject);
            ((StandInCoreObject)StandInProxy.TargetOf(folder.CoreObject)).SetBusinessLogic(1, folder);
            return folder;
        }

        /// <summary>Runtime: the retentive area, as it is loaded to the PLC.</summary>
        public override dynamic ComputeFingerprints(params object[] args)
        {
            Put(FingerprintId.Runtime, "MB0:" + RetentiveMemoryBytes);
            return null;
        }
    }
}
