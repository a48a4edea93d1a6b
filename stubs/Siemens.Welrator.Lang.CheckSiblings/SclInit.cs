// Stand-in for the SCL language package's init service (015 OB copy), which the host hands out as a common service: a
// block made in SCL keeps its code as SCL does, in one compile unit (no networks): the texts of its units are joined in the first.
namespace Siemens.Welrator.PlcLanguages.SettingsService
{
    public sealed class StandInSclInitService : ISCLInitService
    {
        public void Init(object copiedBlock)
        {
            dynamic units = ((dynamic)copiedBlock).CompileUnits;
            if (units.Count == 0) return;
            dynamic first = units[0];
            while (units.Count > 1)
            {
                first.Xml = (string)first.Xml + (string)units[1].Xml;
                units.RemoveAt(1);
            }
        }
    }
}
