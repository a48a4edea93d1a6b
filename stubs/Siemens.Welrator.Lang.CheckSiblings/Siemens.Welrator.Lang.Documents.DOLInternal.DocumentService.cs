// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService): only the members the parts call.
namespace Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService
{
    public partial interface ISplDocumentService
    {
        dynamic CreateDocument(string name, global::System.Collections.Generic.IReadOnlyList<string> relativePath);
        void WriteContent(object id, global::System.IO.Stream contentStream);
        System.Collections.Generic.IEnumerable<dynamic> GetDocuments();
        dynamic ReadContent(object id);
    }

    public enum SplDocumentId
    {
        Invalid,
    }

}
