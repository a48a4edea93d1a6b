// Stand-in: OperandRange of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.Lang.Model.Idents
{
    public enum OperandRange
    {
        None = 0,
        ArrayElement = 1,
        ConstProgram = 2,
        IX = 3,
        Input = 4,
        InterruptData = 5,
        LArrayElement = 6,
        Memory = 7,
        MirrorArea8X = 8,
        NONE = 9,
        Output = 10,
        PeripheryInput = 11,
        PeripheryOutput = 12,
        Q = 13,
        QX = 14,
        RegCon = 15,
        RegPara = 16,
        RoutingBlock = 17,
        RoutingData = 18,
        SDB = 19,
        SFB = 20,
        SFC = 21,
        Temp = 22,
        TriggerData = 23,
        VX = 24,
        VarTemp = 25,
        X2 = 26,
        X3 = 27,
    }
}
