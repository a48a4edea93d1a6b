
/*
 * Picks the type database for a target CPU. The classic check runs first, then the 1200 check,
 * then the 1500 check, and the first match wins.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    internal abstract class TypeDataBaseFactory
    {
        public static ITypeDatabase CreateTypeDataBaseObject(TargetCpu currentCpu)
        {
            ITypeDatabase typeDataBase = null;

            if (UtilityClass.GetInstance.IsClassicCPU(currentCpu))
            {
                typeDataBase = new TypeDatabase300400();
            }
            else if (UtilityClass.GetInstance.Is1200CPU(currentCpu))
            {
                typeDataBase = new TypeDataBase1200();
            }
            else if (UtilityClass.GetInstance.Is1500CPU(currentCpu))
            {
                typeDataBase = new TypeDataBase1500();
            }

            // Returns null when none of the three checks matches, so callers must handle a missing
            // database.
            return typeDataBase;
        }
    }
}
