// Stand-in (part 014): a name and object id pair the compare editor's matching hands out; Null names no object.
namespace Siemens.Automation.CommonServices.Compare.Core
{
    public partial class NameObjectIdPair
    {
        static NameObjectIdPair() { Null = new NameObjectIdPair(null, null); }

        public NameObjectIdPair(string name, object objectId)
        {
            Name = name;
            ObjectId = objectId;
        }

        public string Name { get; private set; }
    }
}
