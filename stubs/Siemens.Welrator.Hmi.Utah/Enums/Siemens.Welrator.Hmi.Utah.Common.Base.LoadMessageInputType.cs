// Stand-in: enum Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageInputType.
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
