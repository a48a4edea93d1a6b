/*
 * Carries library version changes to event handlers. Each LibraryVersionChange pairs a library
 * Guid with its previous and new display version, and the event args bundle a batch of them with
 * the controller target and the action taken.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService
{
  class LibraryVersionChange
  {
    public Guid Guid { get; }

    public string PreviousDisplayVersion { get; }

    public string DisplayVersion { get; }

    public LibraryVersionChange(Guid guid, string previousDisplayVersion, string displayVersion)
    {
      Guid = guid;
      PreviousDisplayVersion = previousDisplayVersion;
      DisplayVersion = displayVersion;
    }
  }

  class LibraryVersionChangesEventArgs : EventArgs
  {
    public LibraryVersionChangesEventArgs(ICoreObject controllerTarget, IEnumerable<LibraryVersionChange> libraryVersionChanges, LibraryChangedAction action)
    {
      // A null target or change list throws ArgumentNullException; an empty list is accepted.
      ControllerTarget = controllerTarget ?? throw new ArgumentNullException(nameof(controllerTarget));
      LibraryVersionChanges = libraryVersionChanges ?? throw new ArgumentNullException(nameof(libraryVersionChanges));
      Action = action;
    }

    public ICoreObject ControllerTarget { get; }

    public IEnumerable<LibraryVersionChange> LibraryVersionChanges { get; }

    public LibraryChangedAction Action { get; }
  }
}
