// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Filter): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Filter
{
    public partial class CollectionFlag
    {
        public static dynamic None { get; set; }
        public static dynamic Empty { get; set; }
    }

    public partial interface ICoreFrame
    {
        global::Siemens.Automation.ObjectFrame.Meta.IMetaInfo InstalledMeta { get; set; }
    }

    public partial interface IQueryExpression
    {
        global::Siemens.Automation.CoreServices.Filter.IQueryParameterCollection Parameters { get; set; }
    }

}
