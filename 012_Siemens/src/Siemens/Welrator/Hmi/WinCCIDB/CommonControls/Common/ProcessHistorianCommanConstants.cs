namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// This class holds all constants used in Phdss modules
    /// </summary>
    /// <CodeQuality>
    /// Control,    2,  29-Nov-2016
    /// Reader,     0,  01until29-Nov-2016
    /// Writer,     0,  01until29-Nov-2016
    /// </CodeQuality>
    public sealed class ProcessHistorianCommanConstants
    {
        /// <summary>
        /// string constant => "DssID"
        /// </summary>
        internal const string DssID = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IPHSettingsData.DssID";

        /// <summary>
        /// string constant => "DsnID"
        /// </summary>
        internal const string DsnID = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IPHSettingsData.DsnID";
    }
}
