/*
 * Checks an address-access operator node during semantic analysis. DoSemantics finds the node the
 * operator belongs to, which is its parent assignment or an earlier sibling, and passes it to
 * SetIdentRangeAndElementType. That method looks up the node's symbol and checks the symbol's
 * operand range and element type. Each rejected operand reports SF_NONADDR_FOR_AD against the
 * operator's parent, using the parent's DeepText, and returns false. A result of true means the
 * operand was accepted or there was nothing to check.
 */
using System;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs {
  internal sealed class AdMod : SclTreeNodeOperatorBase {

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.Logic.Constructs</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    internal AdMod() {
    }

    public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode) {
      if (semanticManager == null) {
        throw new ArgumentNullException("semanticManager");
      }
      if (visitableNode == null) {
        throw new ArgumentNullException("visitableNode");
      }
      ISCLNode currentNode = visitableNode as ISCLNode;

      ISCLNode targetNode = null;
      if (currentNode.Parent != null) {
        // An Assign parent means the operator is part of an assignment, so the assignment node is
        // the one checked.
        if (currentNode.Parent.ClassType == SCLNodeType.Assign) {
          targetNode = currentNode.Parent;
        } else {
          targetNode = currentNode.GetPrevSibOf(SCLNodeType.DatablockAssignment);
          if (targetNode == null) {
            // If there is no data block assignment sibling, an earlier BlockOperationLocation
            // sibling makes the method return false without reporting any error here.
            targetNode = currentNode.GetPrevSibOf(SCLNodeType.BlockOperationLocation);
            if ((targetNode != null) && (targetNode.ClassType == SCLNodeType.BlockOperationLocation)) {
              return false;
            }
          }
        }
      }

      // We are looking for statements like MyOper[MyIndex].AtBitPos(index) := value; or
      // variable := MyOper[MyIndex].AtBitPos(index); 
      if (targetNode == null) {
        // This is reached when the node has no parent or no matching node was found, so the node
        // is accepted unchecked.
        return true;
      }

      // This check is valid for variables in further statements like value := a[1].b[2].c.AtBit...
      // In this case targetNode currently is a SCLNodeType.FullSymbol.
      return SetIdentRangeAndElementType(semanticManager, currentNode, targetNode);
    }
    
    private bool SetIdentRangeAndElementType(ISemanticManager semanticManager, ISCLNode adModNode, ISCLNode childNode) {
      // Found an md operation right of :=. We are looking for the symbol constructor.
      ISymbol symbol = null;
      // A failed symbol lookup returns false without reporting an error in this method.
      if (!TryGetSymbol(semanticManager, childNode as ISCLIdent, out symbol))
      {
        return false;
      }

      OperandRange range = symbol.TypeInfo.Range;
      ISplType elementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(symbol);

      // we have to allow P# registers, DBXX registers, etc. for classic
      if (SclTypes.BuildInDirectFunction.Equals(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol))) {
        // Direct-function symbols need range X2 or X3. On a classic CPU a Bool element type is
        // rejected even with a valid range: for example, X2 with Bool fails.
        if (((range != OperandRange.X2) && (range != OperandRange.X3)) || (elementType.TypeClass == TypeClass.Bool && UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))) {
          semanticManager.ErrorHandler.ReportSemanticError(MessageId.SF_NONADDR_FOR_AD, adModNode.Parent, new object[] { adModNode.Parent.DeepText });
          return false;
        }
      }
      else {
        // All other symbols must be array elements, either ArrayElement or LArrayElement, and the
        // same Bool rule applies on classic CPUs.
        if (((range != OperandRange.ArrayElement) && (range != OperandRange.LArrayElement)) || (elementType.TypeClass == TypeClass.Bool && UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu)))    {
          semanticManager.ErrorHandler.ReportSemanticError(MessageId.SF_NONADDR_FOR_AD, adModNode.Parent, new object[]{adModNode.Parent.DeepText});
          return false;
        }

        // Even a valid array element is rejected on a 1200 CPU when the target node's parent
        // matches the return-variable context.
        if (UtilityClass.GetInstance.CheckIfParentMatchesSyntaxInfo(childNode, SCL_SYNTAXINFOTYPE.CONTEXT_RETURN_VARIABLE) && UtilityClass.GetInstance.Is1200CPU(semanticManager.ParserOptions.CurrentCpu)) {
          semanticManager.ErrorHandler.ReportSemanticError(MessageId.SF_NONADDR_FOR_AD, adModNode.Parent, new object[]{adModNode.Parent.DeepText});
          return false;
        }
      }
      return true;
    }

  }
}
