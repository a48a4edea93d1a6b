using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Wraps TextBoxControl to avoid uniform dispatch error in child control.
    /// Now has no additional content but it was neccessary to declare due to the problem
    /// (wrong control shown in uniform dispatch).
    /// </summary>
    public class HmiTextBoxControl : TextBox
    {
    }
}
