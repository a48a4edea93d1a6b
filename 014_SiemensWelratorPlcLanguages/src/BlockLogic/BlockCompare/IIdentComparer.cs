/*
 * Describes an identifier by its display name, absolute name and conflict type, with checks of
 * symbolic, absolute and version agreement against another comparer.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal interface IIdentComparer
    {
        string DisplayName { get; }
        string AbsoluteName { get; }
        IdentReporter.ConflictType ConflictType { get; }

        bool VerifySymbol(IIdentComparer compareTo);
        bool VerifyAbsolute(IIdentComparer compareTo);
        bool VerifyVersion(IIdentComparer compareTo);
    }
}
