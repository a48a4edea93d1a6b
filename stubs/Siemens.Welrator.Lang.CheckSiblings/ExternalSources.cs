// Stand-in for the sibling block model (Siemens.Welrator.Lang.Model.ExternSource): the model type of an external source that a block is generated from.
namespace Siemens.Welrator.Lang.Model.ExternSource
{
    /// <summary>An external source (a text file of blocks) kept in the project; a block made from it links to it as its source.</summary>
    public static class ExternalSourceData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.ExternSource.ExternalSourceData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3030);
    }
}
