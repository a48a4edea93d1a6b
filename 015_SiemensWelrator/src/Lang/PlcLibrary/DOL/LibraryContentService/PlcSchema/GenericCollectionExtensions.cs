// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.PlcSchema): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.PlcSchema
{
    internal static partial class GenericCollectionExtensions
    {
        /// <summary>A copy of the items, so that the collection may change while the copy is walked.</summary>
        public static T[] ToArray<T>(global::System.Collections.Generic.IEnumerable<T> items) { return global::System.Linq.Enumerable.ToArray(items); }
    }
}
