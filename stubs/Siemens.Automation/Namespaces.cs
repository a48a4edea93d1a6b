// Stand-in namespaces of the host framework that part 012's generated code names in using directives only.
namespace Siemens.Automation.ObjectFrame.Modeling { internal static class NamespaceP012Modeling { } }
namespace Siemens.Automation.ObjectFrame.MetaInformation { internal static class NamespaceP012MetaInformation { } }
namespace Siemens.Automation.Basics.Reflection.ExtendedType { internal static class NamespaceP012ExtendedType { } }
