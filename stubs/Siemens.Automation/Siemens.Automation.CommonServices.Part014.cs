// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.UserProjectManagement.BL;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Siemens.Automation.CommonServices
{
    public partial interface IEditScript
    {
    }

    public partial interface IFeedbackContext
    {
        dynamic TitleMultiLanguageString { get; set; }
    }

    public partial interface IFeedbackService
    {
    }

    // A message cell is the result a host dialog answers with (011 reads it as IMessageOutputResult).
    public partial interface IMessageCell : global::Siemens.Welrator.Hmi.Global.Common.Services.IMessageOutputResult
    {
    }

    public partial class MessageCellParameters
    {
    }
}
