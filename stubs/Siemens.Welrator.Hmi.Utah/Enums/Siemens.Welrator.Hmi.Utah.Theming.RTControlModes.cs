// Stand-in enum of the HMI object model: a control's runtime design mode. (RTControlModes)0/1 are Default and
// Custom; Local is the name another fragment gives value 1.
namespace Siemens.Welrator.Hmi.Utah.Theming
{
    public enum RTControlModes
    {
        Default = 0,
        Custom = 1,
        Local = Custom,
        Full = 2,
        Assist = 3,
        Customer = 4,
        SetInProject = 5,
    }
}
