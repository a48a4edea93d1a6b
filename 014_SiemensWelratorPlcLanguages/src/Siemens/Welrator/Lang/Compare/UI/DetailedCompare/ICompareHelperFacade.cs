/*
 * Narrow set of type and status queries used by detailed compare: whether a core object is a
 * technological object, tags folder, tag table, class, data block, method, UDT, code block or
 * named value type document, and whether a browsable is online or unsupported. Several members
 * have the same names as members of IHelper.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.Compare.UI.DetailedCompare
{
    internal interface ICompareHelperFacade
    {
        bool IsTechnologicalObject(ICoreObject coreObject);

        bool IsTagsFolder(ICoreObject coreObject);

        bool IsTagTable(ICoreObject coreObject);

        bool IsClassData(ICoreObject coreObject);

        bool IsDataBlockData(ICoreObject coreObject);

        bool IsMethodData(ICoreObject coreObject);

        bool IsUdt(ICoreObject coreObject);

        bool IsCodeBlockData(ICoreObject coreObject);

        bool IsOnline(IBrowsable browsable);

        bool HasUnsupportedStatus(IBrowsable browsable);

        bool IsNamedValueTypeDocument(ICoreObject coreObject);
    }
}
