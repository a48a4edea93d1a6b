// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.ComputingService): only the members the parts call.
namespace Siemens.Automation.CommonServices.ComputingService
{
    public partial interface ICompileUnit
    {
        string Xml { get; set; }
        dynamic ProgrammingLanguage { get; set; }
    }

    public partial interface IInternalFeatureSet
    {
        dynamic GetESFunctionalityLevel();
        dynamic GetESLanguageLevel();
    }

    public partial interface IOBConstantManger
    {
        dynamic GetConstantTag(global::Siemens.Automation.ObjectFrame.ICoreObject copiedOB);
        dynamic GetDefaultObConstantName(global::Siemens.Automation.ObjectFrame.ICoreObject copiedOB);
        void SetConstantTagName(global::Siemens.Automation.ObjectFrame.ICoreObject copiedOB, object tagName);
        bool CreateConstantTag(global::Siemens.Automation.CommonServices.ComputingService.IPlusCodeBlock psBlock);
    }

    public partial interface IOnlinePlusCodeBlock
    {
        dynamic OBData { get; set; }
    }

    public partial interface IOrganizationBlockEventDataAttributes
    {
        dynamic MaxBufferedEvents { get; set; }
        int Priority { get; set; }
    }

    public partial interface IPlusCodeBlock
    {
        string TargetContext { get; set; }
        T GetLanguageService<T>();
        dynamic OBData { get; set; }
        dynamic PLC { get; set; }
    }

    public partial class StringDefs
    {
    }

}
