using System.Diagnostics.CodeAnalysis;


using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Semantics for the memory swap call only resolves the identifier; no parameter or return type
    /// checks are made here.
    /// </summary>
    internal class StandardMemSwapFunctionCall : StandardFunctionCall
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            ISCLIdent subNode = visitableNode as ISCLIdent;
            ISymbol symbol = null;
            //Ident will be checked in GetIdentInfo. Hence error handling for Ident check is not required here
            if (false == base.GetIdentInfoOfStdSubNode(semanticManager, subNode, ref symbol))
            {
                // The failure has already been reported while the identifier was resolved, so
                // nothing more is reported here.
                return false;
            }

            return true;
        }
    }
}
