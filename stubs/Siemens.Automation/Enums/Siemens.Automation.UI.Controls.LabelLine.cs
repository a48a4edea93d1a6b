// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.UI.Controls
{
    public enum LabelLine { SingleLine, MultiLine, TwoLine, Single, Multiline, Double, Line1, Line2 }
}
