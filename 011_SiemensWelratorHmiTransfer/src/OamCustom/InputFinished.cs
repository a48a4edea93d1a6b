namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Event triggered when user input(IP address, WELRATOR NET) is finished.
    /// </summary>
    public delegate void InputFinished();
}
