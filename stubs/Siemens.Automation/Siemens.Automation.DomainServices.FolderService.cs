// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.DomainServices.FolderService
{
    public partial interface IVirtualFolder
    {
        dynamic ModelParent { get; set; }
    }
}
