/*
 * Declares a single event carrying FolderCoreObjectChildCollectionChangedEventArgs for changes to
 * a child collection.
 */
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface IFolderCoreObjectChildCollectionObserver
    {
        event EventHandler<FolderCoreObjectChildCollectionChangedEventArgs> ChildCollectionChanged;
    }
}
