// Stand-in for the host framework types of Siemens.Automation.Basics used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.Basics
{
    public partial interface IWorkingContext { }
    public partial interface IDlc { }
    public partial class MultiLanguageString { }
    public partial interface IViewFrame { }
    public partial interface ICommand { }
    public partial interface ICommandTarget { }
    public partial interface ICommandUIUpdate { }
    public partial interface ICommandProcessor { }
    public partial class CommandResult { }
    public partial interface IProjectManager { }
    public partial class NameObjectCollection { }
    public partial class AutomationException : Exception { }
    public partial interface IFrame { }
    public partial interface IEditorFrameGroup { }
    public partial interface IActiveView { }
    public partial class ViewManager
    {
        public partial class ApplicationBlock : IDisposable
        {
            public ApplicationBlock(IWorkingContext workingContext) { }
            public void Dispose() { }
            public void UpdateToolbar() { }
        }
    }
}
