// Stand-in for the host's multilingual text: a text that is the same in every language.
namespace Siemens.Automation.Basics
{
    public partial class MultilingualText
    {
        public MultilingualText(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public static explicit operator MultilingualText(string text)
        {
            return new MultilingualText(text);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
