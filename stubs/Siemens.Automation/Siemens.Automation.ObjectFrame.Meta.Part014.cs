// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.ObjectFrame.Meta
{
    public partial class Action
    {
        public static dynamic Copy { get; set; }
    }

    public partial interface IMetaInfo
    {
        IObjectTypeInfo GetObjectType(TypeId typeId);
        dynamic GetAttributeSet(string fullName);
    }

    /// <summary>The meta information a persistence hands out; looked up by type name, a type is read in the form each caller takes.</summary>
    public partial interface IPersistenceMetaInfo : IMetaInfo
    {
        dynamic GetObjectType(string fullName);
    }

    public partial interface IObjectTypeInfo
    {
        dynamic Id { get; }
        dynamic BusinessLogicInfos { get; }
    }

    public partial struct TypeId
    {
    }
}
