// Stand-in: the outside SCL compiler's driver: it sets up 016 for one source and hands it the parsed tree.
using System.Collections.Generic;
using Siemens.Welrator.Lang.SclPLLParser.Logic;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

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
            // The compiler knows the block interfaces before it reads the code: the first block
            // of the source is the block being compiled.
            SclParser.ReadInterfaces(source, c.Context);
            c.Context.Block = c.Context.FirstBlock;
            c.Options = new ParserOption(c.Context);
            var identCacheChecker = new IdentCacheChecker(c.Context, c.Errors, c.Options);
            c.SemanticManager = new SemanticManager(c.Errors, identCacheChecker, c.Options);
            c.Root = new SclParser(source, c.Context, c.SemanticManager, c.Errors).Parse();
            return c;
        }

        /// <summary>The semantic check of the whole tree.</summary>
        public void CheckSemantics()
        {
            ((IVisitable)Root).DoVisit(new SemanticsVisitor(SemanticManager));
        }
    }
}
