// Stand-in namespaces of the host framework that part 012's generated code names in using directives only.
namespace Siemens.Automation.ObjectFrame.Modeling { internal static class NamespaceModeling { } }
namespace Siemens.Automation.ObjectFrame.MetaInformation { internal static class NamespaceMetaInformation { } }
namespace Siemens.Automation.Basics.Reflection.ExtendedType { internal static class NamespaceExtendedType { } }
