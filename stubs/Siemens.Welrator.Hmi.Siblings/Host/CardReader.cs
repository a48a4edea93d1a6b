// Stand-in for the engineering host's card reader service (part 011; a device: plain): a memory card in a slot is a folder on this machine, the slot's drive; a slot whose folder exists holds a SIMATIC memory card the PLC cannot access.
using System.Collections.Generic;
using System.IO;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Welrator.Hmi.Host
{
    /// <summary>The card reader slots of the host, each with the folder of its card.</summary>
    public sealed partial class CardReaderStandIn : HostService
    {
        private readonly Dictionary<ICoreObject, string> m_Cards = new Dictionary<ICoreObject, string>();

        internal void Add(ICoreObject slot, string cardFolder) { m_Cards[slot] = cardFolder; }

        private string CardOf(ICoreObject slot)
        {
            string folder;
            return m_Cards.TryGetValue(slot, out folder) ? folder : null;
        }

        public ICardReaderSlotInfo GetSlotInfo(ICoreObject cardReaderSlot)
        {
            string folder = CardOf(cardReaderSlot);
            return folder == null ? null : StandInProxy.Create<ICardReaderSlotInfo>(new SlotInfo { DriveLetter = folder, FileSystemType = EpromFileSystemType.SIEMENSSAM });
        }

        public OamMemoryCardState GetSlotState(ICoreObject cardReaderSlot)
        {
            string folder = CardOf(cardReaderSlot);
            return folder != null && Directory.Exists(folder) ? (OamMemoryCardState)OamMemoryCardState.SAMNotPLCAccessible : OamMemoryCardState.None;
        }

        private sealed class SlotInfo
        {
            public EpromFileSystemType FileSystemType { get; set; }
            public string DriveLetter { get; set; }
            public bool IsReadOnly { get { return false; } }
        }
    }
}
