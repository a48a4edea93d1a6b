// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): attribute set members the parts read.
namespace Siemens.Automation.ObjectFrame
{
    public partial interface IAttributeSet
    {
        bool HasNamespace { get; set; }
    }
}
