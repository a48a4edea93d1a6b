// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Types); members live in the hand-written files beside.
namespace Siemens.Pvss.Types
{
    public unsafe partial class DpIdentifier { }
    public unsafe partial class DpVariant { }
    public unsafe partial class Variant { }
    public unsafe partial class LangText { }
    public unsafe partial class CnsTreeNode { }
    public unsafe partial class VisitFmt { }
    public unsafe partial interface IVisitFmt { }
    public unsafe partial class ClientMessageImpl { }
    public unsafe partial interface IClientMessageEx { }
    public unsafe partial class Attributes { }
    public unsafe partial class AttributesBase1 { }
    public unsafe partial class AttributesBase2 { }
    public unsafe partial class ConfIndexGroup { }
    public unsafe partial class Scaling { }
    public unsafe partial class DpeSmoothing { }
    public unsafe partial class DpeValueConversion { }
    public unsafe partial class ImportDp { }
    public unsafe partial class ImportDpRpl { }
    public unsafe partial class CiInternal { }
    public unsafe partial class GenConfig { }
    public unsafe partial class NetToChar { }
    public unsafe partial class DpVariantTime { }
    public unsafe partial class AlertTimeDpVariants { }
    public unsafe partial class DpTimeQualityVariants { }
    public unsafe partial class DpVariantProperty { }
    public unsafe partial class DpText { }
    public unsafe partial class ServiceTexts { }
    public unsafe partial class TreeNode { }
    public unsafe partial class DpReadBag { }
    public unsafe partial class TxGroupRaw { }
    public unsafe partial class TxGroupId { }
    public unsafe partial class TextRef { }
    public unsafe partial class MultiStateRef { }
    public unsafe partial class BitStringRef { }
    public unsafe partial class CmdDefId { }
    public unsafe partial class AlertTime { }
    public unsafe partial class CnsView { }
    public unsafe partial class TagRpl { }
    public unsafe partial class TagCnsUpwardsRpl { }
    public unsafe partial class TimeQualityVariant { }
    public unsafe partial class EqualityComparerDpIdentifierDpType { }
    public unsafe partial class StandAlone { }
    public unsafe partial class AlertTime { }
}
