// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc.Ua
{
    public partial class ApplicationDescriptionCollection { }
    public partial class EndpointDescription { }
    public partial class EndpointDescriptionCollection { }
    public partial class ReferenceDescription { }
    public partial class ReferenceDescriptionCollection { }
    public partial class CertificateValidator { }
    public partial class CertificateValidationEventArgs : EventArgs { }
    public partial class AccessLevels { }
}
