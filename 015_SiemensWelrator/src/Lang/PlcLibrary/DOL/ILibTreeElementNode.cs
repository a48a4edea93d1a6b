/*
 * Gives a library tree element node access to its latest element version.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

    public interface ILibTreeElementNode
	{
		LibElementVersion LatestElementVersion { get; }
	}
}
