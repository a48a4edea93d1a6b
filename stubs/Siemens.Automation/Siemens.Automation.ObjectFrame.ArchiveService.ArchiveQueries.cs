// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.ArchiveService.ArchiveQueries): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.ArchiveService.ArchiveQueries
{
    public partial class TemplateParameter
    {
        public dynamic Type { get; set; }
        public dynamic Pos { get; set; }
        public string Name { get; set; }
        public dynamic Min { get; set; }
        public dynamic Max { get; set; }
    }

}
