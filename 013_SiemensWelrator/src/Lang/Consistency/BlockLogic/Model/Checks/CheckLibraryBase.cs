/*
 * Compares a code block against its counterpart in another store and writes each difference it
 * finds into a shared StringBuilder. It returns false if any difference was found.
 * CompareCodeBlocks is the entry point: it writes a header naming both blocks, compares their
 * attribute sets, checks the child counts, and then compares children matched by object type name.
 * Attribute sets are matched by full name through GetDictionary, and the six-argument
 * CompareAttributeSetsCoreObject compares each set's properties by name and value. Subclasses
 * supply the two labels used in the text and decide which child-type differences and which
 * properties are skipped.
 */
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Welrator.PlcLanguages.PLInternal;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    internal abstract class CheckLibraryBase : CheckAndRepairBase
    {
        /// <summary>
        /// Label for the store of the first block. It is written into every message about the first
        /// argument, and PrintProjectLib labels the second.
        /// </summary>
        protected abstract string PrintProject();

        protected abstract string PrintProjectLib();

        /// <summary>
        /// Called only when the second block has child types the first lacks, and receives those
        /// type names. Returning true stops the child-count mismatch from being reported, even if
        /// the hook for the other side returns false.
        /// </summary>
        protected abstract bool IgnoreChildrenLibraryCodeBlockInProjectLibNamesNotInProject(IList<string> childrenLibraryCodeBlockInProjectLibNamesNotInProject);

        protected abstract bool IgnoreChildrenLibraryCodeBlockInProjectNamesNotInProjectLib(IList<string> childrenLibraryCodeBlockInProjectNamesNotInProjectLib);

        /// <summary>
        /// Returning true skips the property entirely. The hook is asked before the property is
        /// looked up on either side, so a skipped property is never reported as missing.
        /// </summary>
        protected abstract bool IgnorePropertyOfAttributeSet(string attributeSetName, string propertyName);

        /// <summary>
        /// Searches the Parts links of the given object for a CodeBlockData whose library part name
        /// equals origPartName, ignoring case. It returns the first match, or null when nothing
        /// matches.
        /// </summary>
        protected static ICoreObject GetImplementationPartFromInstructionData(string origPartName, ICoreObject iecplInstructionData)
        {
            ICoreObject part = null;

            // The linked collection is disposable, so it sits in a using block and is disposed
            // even when the break below leaves the loop early.
            using (var coreObjectCollection = iecplInstructionData.GetLinkedObjects(CoreLibraryObject.Parts))
            {
                foreach (ICoreObject linkedPart in coreObjectCollection)
                {
                    if (linkedPart.IsTypeOf(CodeBlockData.FullName))
                    {
                        var partName = PLCLibraryUtilities.GetLibraryPartName(linkedPart);

                        if (string.Equals(origPartName, partName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            part = linkedPart;
                            break;
                        }
                    }
                }
            }

            return part;
        }

        /// <summary>
        /// Returns true when no difference was found. If either block is null, nothing is written
        /// and true is returned, so a missing counterpart does not count as a difference here.
        /// </summary>
        protected bool CompareCodeBlocks(ICoreObject libraryCodeBlockInProject, StringBuilder error, ICoreObject libraryCodeBlockInProjectLib)
        {
            var rc = true;

            if (libraryCodeBlockInProject != null && libraryCodeBlockInProjectLib != null)
            {
                // The header lines are written before any comparison, so error holds them even
                // when the blocks turn out equal. Only the return value tells whether a difference
                // exists.
                error.AppendLine();
                error.AppendLine("  Block in " + this.PrintProject() + ": " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetName() + ", " + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                error.AppendLine("  Block in " + this.PrintProjectLib() + ": " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetName() + ", " + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");

                // The &= keeps rc false once any step fails while still running every later step,
                // so all differences are written in one pass.
                rc &= CompareAttributeSetsCoreObject(error, libraryCodeBlockInProject, libraryCodeBlockInProjectLib);

                var childrenLibraryCodeBlockInProject = GetChildCoreObjects(libraryCodeBlockInProject);
                var childrenLibraryCodeBlockInProjectLib = GetChildCoreObjects(libraryCodeBlockInProjectLib);

                // Only the counts are compared here. The name lists below are built with Contains,
                // so a type repeated on one side is treated like a single one. Example: children
                // of types A, A, B against A, B give counts 3 and 2, both difference lists are
                // empty, neither hook is asked, and the mismatch is reported.
                if (childrenLibraryCodeBlockInProject.Count != childrenLibraryCodeBlockInProjectLib.Count)
                {
                    var ignoreDifference = true;

                    var childrenLibraryCodeBlockInProjectNames = childrenLibraryCodeBlockInProject.Select(c => c.GetObjectType().FullName).ToList();
                    var childrenLibraryCodeBlockInProjectLibNames = childrenLibraryCodeBlockInProjectLib.Select(c => c.GetObjectType().FullName).ToList();

                    var childrenLibraryCodeBlockInProjectNamesNotInProjectLib = childrenLibraryCodeBlockInProjectNames.Where(c => !childrenLibraryCodeBlockInProjectLibNames.Contains(c)).ToList();
                    var childrenLibraryCodeBlockInProjectLibNamesNotInProject = childrenLibraryCodeBlockInProjectLibNames.Where(c => !childrenLibraryCodeBlockInProjectNames.Contains(c)).ToList();

                    // The hook is asked only when the list has entries, and a true result turns
                    // off the report below.
                    if (childrenLibraryCodeBlockInProjectNamesNotInProjectLib.Count > 0 && IgnoreChildrenLibraryCodeBlockInProjectNamesNotInProjectLib(childrenLibraryCodeBlockInProjectNamesNotInProjectLib))
                    {
                        ignoreDifference = false;
                    }

                    if (childrenLibraryCodeBlockInProjectLibNamesNotInProject.Count > 0 && IgnoreChildrenLibraryCodeBlockInProjectLibNamesNotInProject(childrenLibraryCodeBlockInProjectLibNamesNotInProject))
                    {
                        ignoreDifference = false;
                    }

                    // When reported, the two counts are written first, then the full child type
                    // list of each side, one name per line.
                    if (ignoreDifference)
                    {
                        rc = false;
                        error.AppendLine("    Different count of children:");
                        error.AppendLine(string.Format("      {0}   : {1}", PrintProject(), childrenLibraryCodeBlockInProject.Count));
                        error.AppendLine(string.Format("      {0}: {1}", PrintProjectLib(), childrenLibraryCodeBlockInProjectLib.Count));
                        error.AppendLine("      Children in " + this.PrintProject() + ":");
                        foreach (var name in childrenLibraryCodeBlockInProjectNames)
                        {
                            error.Append("        " + name);
                            error.Append(Environment.NewLine);
                        }

                        error.AppendLine("      Children in " + this.PrintProjectLib() + ":");
                        foreach (var name in childrenLibraryCodeBlockInProjectLibNames)
                        {
                            error.Append("        " + name);
                            error.Append(Environment.NewLine);
                        }
                    }
                }

                // Each distinct child type name across both sides is compared once, using only the
                // first child of that type on each side. Further children of the same type are not
                // compared. When one side has no child of that type, FirstOrDefault yields null
                // and the comparison returns true without writing anything.
                foreach (var objectTypeName in childrenLibraryCodeBlockInProject.Concat(childrenLibraryCodeBlockInProjectLib).Select(c => c.GetObjectType().FullName).Distinct().ToList())
                {
                    rc &= CompareAttributeSetsCoreObject(error,
                        childrenLibraryCodeBlockInProject.Where(c => string.Equals(c.GetObjectType().FullName, objectTypeName, StringComparison.Ordinal)).FirstOrDefault(),
                        childrenLibraryCodeBlockInProjectLib.Where(c => string.Equals(c.GetObjectType().FullName, objectTypeName, StringComparison.Ordinal)).FirstOrDefault());
                }
            }

            return rc;
        }

        /// <summary>
        /// Copies the Children links into a list so they can be counted and queried again after the
        /// disposable collection is released.
        /// </summary>
        private static IList<ICoreObject> GetChildCoreObjects(ICoreObject libraryCodeBlockInProject)
        {
            var childrenList = new List<ICoreObject>();

            using (var collection = libraryCodeBlockInProject.GetLinkedObjects(CoreObject.Children))
            {
                foreach (ICoreObject item in collection)
                {
                    childrenList.Add(item);
                }
            }

            return childrenList;
        }

        /// <summary>
        /// Matches attribute sets by full name. A set present on only one side is reported as not
        /// found, and its properties are not compared. Sets present on both sides go to the
        /// overload below. A null on either side returns true.
        /// </summary>
        private bool CompareAttributeSetsCoreObject(StringBuilder error, ICoreObject libraryCodeBlockInProject, ICoreObject libraryCodeBlockInProjectLib)
        {
            var rc = true;

            if (libraryCodeBlockInProject != null && libraryCodeBlockInProjectLib != null)
            {
                var dictLibraryCodeBlockInProject = GetDictionary(libraryCodeBlockInProject);

                var dictLibraryCodeBlockInProjectLib = GetDictionary(libraryCodeBlockInProjectLib);

                // The union of both key sets, so a set missing on either side is still visited
                // once.
                var attributesSetsNames = dictLibraryCodeBlockInProject.Keys.Concat(dictLibraryCodeBlockInProjectLib.Keys).Select(a => a).Distinct().ToList();
                foreach (var attributeSetName in attributesSetsNames)
                {
                    Tuple<IAttributeSetInfo, IGenericAttributeSet> project;
                    if (!dictLibraryCodeBlockInProject.TryGetValue(attributeSetName, out project))
                    {
                        error.Append("  Attributeset not found '" + attributeSetName + "' in " + PrintProject() + ".");
                        error.Append(Environment.NewLine);
                        error.Append("    " + PrintProject() + ": " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);
                        error.Append("    " + PrintProjectLib() + ": " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);

                        rc = false;
                        continue;
                    }

                    Tuple<IAttributeSetInfo, IGenericAttributeSet> projectLib;
                    if (!dictLibraryCodeBlockInProjectLib.TryGetValue(attributeSetName, out projectLib))
                    {
                        error.Append("  Attributeset not found '" + attributeSetName + "' in " + PrintProjectLib() + ".");
                        error.Append(Environment.NewLine);
                        error.Append("    " + PrintProject() + ": " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);
                        error.Append("    " + PrintProjectLib() + ": " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);

                        rc = false;
                        continue;
                    }

                    rc &= CompareAttributeSetsCoreObject(error, libraryCodeBlockInProject, libraryCodeBlockInProjectLib, attributeSetName, project, projectLib);
                }
            }

            return rc;
        }

        /// <summary>
        /// Maps each attribute set declared by the object's type to its info and a typed read-only
        /// view. Sets for which GetAttributeSet does not yield an IGenericAttributeSet are left
        /// out, so they are later reported as not found if the other side has them. Dictionary.Add
        /// throws if two infos share a full name.
        /// </summary>
        private static IDictionary<string, Tuple<IAttributeSetInfo, IGenericAttributeSet>> GetDictionary(ICoreObject libraryCodeBlock)
        {
            var attributeSetInfos = libraryCodeBlock.GetObjectType().AttributeSets.Cast<IAttributeSetInfo>().ToList();

            var dictionary = new Dictionary<string, Tuple<IAttributeSetInfo, IGenericAttributeSet>>();
            foreach (var current in attributeSetInfos)
            {
                var genericAttributeSet = libraryCodeBlock.GetAttributeSet(current, GenericInterfaceMode.Typed, GenericAccessMode.Read) as IGenericAttributeSet;
                if (genericAttributeSet != null)
                {
                    dictionary.Add(current.FullName, new Tuple<IAttributeSetInfo, IGenericAttributeSet>(current, genericAttributeSet));
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Compares one attribute set property by property. Names and Values are read into separate
        /// lists, and a value is taken at the index of its name, so the comparison relies on both
        /// sequences having the same order.
        /// </summary>
        private bool CompareAttributeSetsCoreObject(StringBuilder error, ICoreObject libraryCodeBlockInProject, ICoreObject libraryCodeBlockInProjectLib, string attributeSetName, Tuple<IAttributeSetInfo, IGenericAttributeSet> project, Tuple<IAttributeSetInfo, IGenericAttributeSet> projectLib)
        {
            var rc = true;

            var projectPropertyNames = project.Item2.Names.Cast<string>().ToList();
            var projectPropertyValues = project.Item2.Values.Cast<object>().ToList();

            var projectLibPropertyNames = projectLib.Item2.Names.Cast<string>().ToList();
            var projectLibPropertyValues = projectLib.Item2.Values.Cast<object>().ToList();

            // Union of the property names from both sides. Each name is first offered to
            // IgnorePropertyOfAttributeSet, and a skipped name is never looked up.
            var propertyNames = projectPropertyNames.Concat(projectLibPropertyNames).Select(a => a).Distinct().ToList();
            for (int i = 0; i < propertyNames.Count; i++)
            {
                var currentPropertyName = propertyNames[i];
                if (IgnorePropertyOfAttributeSet(attributeSetName, currentPropertyName))
                {
                    continue;
                }

                // IndexOf returns the first occurrence and -1 when the name is absent, which
                // selects the missing-property messages below.
                int indexInProject = projectPropertyNames.IndexOf(currentPropertyName);
                int indexInProjectLib = projectLibPropertyNames.IndexOf(currentPropertyName);

                if (indexInProject < 0)
                {
                    error.Append("  Property does not exist in " + PrintProject() + ":");
                    error.Append(Environment.NewLine);
                    error.Append("    AttributeSet: " + attributeSetName);
                    error.Append(Environment.NewLine);
                    error.Append("    Property Name: " + currentPropertyName);
                    error.Append(Environment.NewLine);
                    error.Append("    " + PrintProject() + "    : " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                    error.Append(Environment.NewLine);
                    error.Append("    " + PrintProjectLib() + " : " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                    error.Append(Environment.NewLine);

                    rc = false;
                    continue;
                }

                if (indexInProjectLib < 0)
                {
                    error.Append("  Property does not exist in " + PrintProjectLib() + ":");
                    error.Append(Environment.NewLine);
                    error.Append("    AttributeSet: " + attributeSetName);
                    error.Append(Environment.NewLine);
                    error.Append("    Property Name: " + currentPropertyName);
                    error.Append(Environment.NewLine);
                    error.Append("    " + PrintProject() + "    : " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                    error.Append(Environment.NewLine);
                    error.Append("    " + PrintProjectLib() + " : " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                    error.Append(Environment.NewLine);

                    rc = false;
                    continue;
                }

                object propertyValueProject = projectPropertyValues[indexInProject];
                object propertyValueProjectLib = projectLibPropertyValues[indexInProjectLib];

                // When both values are object references, they are not compared at all.
                if (propertyValueProject is ICoreObject && propertyValueProjectLib is ICoreObject)
                {
                    continue;
                }

                // A null on one side and an empty string on the other count as equal, in either
                // order.
                if (propertyValueProject == null && propertyValueProjectLib is string && (string)propertyValueProjectLib == string.Empty)
                {
                    continue;
                }

                if (propertyValueProjectLib == null && propertyValueProject is string && (string)propertyValueProject == string.Empty)
                {
                    continue;
                }

                // Strings are compared ordinally and case-sensitively, so "Abc" and "abc" are
                // reported as different.
                if (propertyValueProject is string && propertyValueProjectLib is string)
                {
                    if (!string.Equals((string)propertyValueProject, (string)propertyValueProjectLib, StringComparison.Ordinal))
                    {
                        error.Append("  Value does not match:");
                        error.Append(Environment.NewLine);
                        error.Append("    AttributeSet : " + attributeSetName);
                        error.Append(Environment.NewLine);
                        error.Append("    Property Name : " + currentPropertyName);
                        error.Append(Environment.NewLine);
                        error.Append("    Property Value Project     : " + (string)propertyValueProject);
                        error.Append(Environment.NewLine);
                        error.Append("    Property Value Project Lib : " + (string)propertyValueProjectLib);
                        error.Append(Environment.NewLine);

                        error.Append("    " + PrintProject() + "    : " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);
                        error.Append("    " + PrintProjectLib() + " : " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);

                        rc = false;
                    }
                }
                else if (propertyValueProject is IComparable && propertyValueProjectLib is IComparable)
                {
                    // Any other IComparable pair is compared with Equals. This checks the type as
                    // well, so an int 5 and a long 5 are reported as different.
                    if (!((IComparable)propertyValueProject).Equals(propertyValueProjectLib))
                    {
                        error.Append("  Value does not match:");
                        error.Append(Environment.NewLine);
                        error.Append("    AttributeSet: " + attributeSetName);
                        error.Append(Environment.NewLine);
                        error.Append("    Property Name: " + currentPropertyName);
                        error.Append(Environment.NewLine);
                        error.Append(string.Format("    Property Value Project     : {0}", propertyValueProject));
                        error.Append(Environment.NewLine);
                        error.Append(string.Format("    Property Value Project Lib : {0}", propertyValueProjectLib));
                        error.Append(Environment.NewLine);

                        error.Append("    " + PrintProject() + "    : " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);
                        error.Append("    " + PrintProjectLib() + " : " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);

                        rc = false;
                    }
                }
                else if (propertyValueProject is CoreEnum && propertyValueProjectLib is CoreEnum)
                {
                    // CoreEnum values are compared by the string returned from GetValue,
                    // ordinally.
                    if (!string.Equals(((CoreEnum)propertyValueProject).GetValue(), ((CoreEnum)propertyValueProjectLib).GetValue(), StringComparison.Ordinal))
                    {
                        error.Append("  Value does not match:");
                        error.Append(Environment.NewLine);
                        error.Append("    AttributeSet: " + attributeSetName);
                        error.Append(Environment.NewLine);
                        error.Append("    Property Name: " + currentPropertyName);
                        error.Append(Environment.NewLine);
                        error.Append("    Property Value Project     : " + ((CoreEnum)propertyValueProject).GetValue());
                        error.Append(Environment.NewLine);
                        error.Append("    Property Value Project Lib : " + ((CoreEnum)propertyValueProjectLib).GetValue());
                        error.Append(Environment.NewLine);

                        error.Append("    " + PrintProject() + "    : " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);
                        error.Append("    " + PrintProjectLib() + " : " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                        error.Append(Environment.NewLine);

                        rc = false;
                    }
                }
                else if (propertyValueProject != propertyValueProjectLib)
                {
                    // All remaining pairs are compared with the object != operator, which compares
                    // references. Two nulls pass, while a null against a non-empty string or any
                    // other value is reported.
                    error.Append("  Value does not match:");
                    error.Append(Environment.NewLine);
                    error.Append("    AttributeSet: " + attributeSetName);
                    error.Append(Environment.NewLine);
                    error.Append("    Property Name: " + currentPropertyName);
                    error.Append(Environment.NewLine);
                    error.Append(string.Format("    Property Value Project     : {0}", propertyValueProject));
                    error.Append(Environment.NewLine);
                    error.Append(string.Format("    Property Value Project Lib : {0}", propertyValueProjectLib));
                    error.Append(Environment.NewLine);

                    error.Append("    " + PrintProject() + "    : " + libraryCodeBlockInProject.Id + " (" + libraryCodeBlockInProject.GetObjectType().FullName + ")");
                    error.Append(Environment.NewLine);
                    error.Append("    " + PrintProjectLib() + " : " + libraryCodeBlockInProjectLib.Id + " (" + libraryCodeBlockInProjectLib.GetObjectType().FullName + ")");
                    error.Append(Environment.NewLine);

                    rc = false;
                }
            }

            return rc;
        }
    }
}
