/*
 * Exposes one event, carrying LibraryVersionChangesEventArgs, that subscribers attach to for
 * library version changes.
 */
using System;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService
{
	using Siemens.Automation.ObjectFrame;
	using Siemens.Automation.ObjectFrame.DOL;

	internal interface ILibraryVersionChangesEvent
	{
		event EventHandler<LibraryVersionChangesEventArgs> LibraryVersionChangesEvent;
	}
}
