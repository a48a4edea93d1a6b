// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Toolbox.Compile): only the members the parts call.
namespace Siemens.Welrator.Lang.Toolbox.Compile
{
    public partial interface IQuerySerializerExceptionControlProvider
    {
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetCoreObjectCollectionWithoutQuerySerializerException(global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression query, object none);
    }

}
