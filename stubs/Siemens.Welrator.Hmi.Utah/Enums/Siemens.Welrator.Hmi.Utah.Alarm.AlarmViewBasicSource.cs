// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public enum AlarmViewBasicSource
    {
        Alarms,
        AlarmsAndWarnings,
        ProfessionalDiagnosticData
    }
}
