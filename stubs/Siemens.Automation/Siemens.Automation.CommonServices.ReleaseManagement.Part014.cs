// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public partial interface IPackageContainerService
    {
    }

    public partial interface IReleaseManagementService
    {
    }
}
