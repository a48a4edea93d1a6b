// Stand-in (part 014): type ids compare by value.
namespace Siemens.Automation.ObjectFrame.Meta
{
    public partial struct TypeId
    {
        public static bool operator ==(TypeId left, TypeId right) => left.Value == right.Value;

        public static bool operator !=(TypeId left, TypeId right) => left.Value != right.Value;
    }
}
