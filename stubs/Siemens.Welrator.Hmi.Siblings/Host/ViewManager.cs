// Stand-in for the engineering host's view manager (part 011; host UI, plain): a view shown in a frame group is a dialog frame, a modal window named after the view that lists the properties of its content (a property container), each bound to its adapter, with the frame's OK and Cancel buttons, which can be disabled before it shows.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Hmi.Host
{
    /// <summary>The view manager: each frame group shows a view as a dialog frame.</summary>
    public sealed class ViewManagerStandIn : HostService
    {
        public IFrameGroup CreateFrameGroup(object owner) { return StandInProxy.Create<IFrameGroup>(this); }

        public object Show(object meta, object content) { return StandInProxy.Create<IViewFrame>(new DialogFrame(Convert.ToString(meta), content as IPropertyContainer)); }

        /// <summary>A view in a dialog frame: its buttons by name, shown modal when asked.</summary>
        private sealed class DialogFrame
        {
            private readonly string m_ViewId;
            private readonly IPropertyContainer m_Content;
            private readonly Dictionary<string, IDialogFrameButton> m_Buttons = new Dictionary<string, IDialogFrameButton>();

            public DialogFrame(string viewId, IPropertyContainer content)
            {
                m_ViewId = viewId;
                m_Content = content;
                m_Buttons["OK"] = StandInProxy.Create<IDialogFrameButton>(new FrameButton { Result = DialogResult.OK });
                m_Buttons["Cancel"] = StandInProxy.Create<IDialogFrameButton>(new FrameButton { Result = DialogResult.Cancel });
            }

            public object GetService(Type serviceType) { return serviceType == typeof(IDialogFrame) ? StandInProxy.Create<IDialogFrame>(this) : null; }

            public object DialogButtons { get { return m_Buttons; } }

            public DialogResult Show()
            {
                using (var form = new Form { Name = m_ViewId, Text = m_ViewId, Width = 520, Height = 520, StartPosition = FormStartPosition.CenterScreen })
                {
                    var rows = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
                    if (m_Content != null)
                    {
                        foreach (string name in m_Content.Properties)
                        {
                            IPropertyAdapter adapter = m_Content[name];
                            rows.Controls.Add(new Label { Text = name, AutoSize = true });
                            if (adapter != null && adapter.PropertyValue is bool)
                            {
                                var box = new CheckBox { Name = name, Enabled = !adapter.ReadOnly };
                                new CheckBoxFacade(box).Adapter = adapter;
                                rows.Controls.Add(box);
                            }
                            else
                            {
                                var box = new TextBox { Name = name, Width = 300, ReadOnly = adapter == null || adapter.ReadOnly };
                                if (adapter != null) new TextBoxFacade(box).Adapter = adapter;
                                rows.Controls.Add(box);
                            }
                        }
                    }
                    var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                    foreach (KeyValuePair<string, IDialogFrameButton> entry in m_Buttons)
                    {
                        var frameButton = (FrameButton)StandInProxy.TargetOf(entry.Value);
                        buttons.Controls.Add(new Button { Name = entry.Key, Text = entry.Key, Enabled = frameButton.ButtonEnabled, DialogResult = frameButton.Result });
                    }
                    form.Controls.Add(rows);
                    form.Controls.Add(buttons);
                    return form.ShowDialog();
                }
            }
        }

        private sealed class FrameButton
        {
            public bool ButtonEnabled { get; set; } = true;
            public DialogResult Result { get; set; }
        }
    }
}
