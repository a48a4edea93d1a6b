using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Hmi.Transfer.CommandHandling;
using Siemens.Automation.DomainModel;
using System.IO;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Command target for the two card commands. UpdateUICreateOSImageOnCard stores the slot's
    /// drive root in CurrentDrive, and Execute and the free-space check read it afterwards. So the
    /// create update has to run before either of them.
    /// </summary>
    internal class CreateOSImageOnCardCommandHandling : IDlc, ICommandTarget
    {
        #region Fields

        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Root of the selected card drive, for example "E:\\". It stays empty until a SIEMENSSAM
        /// slot passes the update check, and it is never cleared afterwards.
        /// </summary>
        private string CurrentDrive = "";

        #endregion

        #region IDlc Members

        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        /// <summary>
        /// Nothing to do here.
        /// </summary>
        public void PostAttach()
        {           
        }

        /// <summary>
        /// Attach fails only when no working context is given.
        /// </summary>
        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            if (WorkingContext == null)
                return false;
            return true;
        }

        /// <summary>
        /// The CreateOSImageOnCardCommmandHandling don't support cloning, so returning null back.
        /// </summary>
        /// <param name="workingContext"></param>
        /// <returns></returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }

        public PreDetachResults CanUnload
        {
            get
            {
                return PreDetachResults.UnloadOk;
            }
        }

        /// <summary>
        /// Nothing to do here.
        /// </summary>
        public void PreDetach()
        {           
        }

        public void Detach()
        {
            m_WorkingContext = null;
        }

        public string ClassName
        {
            get
            {
                return GetType().FullName;
            }
        }

        #endregion

        #region ICommandTarget Members

        /// <summary>
        /// Only the two command IDs below are handled here. A null command throws instead of being
        /// treated as not responsible.
        /// </summary>
        public bool IsResponsible(ICommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command", "command cannot be null!");

            string cmdID = command.CommandID;
            
            if (cmdID == "Hmi.CreateOSImageOnCard" ||
                cmdID == "Hmi.TransferImageToExternalMemory")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The Update calls for the different command IDs are sent to the different update methods.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="updateUI"></param>
        /// <returns></returns>
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            if (command == null)
                throw new ArgumentNullException("command", "command cannot be null!");

            string cmdId = command.CommandID;
            // Any unknown command ID returns false, which leaves the UI state untouched.
            switch (cmdId)
            {
                case "Hmi.CreateOSImageOnCard":
                    return UpdateUICreateOSImageOnCard(command, updateUI);

                case "Hmi.TransferImageToExternalMemory":
                    return UpdateUITransferImageToExternalMemory(command, updateUI);

                default:
                    return false;
            }
        }

        /// <summary>
        /// The Execute command calls the Do method of the created command handler which then handles the command.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public CommandResult Execute(ICommand command)
        {
            // first invoke the specific commandhandler
            CommandHandlerFactory cmdHandlerFactory = new CommandHandlerFactory(WorkingContext);
            // The factory picks the handler. CurrentDrive is passed on as it is, so it can still
            // be empty or stale if no create update has run.
            ICommandHandler cmdHandler = cmdHandlerFactory.Create(command);

            // Parameters for Update
            cmdHandler.SetAdditonalCommandParameter("CurrentDrive", CurrentDrive);

            return cmdHandler.Do();
        }

        public string CreateMacro(ICommand command)
        {
            return null;
        }

        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.Unknown;
        }

        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }

        #endregion

        #region Update Functions

        /// <summary>
        /// This function checks, if the needed PDS and the needed functionality of the PDS is available.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="updateUI"></param>
        /// <returns></returns>
        private bool UpdateUICreateOSImageOnCard(ICommand command, ICommandUIUpdate updateUI)
        {
            // Enabled is only ever set when exactly one object is selected. Any other selection
            // returns true without touching the UI state.
            if (command.CommandObjects != null)
            {
                if (command.CommandObjects.Count == 1)
                {
                    try
                    {
                        // We need the CardReaderService to check the MemoryCardState and to get the drive letter.
                        ICardReaderService cardreaderService = WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.CardReaderService") as ICardReaderService;
                        if (cardreaderService == null)
                            throw new InvalidOperationException("Could not load CardReaderService");

                        ICoreObject cardreaderslot = command.CommandObjects[0] as ICoreObject;
                        // Only card reader slots qualify. For other objects the UI state is left
                        // as it was.
                        if (cardreaderslot != null && cardreaderslot.IsTypeOf(typeof(CardReaderSlotData)))
                        {
                            // Check, if the MemoryCard is SiemensSam and not already available as a project accessible device. 
                            // It also checks, if the MemoryCardState is SAMNotPLCAccessible.
                            ICardReaderSlotInfo cardSlotInfo = cardreaderService.GetSlotInfo(cardreaderslot);
                            // Enabling needs both a SIEMENSSAM file system and the
                            // SAMNotPLCAccessible state. A slot that fails either check gets no
                            // change to Enabled.
                            if (cardSlotInfo != null && cardSlotInfo.FileSystemType == EpromFileSystemType.SIEMENSSAM &&
                                cardreaderService.GetSlotState(cardreaderslot) == OamMemoryCardState.SAMNotPLCAccessible)
                            {
                                // Copy the drive letter for the Execute and the Update.
                                CurrentDrive = cardSlotInfo.DriveLetter + "\\";
                                updateUI.Enabled = true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // These exceptions mean the slot or reader is gone or unusable, so the
                        // command is simply disabled. Any other exception is rethrown.
                        if (e is CardReaderSlotOpenException ||
                            e is CardReaderNotActiveException ||
                            e is ObjectDisposedException ||
                            e is ObjectDeletedException ||
                            e is ArgumentException)
                        {
                            updateUI.Enabled = false;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            // Returns true even when nothing was enabled, so the command is reported as handled.
            return true;
        }

        /// <summary>
        /// This function checks, if the selected file is supported by the target device and if the storage place of the target device has enough space.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="updateUI"></param>
        /// <returns></returns>
        private bool UpdateUITransferImageToExternalMemory(ICommand command, ICommandUIUpdate updateUI)
        {
            string imageFilePath;
            string imageFolderName;
            // False means neither ConfigObjectType nor ImagePath was supplied, or the type info
            // had the wrong type. The UI state is then left unchanged.
            if (!SetImageFileInfo(command, out imageFilePath, out imageFolderName))
                return false;

            // Cancelling the create ImageOnCard dialog points to a null.
            if (imageFilePath == null)
            {
                updateUI.Enabled = false;
                return false;
            }

            // Check, if the file exists.
            FileInfo imageFile = new FileInfo(imageFilePath);
            // ErrorText is written into the command arguments so the dialog can show the reason.
            if (!imageFile.Exists)
            {
                command.Arguments["ErrorText"] = new MultiLanguageString("PDS_Image.CreateOsImage.Dialog.FileNotExist", typeof(BrowsableFile));
                updateUI.Enabled = false;
                return false;
            }

            // Check, If the target device has enough space for the selected file.
            var imageFileValidatorComfort = new ComfortImageFileValidator();
            // The free space includes the size of a same-named file on the card, because that file
            // would be replaced. For example, 10 MB free plus an existing 40 MB file allows a 45
            // MB image.
            if (imageFile.Length > GetAvailableFreeSpace(imageFilePath, imageFolderName))
            {
                command.Arguments["ErrorText"] = new MultiLanguageString("PDS_Image.CreateOsImage.Dialog.NotEnoughSpace", typeof(BrowsableFile));
                updateUI.Enabled = false;
            }
            // Check, if the storage place of the target device can read the file.
            else if (imageFile.Length <= imageFileValidatorComfort.StartLocationOfContentArray + imageFileValidatorComfort.MinimumArraySize)
            {
                command.Arguments["ErrorText"] = new MultiLanguageString("PDS_Image.CreateOsImage.Dialog.InvalidFile", typeof(BrowsableFile));
                updateUI.Enabled = false;
            }
            // Check, if the target device can upgrade the online device with the file.
            else
            {
                using (var filestream = File.OpenRead(imageFilePath))
                {
                    var fileheader = new byte[imageFileValidatorComfort.MinimumArraySize];
                    // Only MinimumArraySize bytes are requested, and a short read counts as
                    // invalid.
                    int bytesread = filestream.Read(fileheader, (int)imageFileValidatorComfort.StartLocationOfContentArray, (int)imageFileValidatorComfort.MinimumArraySize);
                    if (imageFileValidatorComfort.MinimumArraySize != bytesread || !imageFileValidatorComfort.HasValidContent(fileheader))
                    {
                        command.Arguments["ErrorText"] = new MultiLanguageString("PDS_Image.CreateOsImage.Dialog.InvalidFile", typeof(BrowsableFile));
                        updateUI.Enabled = false;
                    }
                    else
                    {
                        updateUI.Enabled = true;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Utilitiy Functions

        /// <summary>
        /// This function obtains the complete available free space for the target device. 
        /// If the selected file is already avaiable in the target device, the file size will be added, 
        /// because the given selected file replaces the file already available in the target device.
        /// </summary>
        /// <param name="imageFilePath"></param>
        /// <param name="imageFolderName"></param>
        /// <returns></returns>
        private long GetAvailableFreeSpace(string imageFilePath, string imageFolderName)
        {
            // Stays 0 when no drive matches CurrentDrive, and an empty CurrentDrive never matches
            // a drive name. Any non-empty image then fails the space check.
            long availableSpaceCompleteCard = 0;

            // From all logical drives on this computer the storage place of the target device is selected.
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                // StartsWith compares drive roots like "E:\\" against the stored "E:\\".
                if (CurrentDrive.StartsWith(d.Name))
                {
                    // All (FirmwarePackage) Hmi image files are located in the relative 'Address' WELRATOR.HMI\\Firmware\\<FolderName>
                    string imageFolder = Path.Combine(CurrentDrive, Path.Combine("WELRATOR.HMI\\Firmware", imageFolderName));

                    availableSpaceCompleteCard = d.AvailableFreeSpace;

                    // If a file with the same name is already available in the storage place of the target device, 
                    // the full file size will be added to the available free space, because the given 
                    // selected file replaces the file already available in the target device.
                    string imageFileName = Path.GetFileName(imageFilePath);
                    // Path.Combine cannot take a null file name, so an empty path is used instead,
                    // and File.Exists returns false for it.
                    string currentfileOnTargetCard = imageFileName != null ? Path.Combine(imageFolder, imageFileName) : string.Empty;
                    if (File.Exists(currentfileOnTargetCard))
                    {
                        var imageFileInfo = new FileInfo(currentfileOnTargetCard);
                        availableSpaceCompleteCard += imageFileInfo.Length;
                    }
                    // Only the first matching drive is counted.
                    break;
                }
            }
            return availableSpaceCompleteCard;
        }

        /// <summary>
        /// Reads the image file path and the image folder name from the IDeviceMapping, if the WorkingContext has this parameter - ConfigObjectType.
        /// Otherwise it reads the image file path and image folder name from TransferImageToExternalMemory only.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="imageFilePath"></param>
        /// <param name="imageFolderName"></param>
        /// <returns></returns>
        private bool SetImageFileInfo(ICommand command, out string imageFilePath, out string imageFolderName)
        {
            // Both outputs are set up front so every early return leaves valid strings.
            imageFilePath = "";
            imageFolderName = "";

            // Case, if the ConfigObjectType is available in WorkingContext.
            if (command.Arguments["ConfigObjectType"] != null)
            {
                IConfigObjectTypeInfo configInfo = command.Arguments["ConfigObjectType"] as IConfigObjectTypeInfo;
                if (configInfo == null)
                {
                    return false;
                }

                // Get the RuntimeObject Type and the attached mapping information.
                IConfigObjectTypeInfo runtimeObjectInfo = null;
                // The first related type of the first relation whose name contains "HmiRt" is
                // used. If none is found, DeviceMapping gets null.
                foreach (IComponentRelationInfo componentRelation in configInfo.ComponentRelations)
                {
                    if (componentRelation.Name.Contains(@"HmiRt"))
                    {
                        IEnumerator<IRelatedConfigObjectTypeInfo> rtSpecs = componentRelation.RelatedConfigObjectTypes.GetEnumerator();
                        if (rtSpecs.MoveNext())
                        {
                            runtimeObjectInfo = rtSpecs.Current.RelatedConfigObjectType;
                            break;
                        }
                    }
                }

                // Get imagePath and imageFolder according to the mapping.
                var deviceMapping = new DeviceMapping(runtimeObjectInfo);
                imageFilePath = deviceMapping.ImageFilePath;
                imageFolderName = deviceMapping.ImageFolderName;
            }

            // Case, if the ConfigObjectType not available in WorkingContext.
            else if (command.Arguments["ImagePath"] != null)
            {
                imageFilePath = command.Arguments["ImagePath"] as string;
            }
            else
            {
                return false;
            }

            // Set the information to the command object!
            command.Arguments["ImageFilePath"] = imageFilePath;
            command.Arguments["ImageFolderName"] = imageFolderName;
            return true;
        }

        #endregion Utilitiy Functions
    }
}
