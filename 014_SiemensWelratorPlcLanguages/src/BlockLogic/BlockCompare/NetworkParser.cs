/*
 * Converts the elements of one network into a flat list of comparison objects, choosing a factory
 * by programming language. Graphic languages go through FLGComparisonFactory, statement lists
 * through STXComparisonFactory and SCL through SCLComparisonFactory. Parse also reports whether
 * the network counts as empty, and the rule for that differs per language. The statement-list path
 * uses both the ident manager and the comment dictionary set on the instance, the graphic path
 * only the ident manager, and the SCL path neither, so CommentDictionary must be assigned before
 * Parse for statement lists.
 */
using System.Collections;
using System.Collections.Generic;

using Siemens.Automation.Basics;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.PlcLanguages.Blocks;
using Siemens.Welrator.PlcLanguages.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._SCLComparison;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.SCL;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class NetworkParser
    {
        /// <summary>
        /// CodeBlockWrapper obtains this value through an as-cast, so it is null when the block's
        /// ident manager is not an IIdentManager.
        /// </summary>
        public NetworkParser(IIdentManager cache)
        {
            IdentManager = cache;
        }


        internal IIdentManager IdentManager { get; set; }


        internal IElementCommentDictionary CommentDictionary { get; set; }


        /// <summary>
        /// Returns null for a language not listed below, with isEmptyNetwork left false.
        /// </summary>
        public List<IBaseComparison> Parse(IEnumerable objects, ProgrammingLanguage programmingLanguage, NameObjectCollection comparisonOptions, out bool isEmptyNetwork)
        {
            isEmptyNetwork = false;
            List<IBaseComparison> comparisonList;
            switch (programmingLanguage)
            {
                case ProgrammingLanguage.Descriptive:
                case ProgrammingLanguage.FC_Descriptive:
                case ProgrammingLanguage.Descriptive_Safety:
                    comparisonList = this.CreateFLGComparisonList(objects, comparisonOptions);
                    // For these languages a list holding exactly one element counts as empty.
                    isEmptyNetwork = (comparisonList.Count == 1);
                    break;
                case ProgrammingLanguage.LAD:
                case ProgrammingLanguage.FC_LAD:
                case ProgrammingLanguage.LAD_Safety:
                    comparisonList = this.CreateFLGComparisonList(objects, comparisonOptions);
                    // Here only a list with no elements counts as empty.
                    isEmptyNetwork = (comparisonList.Count == 0);
                    break;
                case ProgrammingLanguage.STL:
                case ProgrammingLanguage.FC_STL:
                    comparisonList = this.CreateSTXComparisonList(objects, comparisonOptions, out isEmptyNetwork);
                    break;
                case ProgrammingLanguage.SCL:
                    // SCL never marks a network empty, so isEmptyNetwork stays false.
                    comparisonList = CreateSCLComparisonList(objects, comparisonOptions);
                    break;
                default:
                    comparisonList = null;
                    break;
            }

            return comparisonList;
        }


        /// <summary>
        /// Creates a comparismodel for a given enumeration of stl elements, that can be compared with
        /// another comparison model
        /// </summary>
        /// <param name="elemIter">enumeration of stl elements</param>
        /// <returns>comparison model</returns>
        private List<IBaseComparison> CreateSTXComparisonList(IEnumerable elemIter, NameObjectCollection options, out bool isEmpty)
        {
            STXComparisonFactory factory = new STXComparisonFactory(options, IdentManager, CommentDictionary, GetCurrentMnemonic());
            // Starts as empty and becomes false as soon as the factory accepts any line, so a null
            // enumeration yields an empty network.
            isEmpty = true;

            if (elemIter != null)
            {
                int index = 0;
                foreach (ISTXLine stlInstruction in elemIter)
                {
                    if (factory.Create(stlInstruction, index++))
                        isEmpty = false;
                }
            }

            // The lines accumulate inside the factory, so the result is the factory's list rather
            // than one built here.
            return factory.ComparisonLines;
        }


        private Automation.DomainModel.Mnemonic GetCurrentMnemonic()
        {
            // Resolves the parser utilities service through the ident manager's working context,
            // so IdentManager must not be null when a statement list is parsed.
            var utils = ((IWorkingContextServiceFacade)WorkingContextExtensionFacade.Instance).GetCommonService<IParserUtilities>(IdentManager.WorkingContext);
            return utils.CurrentMnemonic;
        }


        /// <summary>
        /// Creates a comparismodel for a given enumeration of fld elements, that can be compared with
        /// another comparison model
        /// </summary>
        /// <param name="elemIter">enumeration of fld elements</param>
        /// <returns>comparison model</returns>
        private List<IBaseComparison> CreateFLGComparisonList(IEnumerable elemIter, NameObjectCollection options)
        {
            List<IBaseComparison> comparisonList =
                new List<IBaseComparison>();

            if (elemIter != null)
            {
                // foreach casts each item to IFLGObject, so an element of another type throws
                // InvalidCastException.
                foreach (IFLGObject fldElem in elemIter)
                {
                    BaseComparison comparison = FLGComparisonFactory.Create(fldElem, options, IdentManager);

                    // Only non-child comparisons get their children built, yet every comparison,
                    // child or not, is added to the flat list.
                    if (!comparison.IsChild)
                        FLGComparisonFactory.CreateChildren(comparison, options, IdentManager);

                    comparisonList.Add(comparison);
                }
            }

            return comparisonList;
        }


        /// <summary>
        /// Creates a comparismodel for a given enumeration of scl elements, that can be compared with
        /// another comparison model
        /// </summary>
        /// <param name="elemIter">enumeration of scl elements</param>
        /// <returns>comparison model</returns>
        private static List<IBaseComparison> CreateSCLComparisonList(IEnumerable elemIter, NameObjectCollection options)
        {
            List<IBaseComparison> comparisonList =
                new List<IBaseComparison>();

            if (elemIter != null)
            {
                foreach (ISCLCompareElement sclElem in elemIter)
                {
                    // Each element becomes one line comparison, kept in input order.
                    SCLLineComparison comparison = SCLComparisonFactory.CreateLine(sclElem, options);
                    comparisonList.Add(comparison);
                }
            }

            return comparisonList;
        }
    }
}
