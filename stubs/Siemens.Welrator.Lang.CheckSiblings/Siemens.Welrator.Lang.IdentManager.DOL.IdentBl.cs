// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.IdentBl): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL.IdentBl
{
    public partial interface IIdentManagerConsistencyLogger
    {
        void LogCheckError_SymbolInformationRequested(int currentSymbolInformationRequested, int symbolInformationRequestedOnBlock);
        void LogCheckError_SymbolInformationPath(int currentSymbolInformationPath, int symbolInformationPathOnBlock);
        void LogRepairSuccess_SymbolInformationRequested(int currentSymbolInformationRequested, int symbolInformationRequestedOnBlock);
        void LogRepairSuccess_SymbolInformationPath(int currentSymbolInformationPath, int symbolInformationPathOnBlock);
    }

}
