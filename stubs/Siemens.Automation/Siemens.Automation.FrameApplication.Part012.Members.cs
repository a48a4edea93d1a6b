// Stand-in (plain) members of Siemens.Automation.FrameApplication that part 012 calls.
using System;

namespace Siemens.Automation.FrameApplication
{
    public partial interface IView
    {
        Siemens.Automation.Basics.IViewFrame ViewFrame { get; }
    }
    public partial class CommandHelper
    {
        public static T GetSingleCommandObject<T>(Siemens.Automation.Basics.ICommand command) where T : class { return StandInCommands.ContextObject(command) as T; }
    }
}
