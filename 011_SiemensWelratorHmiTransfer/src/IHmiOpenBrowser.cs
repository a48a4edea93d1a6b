/*
 * Single-method contract that opens a browser, returning a bool result.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IHmiOpenBrowser
    {
        bool OpenBrowser();
    }
}
