/*
 * Operator for implicit conversion function calls whose semantic check accepts every node without
 * inspecting it.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using ISplType = Siemens.Welrator.Lang.API.TypeSystem.ISplType;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class StandardImplicitConversionFunctionCall : StandardFunctionCall
    {
        #region "ISclTreeNodeOperator Members"

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Returns true for any input, so no error is reported and semanticManager is not used,
            // not even for a null test.
            return true;
        }
		public StandardImplicitConversionFunctionCall()
			: base() { }
        #endregion "ISclTreeNodeOperator Members"
    }
}
