// Stand-in for the engineering host framework (Siemens.Automation.UserProjectManagement.DL): only the members the parts call.
namespace Siemens.Automation.UserProjectManagement.DL
{
    public partial interface IBlockHeader
    {
        string Title { get; set; }
        string Comment { get; set; }
        void SetHeaderAuthor(string value);
        void SetHeaderFamily(string value);
        void SetHeaderName(string value);
        void SetHeaderVersion(string value);
    }

}
