using System.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// A factory class generating objects of type IFileHelper and IFileValidator.
    /// </summary>
    internal static class PdsFileServiceFactory
    {

        /// <summary>
        /// create file IO driver based on the tree scope the parent belongs to
        /// </summary>
        /// <param name="parent">object indicating the scope</param>
        /// <returns>IFileHelper interface</returns>
        public static IFileHelper CreateFileHelper(ICoreObject parent)
        {
            // A null parent or an unknown tree type both give null, and callers must check for it.
            if (parent == null)
            {
                return null;
            }

            switch (GetTreeType(parent))
            {
                // Card readers read the local file system. Life-list and online project devices
                // share the online helper.
                case TreeType.CardReader:
                    return new LocalFileIOHelper(parent);
                case TreeType.LifeList:
                case TreeType.OnlineProject:
                    return new OnlineBaseIOHelper(parent);
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// creates file validators capable of verifying PDS
        /// </summary>
        /// <param name="parent">object indicating the target and type</param>
        /// <returns>IFileValidator interface</returns>
        public static ICollection<IFileValidator> CreateFileValidators(ICoreObject parent)
        {
            if (parent == null)
            {
                return null;
            }

            // For a project folder or unknown folder type the list stays empty rather than null.
            List<IFileValidator> fileValidators = new List<IFileValidator>();

            //Depending on the type of the root folder, either image or backup, we add the respective validators.
            switch (GetFolderType(parent))
            {
                case TargetFileType.Image:
                    fileValidators.Add(new ComfortImageFileValidator());
                    fileValidators.Add(new SmaRTImageFileValidator());
                    break;
                case TargetFileType.Backup:
                    fileValidators.Add(new ComfortBackupFileValidator());
                    fileValidators.Add(new SmaRTBackupFileValidator());
                    break;
                default:
                    break;
            }
            return fileValidators;
        }

        /// <summary>
        /// get scope type by going through parents
        /// </summary>
        /// <param name="po">core object indicating the root of the device tree object</param>
        /// <returns>scope</returns>
        private static TreeType GetTreeType(ICoreObject po)
        {
            // The checks are tested in this order at each level, so the nearest matching ancestor
            // decides. At one level, a card reader slot beats the online types.
            while (po != null)
            {
                // in this order
                if (po.IsTypeOf(typeof (CardReaderSlotData)))
                {
                    return TreeType.CardReader;
                }
                if (po.IsTypeOf(typeof(OnlineControllerTargetData)))
                {
                    return TreeType.LifeList;
                }
                if (po.IsTypeOf(typeof (ControllerTargetData)))
                {
                    return TreeType.OnlineProject;
                }
                po = po.GetParent();
            }
            return TreeType.none;
        }

        /// <summary>
        /// get file type by going through parents
        /// </summary>
        /// <param name="po">core object indicating the root of the device tree object</param>
        /// <returns>scope</returns>
        private static TargetFileType GetFolderType(ICoreObject po)
        {
            while (po != null)
            {
                // Same assumption as HmiPdsFile: each ancestor must have ICoreAttributes.
                ICoreAttributes coreAttributes=po.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                switch(coreAttributes.Subtype)
                {
                    case "ImageFolderBelowSystemFolder":
                        return TargetFileType.Image;
                    case "BackupFolderBelowSystemFolder":
                        return TargetFileType.Backup;
                    case "ProjectFolderBelowSystemFolder":
                        return TargetFileType.ProjectFolder;
                    default:
                        break;
                }
                po = po.GetParent();
            }
            return TargetFileType.none;
        }

        /// <summary>
        /// types of communication devices
        /// </summary>
        private enum TreeType
        {
            none,
            CardReader,
            LifeList,
            OnlineProject,
        }

        /// <summary>
        /// types of RT engines
        /// </summary>
        private enum RtType
        {
            none,
            Comfort,
            SmaRT
        }

        /// <summary>
        /// types of files
        /// </summary>
        private enum TargetFileType
        {
            none,
            Image,
            Backup,
            ProjectFolder,
        }
    }
}
