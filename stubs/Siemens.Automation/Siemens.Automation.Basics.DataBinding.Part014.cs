// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Utilities.TwoPhaseContruction;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.OnlineAccess.DataClientInterface;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.Umac.Internal.LoadModules;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Siemens.Automation.Basics.DataBinding
{
    public partial interface IGenericPropertyAdapterProvider
    {
        IPropertyAdapter GetPropertyAdapter(string propertyName, Siemens.Automation.Basics.Browsing.IBrowsable browsable);
    }

    public partial interface IPropertyAdapter
    {
    }

    public partial interface IPropertyContainer
    {
    }

    public partial interface IPropertyContainerExtender
    {
    }

    public partial class PropertyAdapterUpdateEventArgs : System.EventArgs
    {
    }
}
