// Stand-in: Siemens.Automation.ObjectFrame, only the members part 011 uses.
namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreAttributes
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject Target { get; }
    }
    public partial interface ICoreObject
    {
        bool IsReadOnly { get; set; }
        global::Siemens.Automation.Basics.WorkingContext WorkingContext();
        string Guid { get; }
    }
}
