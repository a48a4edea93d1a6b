using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    internal class HmiPDSBrowsingExtension : IDlc, IGenericBrowserBrowsingExtension
    {
        #region Fields

        /// <summary>
        /// Scope names kept for callers. They are not read in this class.
        /// </summary>
        public const string ProjectScope = "Project";
        public const string LifeListScope = "LifeList";
        public const string CardReaderScope = "CardReader";
        public const string ProjectFolderProjectType = "Siemens.Automation.DomainModel.FolderData.ProjectFolderBelowSystemFolder";

        private IWorkingContext m_WorkingContext;

        #endregion

        #region IDlc Members

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // Unlike the other IDlc classes, a null context is accepted here.
            m_WorkingContext = workingContext;
            return true;
        }

        PreDetachResults IDlc.CanUnload
        {
            get { return PreDetachResults.UnloadOk; }
        }

        string IDlc.ClassName
        {
            get { return GetType().FullName; }
        }

        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // No need for cloning
            return null;
        }

        void IDlc.Detach()
        {
            m_WorkingContext = null;
        }

        void IDlc.PostAttach()
        {
            // Nothing to do here
        }

        void IDlc.PreDetach()
        {
            // Nothing to do here
        }

        IWorkingContext IDlc.WorkingContext
        {
            get { return m_WorkingContext; }
        }

        #endregion

        #region IGenericBrowserBrowsingExtension Members

        /// <summary>
        /// Overrides GetAdditionalChildren. Additional children belonging to PDSs or PDSTargetDevices
        /// are created and added to the given targetCollection.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="relationNames"></param>
        /// <param name="filter"></param>
        /// <param name="sorter"></param>
        /// <param name="targetCollection">
        /// if null, a new collection container is instantiated, if not the 
        /// additional childs will be added o the given targetCollection.
        /// </param>
        /// <returns></returns>
        IBrowsableCollection IGenericBrowserBrowsingExtension.GetAdditionalChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, IBrowsableCollection targetCollection)
        {
            // HMI PDS Browsing extension only supports single relation queries, parent element can not be null, null as relationNames is not allowed,
            // filters and sorters have no additional impact (the additional elements should be filtered and sorted afterwards for performance reasons)
            if (relationNames == null)
            {
                throw new ArgumentNullException("relationNames");
            }

            // Only a single relation name is supported. Its value is not checked here.
            if (relationNames.Length != 1)
            {
                // Actually one could also use a switch statement 'Property', 'Parent' and 'Children',
                // if at any time some HMI PDS related Property should be queried through this interface.
                throw new InvalidOperationException("This BrowsingExtension does not support multi relation queries!");              
            }

            // Stays null when parent is null, so the caller gets null rather than an empty
            // container.
            BrowsableCollectionContainer bcContainer = null;
            // If the browsable is null, nothing will be added to the container.
            if (parent != null)
            {
                // project folders below system folder would not provide a container with the container override of the GetChildren below Project in the Project tree
                // Adding double elements to one Browsable container is invalid and an exception is thrown.
                // So Project folders need another approach which takes the files retrieved from GetNewBrowsableCollection as content for models returned on GetChildren
                if (!parent.GetBrowsableType().TypeName.Equals(ProjectFolderProjectType))
                {
                    bcContainer = new BrowsableCollectionContainer(targetCollection);
                }
                // The container is passed by ref because the project-folder branch creates it
                // inside the called method.
                FillTargetCollectionWithPDSCardContent(ref bcContainer, parent);   
            }

            return bcContainer;
        }

        /// <summary>
        /// GetChildren delegates from a backup or image file back to its browsable parent.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="relationNames"></param>
        /// <param name="filter"></param>
        /// <param name="sorter"></param>
        /// <param name="collectionBehavior"></param>
        /// <returns></returns>
        IBrowsableCollection IGenericBrowserBrowsingExtension.GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            // This extension only supports single relation queries!
            if (relationNames == null)
            {
                throw new ArgumentNullException("relationNames");
            }
            if (relationNames.Length != 1)
            {
                // Actually one could also use a switch statement 'Property', 'Parent' and 'Children',
                // if at any time some HMI PDS related Property should be queried through this interface.
                throw new InvalidOperationException("This BrowsingExtension does not support multi relation queries!");
            }

            string parentProjectType = parent.GetBrowsableType().TypeName;
            BrowsableCollection bc = new BrowsableCollection();
            // The browser calls the GetChildren function on selection changing from a File to its container.
            // We have to delegate back from Backup/ImageFile to its BrowsableParent.
            // BrowsableFile.ParentFolder is specialized for internal file manipulations and points to the IObjectFrame derived parent ICoreObject.
            if (relationNames[0].Equals("Parent") || parentProjectType.Equals("Siemens.Welrator.Hmi.Transfer.GenericBrowser.BackupFile")
                || parentProjectType.Equals("Siemens.Welrator.Hmi.Transfer.GenericBrowser.ImageFile"))
            {
                BrowsableFile parentBfile = parent as BrowsableFile;
                if (parentBfile != null)
                {
                    // BrowsableParent is used instead of ParentFolder, because ParentFolder is the
                    // core object used for file operations.
                    bc.Add(parentBfile.BrowsableParent);
                }
            }
            return bc;        
        }

        /// <summary>
        /// Returns false by default. Multi relation query support is being checked by Browsable.GetBrowsableParents 
        /// and Browsable.GetBrowsableChildren from the generic browser. 
        /// Only a plugin which supports multi relation queries, shall return true here. In this cased the extension 
        /// will be able to handle relationNames with more than one entry (names separated with a backslash in this array).
        /// </summary>
        bool IGenericBrowserBrowsingExtension.SupportsMultiRelationQuery
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// The static part of the additional children. Depending on if the container is of IBrowsableCollectionContainer type already, 
        /// a BrowsableCollection from FileSystemObserver will be added to the container, or the container will be replaced by the BrowsableCollection.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="retVal"></param>
        /// <returns></returns>
        private void FillTargetCollectionWithPDSCardContent(ref BrowsableCollectionContainer retVal, IBrowsable parent)
        {
            ICoreObject parentCoreObject = GetCoreObject(parent);
            // When no core object is found, retVal is left unchanged. For project folders that
            // leaves it null.
            if (parentCoreObject == null)
                return;
            
            // 2.) Get PDS files as BC through the FileSystemObserver
            FileSystemObserver fileObserver = m_WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Transfer.Browsing.FileSystemObserver") as FileSystemObserver;
            BrowsableCollection bcPersistentStorages = fileObserver.GetNewBrowsableCollection(parentCoreObject);

            // 3.) Store it into the container, depending on if it is a project folder (the container is set in the GetAdditionalChildren) or not (the container needs to be updated).
            if (parent.GetBrowsableType().TypeName.Equals(ProjectFolderProjectType))
                retVal = new BrowsableCollectionContainer(bcPersistentStorages);
            else
                retVal.AddCollection(bcPersistentStorages, false);
        }

        /// <summary>
        /// Finds the ICoreObject belonging to the browsable object.
        /// </summary>
        /// <param name="browsable"></param>
        /// <returns></returns>
        private ICoreObject GetCoreObject(IBrowsable browsable)
        {
            ICoreObject coreObject;

            if (browsable is System.IServiceProvider)
            {
                // Several devices share one core object but have different browsables, so the
                // service lookup is tried first.
                System.IServiceProvider iSP = browsable as System.IServiceProvider;

                // We need to look for the ICoreObject out of the service container
                // because several devices in the tree share the same ICoreObject instance, but having different browsable instances
                coreObject = iSP.GetService(typeof(ICoreObject)) as ICoreObject;
            }
            else
            {
                // If browsable is not a IServiceProvider we assume that it is a core object
                coreObject = browsable as ICoreObject;
            }
            return coreObject;
        }
        #endregion 
    }
}
