namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// Raised by a target info container when the cached target info of a PLC changed.
    /// </summary>
    public delegate void TargetInfoChanged();
}
