// Stand-in: the outside SCL compiler's driver: it sets up 016 for one source and hands it the parsed tree.
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.SclPLLParser.Logic;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.PlcLanguages.SclPLL.Parser
{
    /// <summary>One compile of one SCL source: options, context, 016's semantic manager, the tree.</summary>
    public sealed class SclCompilation
    {
        public SclCompileContext Context;
        public SclErrorSink Errors;
        public ParserOption Options;
        public SemanticManager SemanticManager;
        public ISCLNode Root;

        /// <summary>Reads the source into a tree; the parser actions run through 016's TreeManager.</summary>
        public static SclCompilation Parse(string source, Dictionary<string, object> contextInfo)
        {
            var c = new SclCompilation();
            c.Context = new SclCompileContext(contextInfo);
            c.Errors = new SclErrorSink();
            // The compiler knows the block interfaces before it reads the code.
            SclParser.ReadInterfaces(source, c.Context);
            c.SemanticManager = c.ForBlock(c.Context.FirstBlock);
            c.Root = new SclParser(source, c.Context, c.SemanticManager, c.Errors).Parse();
            return c;
        }

        /// <summary>
        /// The compile of one block: its options and semantic manager see it as the block being compiled.
        /// The compile call is a block's: a source without a block is read with the context's options less the compile call.
        /// </summary>
        SemanticManager ForBlock(Symbol block)
        {
            Context.Block = block;
            var info = (Dictionary<string, object>)Context.ContextInfo;
            Options = new ParserOption(block != null ? Context : new SclCompileContext(info.Where(o => o.Key != "IsCompileCall").ToDictionary(o => o.Key, o => o.Value)));
            return new SemanticManager(Errors, new IdentCacheChecker(Context, Errors, Options), Options);
        }

        /// <summary>The semantic check of each block of the tree, with the compile of that block.</summary>
        public void CheckSemantics()
        {
            for (ISCLNode block = Root.FirstChild; block != null; block = block.NextSib)
            {
                if (block.ClassType != SCLNodeType.B_Block) continue;
                SemanticManager = ForBlock(Context.Globals[block.FirstChild.GetNextSibOf(SCLNodeType.SCLIdent).TEBase.Trim('"')]);
                ((IVisitable)block).DoVisit(new SemanticsVisitor(SemanticManager));
            }
        }
    }
}
