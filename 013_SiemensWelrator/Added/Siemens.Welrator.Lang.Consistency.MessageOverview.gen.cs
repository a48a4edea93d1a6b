// Missing own types (Siemens.Welrator.Lang.Consistency.MessageOverview): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
    public partial class CheckConsistencyMessageCode : global::Siemens.Welrator.Lang.Consistency.MessageOverview.ICheckConsistencyMessageCode
    {
        public CheckConsistencyMessageCode(int productId, string componentId, string componentScope, int repairId, object repair) { }
    }

    public partial class ConsistencyMessageReaderBase
    {
        protected virtual void OnReadMessage(global::System.Xml.Linq.XElement xMessage, int productId, string componentId, string componentScope) { }
    }

    public partial interface ICheckConsistencyMessageCode
    {
        global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext Context { get; set; }
    }

}
