using System;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Start
{
    /// <summary>015: the PLC library services on a project: a PLC of a family with its program information.</summary>
    public static class Part015
    {
        static void Register()
        {
            Program.Add("plclib-programinfo", "<plc family> <settings xml>", "015: store library task card settings in the program information of a PLC, save the project and read them back", a =>
            {
                ICoreObject plc;
                WorkingContext context = CreateProject(a[0], out plc);
                var factory = (IProgramInformationDataFactory)context.Load("BlockLogic.ProgramInformationDataFactory");
                Console.WriteLine("program information available: " + factory.ProgramInformationDataIsAvailable(plc));
                var data = (ProgramInformationDataBL)((IBusinessLogicConnector)ProgramInformation.GetProgramInformationObject(plc)).GetBusinessLogic("BlockLogic.ProgramInformationDataFactory");
                var settings = new XmlDocument();
                settings.LoadXml(a[1]);
                data.LibraryTaskCardSettingsCurrent = settings;
                ProjectContext(plc).Save();
                data.UpdateInformationStorage();
                Console.WriteLine("stored: " + data.LibraryTaskCardSettingsCurrent.OuterXml);
                Console.WriteLine("changed: " + (data.LastTaskCardSettingsModification != default(DateTime)));
                return 0;
            });
        }

        /// <summary>
        /// The host's side for a project: a working context of the project with its core context, one PLC (a controller
        /// target of the family) holding its program information object, and the block logic DLCs that work on them.
        /// </summary>
        public static WorkingContext CreateProject(string family, out ICoreObject plc)
        {
            ModelRegistry.Register(typeof(StandInTargetInfo).Assembly);
            StandInCoreObject.ControllerTargetTypeIds.Add(Siemens.Welrator.HwConfiguration.Model.S7ControllerTargetData.TypeId.Value);
            Siemens.Automation.CommonServices.Library.IecplUtilitiesFacade.Instance = new StandInIecplUtilities();
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, "Project");
            context.RegisterDlc("Siemens.Automation.ObjectFrame.CoreContext", StandInCoreContext.CreateDlc, DlcMode.Singleton, typeof(ICoreContext));
            context.RegisterDlc("BlockLogic.ProgramInformationDataFactory", () => new ProgramInformationDataFactory(), DlcMode.Singleton, typeof(IProgramInformationDataFactory));
            context.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.MDDServiceFactory", () => new Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.StandInMDDServiceFactory(), DlcMode.Singleton, typeof(Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.IMDDServiceFactoryInternal));
            var core = (StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>());
            core.EnvironmentType = Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.EnvironmentType.Project;
            plc = core.CreateRootObject(Siemens.Welrator.HwConfiguration.Model.S7ControllerTargetData.TypeId);
            plc.SetName("PLC_1");
            plc.SetExpandoAttribute(StandInTargetInfo.PlcFamilyAttribute, family);
            GeneratedCodeHelper.CreateInstance(core.Proxy, Siemens.Automation.DomainModel.ProgramInformationSourceData.TypeId, plc);
            return context;
        }

        static StandInCoreContext ProjectContext(ICoreObject obj)
        {
            return (StandInCoreContext)StandInProxy.TargetOf(obj.Context);
        }
    }
}
