// Stand-in: SymbolKind of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public enum SymbolKind
    {
        Constant = 0,
        Fct = 1,
        FunctionConst = 2,
        GlobalConst = 3,
        GlobalDBBlock = 4,
        GlobalSymbolicConst = 5,
        Instruction = 6,
        Local = 7,
        LocalConst = 8,
        LocalDBBlock = 9,
        LocalSymbolicConst = 10,
        NumberOfCharValue = 11,
        PLCSimAlias_Type = 12,
        SelfBlock = 13,
        SystemFunction = 14,
        SystemVariable = 15,
        UserConstant = 16,
        Variable = 17,
    }
}
