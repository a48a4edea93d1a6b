/*
 * Checks that library task card settings set on a PLC's program information survive storage
 * updates only after a save. Calling UpdateInformationStorage before the project context is saved
 * drops them. After a save, the same call keeps them unchanged.
 */
using System.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the program information of a PLC keeps the library settings in memory until the project is saved.</summary>
    public class ProgramInformationTests
    {
        [Fact]
        public void SettingsReachTheProgramInformationObjectOnlyWhenTheProjectIsSaved()
        {
            ICoreObject plc;
            Start.Part015.CreateProject("S71500", out plc);
            var data = (ProgramInformationDataBL)((IBusinessLogicConnector)ProgramInformation.GetProgramInformationObject(plc)).GetBusinessLogic("BlockLogic.ProgramInformationDataFactory");
            var settings = new XmlDocument();
            settings.LoadXml("<LibraryVersions StorageVersion=\"V1.1\" />");

            data.LibraryTaskCardSettingsCurrent = settings;
            // Without a save between setting and update, the current settings are expected to be
            // cleared.
            data.UpdateInformationStorage();
            Assert.Null(data.LibraryTaskCardSettingsCurrent);

            data.LibraryTaskCardSettingsCurrent = settings;
            ((StandInCoreContext)StandInProxy.TargetOf(plc.Context)).Save();
            // After the context is saved, updating storage keeps the settings, compared through
            // their OuterXml.
            data.UpdateInformationStorage();
            Assert.Equal(settings.OuterXml, data.LibraryTaskCardSettingsCurrent.OuterXml);
        }
    }
}
