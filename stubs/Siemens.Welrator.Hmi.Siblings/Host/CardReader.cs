// Stand-in for the engineering host's card reader service and directory mapping (part 011; a device: plain): a memory card in a slot is a folder on this machine, the slot's drive; a slot whose folder exists holds a SIMATIC memory card the PLC cannot access; a system folder below a slot maps to the folder of its name on the card.
using System.Collections.Generic;
using System.IO;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices.Interfaces;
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

        /// <summary>The system folder of the name and kind (subtype: BackupFolderBelowSystemFolder, ImageFolderBelowSystemFolder) below a slot or folder.</summary>
        public static ICoreObject AddSystemFolder(ICoreObject parent, string name, string subtype)
        {
            ICoreObject folder = ((StandInCoreContext)StandInProxy.TargetOf(parent.Context)).CreateObjectOfType("Siemens.Automation.DomainModel.FolderData", parent);
            folder.SetName(name);
            ((ICoreAttributes)folder.GetAttributeSet(typeof(ICoreAttributes), true)).Subtype = subtype;
            return folder;
        }

        internal string CardOf(ICoreObject slot)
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

        /// <summary>
        /// A node of the host's browser tree that shows a core object: it hands out the object and its browsable type (several
        /// nodes may show one object).
        /// </summary>
        public static IBrowsable BrowserNode(ICoreObject coreObject) { return StandInProxy.Create<IBrowsable>(new Node { CoreObject = coreObject }, typeof(System.IServiceProvider)); }

        private sealed class Node
        {
            public ICoreObject CoreObject { get; set; }
            public object GetService(System.Type serviceType) { return serviceType == typeof(ICoreObject) ? CoreObject : null; }
            public IBrowsableTypeInfo GetBrowsableType() { return CoreObject.GetBrowsableType(); }
        }

        /// <summary>
        /// The directory mapping service: a folder below a card reader slot maps to the folder of the same path on the slot's card;
        /// only folders of devices online (not below a slot) are online.
        /// </summary>
        public sealed class DirectoryMapping : HostService
        {
            private readonly CardReaderStandIn m_CardReader;
            public DirectoryMapping(CardReaderStandIn cardReader) { m_CardReader = cardReader; }

            /// <summary>Those that asked to hear of the mapped folders (the files shown in them).</summary>
            public readonly List<object> Notifiers = new List<object>();

            public IDMSMappingInfo ResolveDirectoryPath(IBrowsable folder)
            {
                var path = new List<string>();
                for (var coreObject = folder as ICoreObject; coreObject != null; coreObject = coreObject.GetParent())
                {
                    string card = m_CardReader.CardOf(coreObject);
                    if (card != null)
                    {
                        path.Add(card);
                        path.Reverse();
                        return StandInProxy.Create<IDMSMappingInfo>(new MappingInfo { DirectoryPath = Path.Combine(path.ToArray()) });
                    }
                    path.Add(coreObject.GetName());
                }
                return null;
            }

            public bool ValidateOnlineBrowsable(IBrowsable browsable) { return ResolveDirectoryPath(browsable) == null; }

            public void RegisterDMSNotifier(object notifier) { Notifiers.Add(notifier); }

            public void UnregisterDMSNotifier(object notifier) { Notifiers.Remove(notifier); }

            private sealed class MappingInfo
            {
                public string DirectoryPath { get; set; }
            }
        }

        private sealed class SlotInfo
        {
            public EpromFileSystemType FileSystemType { get; set; }
            public string DriveLetter { get; set; }
            public bool IsReadOnly { get { return false; } }
        }
    }
}
