// Stand-in (part 014 sync): a tag as the device's tag table holds it online: a browsable tag that is no object of the store.
namespace Siemens.Automation.DomainServices
{
    public sealed partial class StandInOnlineTag
    {
        public dynamic Name { get; set; }

        /// <summary>The online tag of the name as the compare editor browses it.</summary>
        public static Basics.Browsing.IBrowsable Browse(string name)
        {
            return ObjectFrame.Private.StandInProxy.Create<Basics.Browsing.IBrowsable>(new StandInOnlineTag { Name = name }, typeof(IBLTag));
        }
    }
}
