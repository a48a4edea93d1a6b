// Own views of the consistency settings (Siemens.Welrator.Lang.Consistency.Settings / .MessageOverview): the settings dialog that hosts the
// general and the detailed settings controls, and the message overview dialog; their texts come from IECPLConsistency.
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Settings
{
    /// <summary>The consistency settings dialog: the general settings and, for each mode, the check components switched on and off.</summary>
    public partial class ConsistencySettings : Form
    {
        /// <summary>
        /// Every page gets the same settingsService, and each detailed page except the general one
        /// also gets the same workingContext. Each detailed page pairs one CheckConsistencyModes
        /// value with a title, and that title is passed to its control as well. The tabs appear in
        /// the order they are added here.
        /// </summary>
        public ConsistencySettings(ISettingsService settingsService, IWorkingContext workingContext)
        {
            Text = IECPLConsistency.IECPLCheckConsistencySettings;
            Width = 640;
            Height = 480;
            var pages = new TabControl { Dock = DockStyle.Fill, Name = "Pages" };
            pages.TabPages.Add(Page("General", new GeneralSettingsControl(settingsService)));
            pages.TabPages.Add(Page(IECPLConsistency.IECPLCheckConsistency, new DetailedSettingsControl(CheckConsistencyModes.IECPLCheckConsistency, settingsService, workingContext, IECPLConsistency.IECPLCheckConsistency)));
            // This page's title and control text are a literal here, unlike the other pages, which
            // take theirs from IECPLConsistency.
            pages.TabPages.Add(Page("Program editor check", new DetailedSettingsControl(CheckConsistencyModes.PECheckConsistency, settingsService, workingContext, "Program editor check")));
            pages.TabPages.Add(Page(IECPLConsistency.IECPLDeveloperChecksCheckOnCompile, new DetailedSettingsControl(CheckConsistencyModes.CheckOnCompile, settingsService, workingContext, IECPLConsistency.IECPLDeveloperChecksCheckOnCompile)));
            pages.TabPages.Add(Page(IECPLConsistency.IECPLDeveloperChecksCheckOnFlush, new DetailedSettingsControl(CheckConsistencyModes.CheckOnFlush, settingsService, workingContext, IECPLConsistency.IECPLDeveloperChecksCheckOnFlush)));
            pages.TabPages.Add(Page(IECPLConsistency.IECPLDeveloperChecksCheckOnMake, new DetailedSettingsControl(CheckConsistencyModes.CheckOnMake, settingsService, workingContext, IECPLConsistency.IECPLDeveloperChecksCheckOnMake)));
            pages.TabPages.Add(Page(IECPLConsistency.IECPLDeveloperChecksCheckOnMigrate, new DetailedSettingsControl(CheckConsistencyModes.CheckOnMigrate, settingsService, workingContext, IECPLConsistency.IECPLDeveloperChecksCheckOnMigrate)));
            pages.TabPages.Add(Page(IECPLConsistency.IECPLDeveloperChecksCheckOnUpgrade, new DetailedSettingsControl(CheckConsistencyModes.CheckOnUpgrade, settingsService, workingContext, IECPLConsistency.IECPLDeveloperChecksCheckOnUpgrade)));
            var close = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The Fill-docked tabs are added before the Bottom-docked button, so WinForms docks
            // the button first and gives the tabs only the space left above it; in the reverse
            // order the tabs would extend under the button.
            Controls.Add(pages);
            Controls.Add(close);
            // With AcceptButton set, Enter presses OK, and the button's DialogResult closes a
            // dialog shown modally with the result OK.
            AcceptButton = close;
        }

        /// <summary>
        /// Sets the content to Fill before adding it, so the control grows with its tab page; the
        /// text becomes the tab's title.
        /// </summary>
        private static TabPage Page(string text, Control content)
        {
            var page = new TabPage(text);
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            return page;
        }
    }
}

namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
    /// <summary>The message overview dialog: every message of the catalogue with its id, component, tags, check text and repair.</summary>
    public class ConsistencyMessageOverview : Form
    {
        public ConsistencyMessageOverview()
        {
            Text = IECPLConsistency.IECPLCheckConsistencyMessageOverview;
            Width = 800;
            Height = 600;
            // Details view with full-row selection shows one row per message across the five
            // columns added below.
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "Messages" };
            list.Columns.Add("Id");
            list.Columns.Add("Component");
            list.Columns.Add("Tags");
            list.Columns.Add("Check message");
            list.Columns.Add("Repair");
            // Each message the catalogue reader returns becomes one row, in the order it is
            // returned.
            foreach (ConsistencyMessageWithDetails message in ConsistencyMessageReaderWithDetails.ReadMessages())
            {
                // The id cell is the component id followed by the local id padded to three digits,
                // so local id 5 of component "AB" shows as "AB005". The check cell is empty when
                // the message has no check text, and the repair cell, which shows the repair
                // message's full id rather than its text, is empty when the message is not
                // repairable.
                list.Items.Add(new ListViewItem(new[]
                {
                    message.ComponentId + message.LocalId.ToString("000"), message.ComponentScope, message.Tags.ToString(),
                    message.HasCheckMessage ? message.CheckMessage.Text : string.Empty, message.IsRepairable ? message.RepairMessageFullId : string.Empty,
                }));
            }
            var close = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // Uses the same order as the settings dialog: the Fill list is added first so the
            // bottom button is docked before it and is not covered.
            Controls.Add(list);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
