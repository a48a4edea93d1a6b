/*
 * Adds an instruction profile to a project and checks its business logic. The root object factory
 * yields the profile's access-control root provider only while a feature toggle is on, and it
 * rejects objects that are not profiles. A ProfileChanged event is fed by store notifications.
 * Subscribing hooks the profile into the PLC's notifications, and removing the last handler
 * unhooks it. Profiles in a library context hook into nothing.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the business logic of an instruction profile tells of the changes the store sends for its object while someone listens.</summary>
    public class InstructionProfileTests
    {
        [Fact]
        public void AProfileHasTheAccessControlRootOfInstructionProfilesWhileTheFeatureIsOn()
        {
            ICoreObject plc, profile;
            var context = Start.Part015.CreateProject("S71500", out plc);
            Start.Part015.AddInstructionProfile(context, "Profile_1", out profile);
            // The support class is created through Activator with nonPublic set to true, so a
            // non-public constructor is accepted.
            var support = (Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObjectFactory)Activator.CreateInstance(typeof(Siemens.Welrator.Lang.PlcLibrary.DAC.AcpRootObjectSupport.InstructionProfileRootObjectSupport), true);
            Func<object> root = () => ((IServiceProvider)support.CreateBusinessLogicObject(profile, 1)).GetService(typeof(Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider.IAcpRootObjectProvider));

            Assert.Equal("Siemens.Welrator.Lang.InstructionProfileData", ((Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider.IAcpRootObjectProvider)root()).RootObject.Name);
            // Adding the toggle name to the disabled set turns the feature off. The finally block
            // clears the set so later code sees no disabled toggle.
            Siemens.Welrator.Lang.Umac.UI.StandInFeatureToggle.Disabled.Add(Siemens.Welrator.Lang.Umac.UI.FeatureToggles.SplModifyOfflinePlcProgram.Name);
            try { Assert.Null(root()); }
            finally { Siemens.Welrator.Lang.Umac.UI.StandInFeatureToggle.Disabled.Clear(); }
            // Passing the PLC instead of a profile object is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => support.CreateBusinessLogicObject(plc, 1));
        }

        [Fact]
        public void ProfileChangesReachTheListenersUntilTheLastOneLeaves()
        {
            ICoreObject plc, profile;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var logic = Start.Part015.AddInstructionProfile(context, "Profile_1", out profile);
            var notifications = Start.Part015.Notifications(plc);
            var seen = new List<bool>();
            EventHandler<ProfileChangedEventArgs> changed = (sender, e) => seen.Add(e.IsDo);

            logic.ProfileChanged += changed;
            // The model change arrives with IsDo true and the business-logic update with IsDo
            // false, in that order.
            notifications.Send(NotificationType.ModelChange, ModelChangeTypes.CreatedObject, profile);
            notifications.Send(NotificationType.UpdateBl, ModelChangeTypes.CreatedObject, profile);
            Assert.Equal(new[] { true, false }, seen);

            logic.ProfileChanged -= changed;
            // A count of zero after removing the only handler shows the subscription to the PLC's
            // notifications is dropped with the last listener.
            Assert.Equal(0, notifications.Count);
        }

        [Fact]
        public void ProfilesOfALibraryListenToNothing()
        {
            ICoreObject plc, profile;
            var context = Start.Part015.CreateProject("S71500", "Library", out plc);
            var logic = Start.Part015.AddInstructionProfile(context, "Profile_1", out profile);
            logic.ProfileChanged += (sender, e) => { };
            Assert.Equal(0, Start.Part015.Notifications(plc).Count);
        }
    }
}
