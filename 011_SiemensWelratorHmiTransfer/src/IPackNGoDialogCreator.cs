/*
 * Factory building a PackNGo dialog from resources and dialog data.
 */
using System.Resources;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IPackNGoDialogCreator
    {
        IPackNGoDialog CreateDialog(ResourceManager resourceManager, PackNGoDialogData dialogData);
    }
}
