/*
 * Validates an assignment to a MultiFb-typed target. After the base check, a right operand that is
 * an identifier expression whose first child is an SSI_STATEMENT_SC node is accepted at once, with
 * no FBTRefSemantics call and no report. Every other operand is decided by FBTRefSemantics, and a
 * false result is reported.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using SCLTypeSystem = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// Multi_FB
    /// </summary>
    internal class MultiFB : ParameterTypes
    {

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns> Boolean value</returns>
        public override bool IsValid()
        {
            bool returnValue = false;

            if (!base.IsValid())
            {
                ReportError();
                return returnValue;
            }

            ISCLExpression rightOperand = RightExpression;
            // Because && short-circuits, the cast to ISCLNode and the FirstChild read happen only
            // after the SI test succeeds. The first child is expected to be an ISCLBaseNode here.
            if (rightOperand.SI == SCL_SYNTAXINFOTYPE.SSI_EXPR_IDENT && (((ISCLNode)rightOperand).FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.SSI_STATEMENT_SC)
            {
                return true;
                
            }
            returnValue = FBTRefSemantics();

            if (!returnValue)
            {
                ReportError();
            }
            return returnValue;
        }
      
    }
}
