// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc.Ua
{
    public partial class ApplicationDescription { }
    public delegate void CertificateValidationEventHandler(CertificateValidator sender, CertificateValidationEventArgs e);
    public partial class Node { }
    public partial class NodeId { }
    public partial class ServiceResult { }
    public partial class ServiceResultException : Exception { }
    public partial class StringCollection : List<string> { }
    public partial class VariableNode : Node { }
    public partial class Utils { }
}
namespace Opc.Ua
{
    public partial class ReferenceDescriptionCollection : System.Collections.Generic.List<ReferenceDescription> { }
    public partial class ApplicationDescriptionCollection : System.Collections.Generic.List<ApplicationDescription> { }
    public partial class EndpointDescriptionCollection : System.Collections.Generic.List<EndpointDescription> { }
}
