// Stand-in for the engineering host's online dialog (part 011; host UI, plain): for a board configuration of the plug-in's custom service it shows, in a window named "OnlineDialog", the control that the plug-in's dialog extension puts in place of the life list; when the control asks for a node, the device's address info extension makes the node's address from the control's input and the online access connects to it through the custom service's connection extension of the dialog's connection type; the control hears of the connection made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;

namespace Siemens.Welrator.Hmi.Host
{
    /// <summary>The online dialog on one board configuration, for a device and a connection type.</summary>
    public sealed class OnlineDialogStandIn
    {
        private readonly IOnlineDialogExtension m_Extension;
        private readonly IAddressInfoExtension m_AddressInfo;
        private readonly IServiceProvider m_CustomService;
        private readonly ICoreObject m_Target;
        private readonly IOamConfiguration m_Configuration;
        private readonly string m_ConnectionType;
        private IOnlineDialogCustomUserControl m_Control;

        /// <summary>The addresses of the nodes made for the control, in order.</summary>
        public readonly List<string> Nodes = new List<string>();

        /// <summary>The connection made to the last node; null when it did not connect.</summary>
        public IConnection Connection { get; private set; }

        /// <summary>How often the extension told the dialog that it changed.</summary>
        public int Changes { get; private set; }

        /// <summary>The board configuration object the dialog shows (its identification names the configuration type).</summary>
        public ICoreObject BoardConfiguration { get; private set; }

        public OnlineDialogStandIn(IOnlineDialogExtension extension, IAddressInfoExtension addressInfo, IServiceProvider customService, ICoreObject target, IOamConfiguration configuration, string connectionType)
        {
            m_Extension = extension;
            m_AddressInfo = addressInfo;
            m_CustomService = customService;
            m_Target = target;
            m_Configuration = configuration;
            m_ConnectionType = connectionType;
            BoardConfiguration = ((StandInCoreContext)StandInProxy.TargetOf(target.Context)).CreateObjectOfType("Siemens.Automation.DomainModel.BoardConfigurationData", null);
            BoardConfiguration.SetName(configuration.Name);
            ((StandInCoreObject)StandInProxy.TargetOf(BoardConfiguration)).SetAttributeSet(typeof(IOamIdentification), StandInProxy.Create<IAttributeSet>(new Identification { OamName = configuration.ConfigurationType }, typeof(IOamIdentification)));
            extension.DialogExtensionChanged += (sender, e) => Changes++;
        }

        /// <summary>Shows the dialog (modal) with the extension's control; false when the extension offers none.</summary>
        public bool Show()
        {
            var control = m_Extension.GetGenericDialogExtensionProperty(OnlineDialogExtensionProperties.CustomLifelistControlSubstitute, new object[] { BoardConfiguration, m_Target }) as Control;
            if (control == null)
            {
                return false;
            }
            m_Control = (IOnlineDialogCustomUserControl)control;
            m_Control.SetupCustomControlToDialogInteraction(StandInProxy.Create<IOnlineDialogCustomUserControlInteraction>(this));
            using (var form = new Form { Name = "OnlineDialog", Text = m_Configuration.DisplayName, Width = 520, Height = 420 })
            {
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                Siemens.Automation.DomainServices.IConnectionPoint point = m_AddressInfo.GetConnectionPoints(m_Target, m_ConnectionType, m_Configuration)?.FirstOrDefault();
                form.Shown += (sender, e) => m_Control.ExecuteAction(OnlineDialogCustomUserControlActions.LifeListContextChanged, new object[]
                {
                    new TargetConnectionInfo { BoardConfiguration = StandInProxy.Create<IBoardConfiguration>(StandInProxy.TargetOf(BoardConfiguration)), ConnectionPoint = point }
                });
                form.ShowDialog();
            }
            m_Extension.DisposeDialogExtension();
            return true;
        }

        public void ClearAllNodes()
        {
            Nodes.Clear();
            Connection = null;
        }

        public void StartCreationOfNewNode(object customInputData)
        {
            IOamAddress address = m_AddressInfo.CreateAddressFromCustomData(m_Target, m_ConnectionType, m_Configuration, customInputData);
            if (address == null)
            {
                return;
            }
            Nodes.Add(m_AddressInfo.GetAddressString(address));
            INode node = LoadServiceStandIn.Connection(address, m_Configuration).Node;
            Connection = LoadServiceStandIn.Connect(m_CustomService, m_ConnectionType, node);
            if (Connection != null)
            {
                m_Control.ExecuteAction(OnlineDialogCustomUserControlActions.ConnectionEstablished, new object[] { node, Connection, m_Target });
            }
        }

        private sealed class Identification
        {
            public string OamName { get; set; }
        }
    }
}
