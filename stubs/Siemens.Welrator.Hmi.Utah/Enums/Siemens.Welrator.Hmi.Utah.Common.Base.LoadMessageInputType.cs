// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageInputType.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public enum LoadMessageInputType
    {
        Boolean,
        none,
        checkBox,
        password,
        simpleText,
        comboBox,
        Bool,
    }
}
