// Stand-in (part 014 sync): the language packages' software unit is the host's software unit, so the host's unit lookup finds it.
namespace Siemens.Welrator.Lang.ProgUnit.DOLInternal
{
    public partial interface ISplSwUnit : Siemens.Automation.DomainServices.ProgUnit.ISplSwUnit
    {
    }
}
