// Stand-in (plain) members of Siemens.Automation.Basics that part 012 calls.
using System;

namespace Siemens.Automation.Basics
{
    public partial interface IViewFrame
    {
        dynamic ParentFrame { get; set; }
        dynamic Close(params object[] args);
    }
    public partial class CommandResult
    {
        public CommandResult(params object[] args) { }
    }
    public partial class AutomationException
    {
        public AutomationException(params object[] args) { }
    }
    public partial interface IEditorFrameGroup
    {
        dynamic Show(params object[] args);
    }
    public partial interface IFrame
    {
        dynamic ParentFrame { get; set; }
        dynamic IsClosed { get; set; }
        dynamic Close(params object[] args);
    }
    public partial interface IActiveView
    {
        dynamic ActiveView { get; set; }
    }
    public partial interface IViewFrame
    {
        dynamic View { get; set; }
    }
}
