// Stand-in: enumerations of the function-model and scope/filter libraries, with the members the engine names.
namespace Siemens.Gms.Mgr.Func
{
    [System.Flags] public enum eControl { Online = 1, ResolveAttributes = 2, FuncWrite = 4, AssertVisibility = 8, CallstackForRead = 16, TroubleLog = 32, TroubleSoft = 64, TroubleOnNoAttributes = 128, TroubleOnNoInstance = 256, TroubleMakeFalseIfParsedOkay = 512 }
}
namespace Siemens.Gms.FilterResolution
{
    public enum ErrorCode { Success, CompiledFilter, SpuriousCompiler, Memory }
}
namespace Siemens.Gms.ScopeResolution
{
    public enum ErrorCode { Success, Argument, InconsistentSystem, DiagramNotFound, FilterError, Memory, Reference, FunctionScope }
}
