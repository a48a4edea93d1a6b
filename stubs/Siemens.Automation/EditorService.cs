// Stand-in for the host property grid's editor service: it drops an editor's control down below the edited cell (or shows
// its dialog) and hands it to the user, who chooses in it; the user is the callback the start gives.
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Siemens.Automation.Basics.DataBinding
{
    public sealed class StandInEditorService : IServiceProvider, IWindowsFormsEditorService
    {
        private readonly Action<Control> m_User;

        public StandInEditorService(Action<Control> user) { m_User = user; }

        public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }

        public void DropDownControl(Control control)
        {
            using (var dropDown = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, Size = control.Size })
            {
                dropDown.Controls.Add(control);
                dropDown.Show();
                Application.DoEvents();
                m_User(control);
                dropDown.Controls.Remove(control);
            }
        }

        public void CloseDropDown() { }

        public DialogResult ShowDialog(Form dialog)
        {
            dialog.Show();
            Application.DoEvents();
            m_User(dialog);
            dialog.Hide();
            return dialog.DialogResult;
        }
    }
}
