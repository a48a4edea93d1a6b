// Stand-in (part 014): the id of a relation as part 014 reads it.
namespace Siemens.Automation.ObjectFrame.Meta
{
    public partial struct RelationId
    {
        public int Id => Value;
    }
}
