/*
 * Drives profile changes through Part015Types.ChangeProfile and reads which profile the
 * instruction profile service reports as active. It also records the DoNotification flags the
 * library content service raises. The profiles dictionary is shared across calls, so later changes
 * address profiles created earlier. A second test shows that in a library project a profile marked
 * default does not become active.
 */
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the instruction profile service follows the profiles of its project through the profile changer.</summary>
    public class ProfileChangerTests
    {
        [Fact]
        public void TheDefaultProfileBecomesActiveUntilItIsClearedOrDeleted()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var service = (IInstructionProfileService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileService");
            var content = (LibraryContentService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
            var told = new List<bool>();
            content.ProjectProfileChangedEvent += (sender, e) => told.Add(e.DoNotification);
            var profiles = new Dictionary<string, ICoreObject>();
            // Name of the active profile, or null when none is active.
            System.Func<string> active = () => ((ICoreObject)service.ActiveProfile)?.GetName();

            Start.Part015Types.ChangeProfile(context, plc, profiles, NotificationType.ModelChange, "create", "P1");
            // A profile created without the default mark does not become active.
            Assert.Null(active());
            Start.Part015Types.ChangeProfile(context, plc, profiles, NotificationType.ModelChange, "create", "P2", "default");
            Assert.Equal("P2", active());
            Start.Part015Types.ChangeProfile(context, plc, profiles, NotificationType.UpdateBl, "default", "P1");
            Assert.Equal("P1", active());
            // Data changes on P2 and P1 leave the active profile as it is; deleting P1, the active
            // one, clears it.
            Start.Part015Types.ChangeProfile(context, plc, profiles, NotificationType.ModelChange, "data", "P2");
            Start.Part015Types.ChangeProfile(context, plc, profiles, NotificationType.ModelChange, "data", "P1");
            Start.Part015Types.ChangeProfile(context, plc, profiles, NotificationType.ModelChange, "delete", "P1");
            Assert.Null(active());
            // Only four ProjectProfileChangedEvent calls are recorded across the six changes, and
            // only the second carries DoNotification false.
            Assert.Equal(new[] { true, false, true, true }, told);
        }

        [Fact]
        public void ADefaultProfileInALibraryStaysInactive()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", "Library", out plc);
            var service = (IInstructionProfileService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileService");
            Start.Part015Types.ChangeProfile(context, plc, new Dictionary<string, ICoreObject>(), NotificationType.ModelChange, "create", "P1", "default");
            Assert.Null(service.ActiveProfile);
        }
    }
}
