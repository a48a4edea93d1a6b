/*
 * Queries the memory-card state of a card reader slot through a card reader service loaded by name
 * from the command's working context, and returns the slot's drive letter through the out
 * parameter.
 */
using System;

using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal static class CardReaderHelper
    {
        internal static OamMemoryCardState GetCardReaderState(ICommand command, ICoreObject cardReaderSlot, out String currentDrive)
        {
            currentDrive = String.Empty;
            OamMemoryCardState cardState = OamMemoryCardState.None;
            // The service is looked up by name on every call; if it cannot be loaded as an
            // ICardReaderService, the method throws instead of returning a state.
            ICardReaderService service = command.WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.CardReaderService") as ICardReaderService;

            if (service == null)
            {
                throw new InvalidOperationException("Could not load CardReaderService");
            }

            // Only a slot of the card reader slot data type whose file system is Eprom yields a
            // real state. For a null slot or any other slot, the result stays None and the drive
            // stays empty.
            if (cardReaderSlot != null && cardReaderSlot.IsTypeOf(typeof(Siemens.Automation.DomainModel.CardReaderSlotData)))
            {
                ICardReaderSlotInfo slotInfo = service.GetSlotInfo(cardReaderSlot);
                if (slotInfo != null && slotInfo.FileSystemType == EpromFileSystemType.Eprom)
                {
                    cardState = service.GetSlotState(cardReaderSlot);
                    currentDrive = slotInfo.DriveLetter;
                    // check the state of a memory card
                    return cardState;
                }
            }
            return cardState;
        }
    }
}
