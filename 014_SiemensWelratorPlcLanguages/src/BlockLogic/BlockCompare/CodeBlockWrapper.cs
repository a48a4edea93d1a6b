/*
 * Extends the block wrapper for code blocks by turning each compile unit into a NetworkInformation
 * whose comparison model comes from NetworkParser. The list is built lazily on the first read of
 * ComparableNetworks and then cached. Replacing the comparison options clears the list and
 * refreshes CheckComments, so the next read rebuilds it under the new options.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Compare;
using Siemens.Welrator.PlcLanguages.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Diagnostics;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class CodeBlockWrapper : BlockWrapper
    {
        public CodeBlockWrapper(IElementFactory elementFactory)
            : base(elementFactory)
        {
            // CodeBlock is an as-cast, so a block that is not an ICodeBlock, or a null block,
            // fails here rather than later.
            if (CodeBlock == null)
                throw new ArgumentException("CodeBlock");
        }


        public List<NetworkInformation> ComparableNetworks
        {
            get
            {
                // An empty list means the list has not been built yet, so a block with no compile
                // units re-runs generation on every read.
                if (m_Networks.Count == 0)
                    GenerateInternalModel();

                return m_Networks;
            }
        }


        internal ICodeBlock CodeBlock
        {
            get
            {
                return this.Block as ICodeBlock;
            }
        }


        protected override void OptionsChanged()
        {
            base.OptionsChanged();
            // Clearing first makes the next ComparableNetworks read parse again under the new
            // options.
            m_Networks.Clear();
            ParseOptions();
        }


        private void GenerateInternalModel()
        {
            if (m_Networks.Count == 0)
            {
                NetworkParser parser = new NetworkParser(Block.IdentManager as Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager);

                foreach (var network in CodeBlock.CompileUnits)
                {
                    NetworkInformation information = new NetworkInformation();
                    information.ProgrammingLanguage = network.ProgrammingLanguage;
                    // The compile unit itself serves as the parser's comment source and is swapped
                    // in before each network is parsed.
                    parser.CommentDictionary = network;

                    bool isEmpty;
                    // Passes the wrapper's ComparisonOptions, which are null if none were ever
                    // assigned.
                    information.ComparisonModel = parser.Parse(ElementFactory.GetElements(network), network.ProgrammingLanguage, ComparisonOptions, out isEmpty);
                    information.IsEmpty = isEmpty;

                    information.Comment = network.Comment;
                    information.Title = network.Title;

                    m_Networks.Add(information);
                }
            }
            else
            {
                foreach (NetworkInformation inf in m_Networks)
                    inf.Matched = false;
            }

        }


        private void ParseOptions()
        {
            if (ComparisonOptions != null)
                CheckComments = ComparisonOptions["CheckCommentsAndTitles"] != null;
            else
                CheckComments = false;
        }


        internal bool CheckComments { get; private set; }


        private readonly List<NetworkInformation> m_Networks = new List<NetworkInformation>();

    }
}
