// Own types of the part (Siemens.Welrator.Lang.Consistency.ProDiag): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.ProDiag
{
    public partial interface IProDiagSplConsistencyAdapter
    {
        void CheckAndRepairSupervisionContainer(object supervisionContainer, object logger, bool repair);
        void CheckAndRepairProject(object coreObject, object logger, bool repair);
    }

}
