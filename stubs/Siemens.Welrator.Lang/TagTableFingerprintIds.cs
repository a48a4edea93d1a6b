// Stand-in (part 014): the fingerprint id of the comments of all tags of a tag table (the tag table assembly's constant).
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.TagTable
{
    public partial class TagTableFingerprintIds
    {
        static TagTableFingerprintIds()
        {
            CompleteCommentsFingerprintId = new FingerprintId("CompleteComments");
        }
    }
}
