/*
 * Runs the semantic checks for a group of standard calls that work on variants: type queries,
 * variant get and put, variant initialisation, element counts and serialisation. DoSemantics
 * resolves the called function's symbol and stores the call node in SubNode. It then collects the
 * parameter nodes, orders them by formal parameter number and dispatches on the upper-cased
 * function name to one per-function check. Each check finds an argument as the next Expression
 * sibling after its parameter node's first child, validates it (mostly through
 * CheckValidStorageType and GetChildNode), reports problems through the semantic manager's
 * ErrorHandler and returns whether the call is acceptable. SubNode is shared state that must be
 * set before any check runs, because the checks report missing arguments against it and
 * CheckValidStorageType reads its name.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using System.Globalization;

using DataType = Siemens.Welrator.PlcLanguages.SclPLL.DataType;
using ISplCommonTypes = Siemens.Welrator.Lang.API.TypeSystem.ISplCommonTypes;
using ISplType = Siemens.Welrator.Lang.API.TypeSystem.ISplType;
using TypeClass = Siemens.Welrator.Lang.API.TypeSystem.TypeClass;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
  /// <summary>
  /// Specialized class for Standard functions : TYPE_OF,VARIANTGET, VARIANTPUT, INIT_VARIANT, COUNTOFELEMENTS, SERIALIZE, DESERIALIZE
  /// used for semantics handling of standard functions : TYPE_OF,VARIANTGET, VARIANTPUT, INIT_VARIANT, COUNTOFELEMENTS, SERIALIZE, DESERIALIZE
  /// </summary>
  internal sealed class VariantHandlingFunctionCall : StandardFunctionCall
  {

    #region Properties
    /// <summary>
    /// The call node currently being checked. DoSemantics sets it before dispatching, and it serves
    /// as the error location when an argument is missing. CheckValidStorageType reads its display
    /// name to recognise TYPE_OF calls. It is not cleared, so it keeps the last call handled by
    /// this instance.
    /// </summary>
    private ISCLIdent SubNode { get; set; }
    #endregion

    #region Overrided methods
    /// <summary>
    ///  Do Sematic checks 
    /// </summary>
    /// <param name="semanticManager"></param>
    /// <param name="visitableNode"></param>
    /// <returns></returns>
    public override Boolean DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
    {
      // Only semanticManager is null-checked. visitableNode is cast with as, so a node of another
      // kind reaches GetIdentInfoOfStdSubNode as null.
      if (semanticManager == null)
      {
        throw new ArgumentNullException("semanticManager");
      }

      Boolean resultValue = true;
      ISCLIdent sclIdent = visitableNode as ISCLIdent;
      ISymbol symIdentComponent = null;
      // GetIdentInfoOfStdSubNode fills symIdentComponent with the called function's symbol. On
      // failure the method returns at once and SubNode keeps its previous value.
      if (!GetIdentInfoOfStdSubNode(semanticManager, sclIdent, ref symIdentComponent))
      {
        return false;
      }

      // Must be assigned before the per-function checks below, because they report
      // missing-argument errors against SubNode.
      SubNode = sclIdent;
      List<ISCLNode> parametersListOfList = GetParametersList(sclIdent);
      // Orders the parameter nodes by their formal parameter number, so index 0, 1, 2... in the
      // array means that formal parameter whatever order the caller wrote them in. Every node must
      // carry a symbol with ParameterInfo to be sorted; otherwise the written order is kept.
      if (parametersListOfList.TrueForAll(p => p?.FirstChild?.Symbol?.ParameterInfo != null))
      {
        // Example: a call written with parameters whose ONr are 2 then 0 becomes [ONr 0, ONr 2].
        // The array index equals ONr only when no formal parameter is left out: if ONr 1 is
        // absent, ONr 2 ends up at index 1. List.Sort is not stable, so the relative order of
        // equal ONr values is not kept.
        parametersListOfList.Sort((a, b) => a.FirstChild.Symbol.ParameterInfo.ONr.CompareTo(b.FirstChild.Symbol.ParameterInfo.ONr));
      }
      // Entries may be null for an empty argument. A null entry also makes TrueForAll fail, so
      // such a list stays in written order.
      ISCLNode[] parametersList = parametersListOfList.ToArray();

      // The name is upper-cased with the invariant culture, so matching ignores case. Names not
      // listed here leave resultValue true. VARIANTPUT, COUNTOFELEMENTS and the DESERIALIZE names
      // are accepted without any argument checks.
      switch (symIdentComponent.BasicInfo.DisplayName.ToUpper(CultureInfo.InvariantCulture))
      {
        case "TYPE_OF":
        case "TYPEOF":
          // Both spellings share one check.
          resultValue = DoSemanticsOfTypeOf(semanticManager, parametersList);
          break;

        case "VARIANTGET":
          // does some basic checks on the available parameters
          resultValue = DoSemanticsOfVariantGet(semanticManager, parametersList);
          break;

        case "VARIANT_GET":
          // checks if destination and source are assignment compatible
          resultValue = DoSemanticsOfVariantGetAndPutInternal(true, semanticManager, parametersList);
          break;

        case "VARIANTPUT":
          resultValue = true;
          break;

        case "VARIANT_PUT":
          // checks if destination and source are assignment compatible
          resultValue = DoSemanticsOfVariantGetAndPutInternal(false, semanticManager, parametersList);
          break;

        case "INIT_VARIANT":
          resultValue = DoSemanticsOfInitVariant(semanticManager, parametersList);
          break;

        case "COUNTOFELEMENTS":
          resultValue = true;
          break;

        case "COUNT_OF_ELEMENTS":
          resultValue = DoSemanticsOfCountOfElementsInternal(semanticManager, parametersList);
          break;

        case "SERIALIZE":
        case "SERIALIZE_INTERNAL":
          resultValue = DoSemanticsOfSerialize(semanticManager, parametersList);
          break;

        case "DESERIALIZE":
        case "DESERIALIZE_INTERNAL":
          resultValue = true;
          break;

        default:
          break;
      }

      return resultValue;
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Checks VARIANT_GET (isVariantGet true) and VARIANT_PUT. Index 0 is the variant-like
    /// expression (pointsToExpr) and index 2 is the other operand (sourceExpression). For get, data
    /// flows from index 0 into index 2; for put, the direction is reversed, so the roles of the two
    /// computed types swap. Both types start as Undef. If either is still Undef at the end, the
    /// compatibility test is skipped and a syntax error may be reported instead.
    /// checkAssignmentCompatibityForElementType is cleared when a direct type equality has already
    /// decided the result. checkFixForSourceExpressionType is cleared when a put of a non-variable
    /// expression is accepted outright.
    /// </summary>
    private Boolean DoSemanticsOfVariantGetAndPutInternal(Boolean isVariantGet, ISemanticManager semanticManager, ISCLNode[] parametersList)
    {
      Boolean isValidAssignmentPossible = false;
      Boolean checkFixForSourceExpressionType = true;
      Boolean checkAssignmentCompatibityForElementType = true;

      ISplType sourceExpressionElementType;
      ISplType destinationExpressionClassType;

      // Undef works as a marker for "not resolved". If pointsToExpr's type is none of the three
      // accepted kinds below, both types stay Undef and the final else-if branch reports a syntax
      // error.
      sourceExpressionElementType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;
      destinationExpressionClassType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;

      ISymbol rtSymbol = null;
      ISymbol leftIdentInfo = null;
      ISCLExpression opExpression = null;
      ISCLExpression pointsToExpr = null;
      ISCLExpression sourceExpression = null;

      // In case of given Empty string as input parameter, the first element of parameterlist will be null only and its representing the empty string.
      if (parametersList[0] != null)
      {
        // The expression written for the first formal parameter (after the sort).
        pointsToExpr = TreeTraveller.GetInstance.GetNextSiblingOf(parametersList[0].FirstChild, SCLNodeType.Expression) as ISCLExpression;
      }
      else
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, SubNode);
        return false;
      }

      // In case of given Empty string as input parameter, the first element of parameterlist will be null only and its representing the empty string.
      if ((parametersList.Length > 2) && (parametersList[2] != null))
      {
        // Needs a third entry. With fewer than three parameters, or a null third entry, the call
        // is reported as a syntax error against SubNode.
        sourceExpression = TreeTraveller.GetInstance.GetNextSiblingOf(parametersList[2].FirstChild, SCLNodeType.Expression) as ISCLExpression;
      }
      else
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, SubNode);
        return false;
      }

      // Only a Type, a TypeAddress or an INT_8_PTR first argument leads to type resolution; any
      // other type leaves both types Undef.
      ISplType pointsToExprType = pointsToExpr.SplType;
      if (pointsToExprType.Equals(SclTypes.Type) ||
          pointsToExprType.Equals(SclTypes.TypeAddress) ||
          pointsToExprType.Equals(semanticManager.SclTypeSystem.GetSplTypeFromSclDataType(DataType.INT_8_PTR)))
      {
        ISCLNode storageTypeNode = null;
        // This storage check on the third argument gives the initial result. storageTypeNode is
        // the node that holds the argument's symbol, or null if none was found.
        isValidAssignmentPossible = CheckValidStorageType(sourceExpression, out storageTypeNode, semanticManager.LegacyIdentInfoTypeTranslator);

        if (isVariantGet)
        {
          // Get direction: the destination type is the third argument's own type, and the source
          // element type is the element type of the symbol behind pointsToExpr. Nothing is
          // resolved when no storage node was found, so the types stay Undef.
          if (storageTypeNode != null)
          {
            rtSymbol = storageTypeNode.Symbol;
            // Fills leftIdentInfo with the symbol behind pointsToExpr. It is used for the element
            // type here and again in the fallback comparison below.
            Assignment.GetRightIdentInfoIfAny(semanticManager, pointsToExpr, out leftIdentInfo);
            opExpression = pointsToExpr;
            destinationExpressionClassType = sourceExpression.SplType;
            sourceExpressionElementType = semanticManager.LegacyIdentInfoTypeTranslator.GetSplTypeFromSclDataType(
                              LegacyIdentInfoPropertyTranslations.TranslateElementType(leftIdentInfo));

            // With a Type or UINT8-class first argument, a pointer-typed destination is compared
            // by the element type of its own symbol. Example: a pointer whose element type is INT
            // against a variant element of INT gives equality, so the call is valid and the later
            // compatibility test is skipped. Otherwise an indexed, non-string symbol whose
            // expression is not POINTS_TO_TARGETTYPE turns the source element type into Array.
            if (pointsToExprType.Equals(SclTypes.Type) ||
                  pointsToExprType.TypeClass == TypeClass.T_UINT8)
            {
              if (destinationExpressionClassType.TypeClass == TypeClass.T_POINTER &&
                 sourceExpressionElementType.TypeClass != TypeClass.T_POINTER)
              {
                checkAssignmentCompatibityForElementType = false;
                destinationExpressionClassType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(storageTypeNode.Symbol);
                isValidAssignmentPossible = object.Equals(sourceExpressionElementType, destinationExpressionClassType);
              }
            }
            else if (SymbolHelper.IsIndexedSymbol(leftIdentInfo) && !(leftIdentInfo.TypeInfo.Type is ISplStringType) &&
                (pointsToExpr.SI != SCL_SYNTAXINFOTYPE.POINTS_TO_TARGETTYPE))
            {
              // we set the type to array (in case of array handling)
              sourceExpressionElementType = SclTypes.Array;
            }
          }
        }
        else
        {
          // Put direction: rtSymbol becomes the symbol behind the first argument, which is the
          // destination here.
          Assignment.GetRightIdentInfoIfAny(semanticManager, pointsToExpr, out rtSymbol);
          // A third argument that has no storage node and is not a plain identifier is accepted at
          // once. Both types stay Undef, and because checkFixForSourceExpressionType is cleared,
          // the final branch reports nothing and the method returns true.
          if (storageTypeNode == null && sourceExpression.SI != SCL_SYNTAXINFOTYPE.IDENTIFIER)
          {
            checkFixForSourceExpressionType = false;
            isValidAssignmentPossible = true;
          }
          else
          {
            // In the else branch, either SI is IDENTIFIER or storageTypeNode is non-null (the if
            // condition rules out both failing), so the symbol lookup below has a node to read.
            if (sourceExpression.SI == SCL_SYNTAXINFOTYPE.IDENTIFIER)
            {
              leftIdentInfo = sourceExpression.FirstChild.Symbol;
            }
            else
            {
              leftIdentInfo = storageTypeNode.Symbol;
            }

            opExpression = sourceExpression;
            // The destination is the element type of the first argument's symbol, and the source
            // is the third argument's type. This is the mirror of the get branch.
            destinationExpressionClassType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rtSymbol);
            sourceExpressionElementType = sourceExpression.SplType;

            // Mirror of the get case: a pointer-typed source against a non-pointer destination
            // element is compared by the pointer's element type, and equality alone decides the
            // result.
            if ((pointsToExprType.Equals(SclTypes.Type) || pointsToExprType.TypeClass == TypeClass.T_UINT8) &&
                  sourceExpressionElementType.TypeClass == TypeClass.T_POINTER &&
                  destinationExpressionClassType.TypeClass != TypeClass.T_POINTER)
            {
              checkAssignmentCompatibityForElementType = false;
              sourceExpressionElementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(storageTypeNode.Symbol);
              isValidAssignmentPossible = object.Equals(sourceExpressionElementType, destinationExpressionClassType);
            }

            // An indexed destination symbol that is not accessed as POINTS_TO_TARGETTYPE is
            // treated as an array on the destination side.
            if (SymbolHelper.IsIndexedSymbol(rtSymbol) && pointsToExpr.SI != SCL_SYNTAXINFOTYPE.POINTS_TO_TARGETTYPE)
            {
              // we set the type to array (in case of array handling)
              destinationExpressionClassType = SclTypes.Array;
            }
          }
        }
      }

      // The assignment rules are applied only when both sides resolved to a real type.
      if (!UtilityClass.GetInstance.IsUndefType(destinationExpressionClassType) &&
         !UtilityClass.GetInstance.IsUndefType(sourceExpressionElementType))
      {
        if (checkAssignmentCompatibityForElementType)
        {
          // This helper tests implicit conversion only for specified constants; for any other
          // operand it returns true.
          isValidAssignmentPossible = IsValidAssignmentForVariantGetAndPut(semanticManager, destinationExpressionClassType, sourceExpressionElementType,
                                                                                      opExpression, rtSymbol, leftIdentInfo);
          if (!isValidAssignmentPossible)
          {
            // Fallback when the conversion test fails. If either symbol is itself a Type or UINT8
            // value, that symbol's element type is compared with the other symbol's extended type.
            // Example: leftIdentInfo of Type with element DINT against rtSymbol extended as DINT
            // yields equal classes, so the call is valid.
            ISplType opExpSplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftIdentInfo);
            if (object.Equals(SclTypes.Type, opExpSplType) ||
               opExpSplType.TypeClass == TypeClass.T_UINT8)
            {
              sourceExpressionElementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftIdentInfo);
              destinationExpressionClassType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rtSymbol);
            }
            else
            {
              ISplType destExprSplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rtSymbol);
              if (object.Equals(SclTypes.Type, destExprSplType) ||
                       destExprSplType.TypeClass == TypeClass.T_UINT8)
              {
                sourceExpressionElementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rtSymbol);
                destinationExpressionClassType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftIdentInfo);
              }
            }

            // Only TypeClass is compared, so two types of the same class pass even if their
            // details differ.
            if (sourceExpressionElementType.TypeClass == destinationExpressionClassType.TypeClass)
            {
              isValidAssignmentPossible = true;
            }
          }
        }

        if (!isValidAssignmentPossible)
        {
          // The message carries both resolved types so the user sees what was compared.
          semanticManager.ErrorHandler.ReportSemanticError(MessageId.VarGet_PutNotPossible, opExpression, sourceExpressionElementType,
                                                              destinationExpressionClassType);
        }
      }
      else if (checkFixForSourceExpressionType)
      {
        // Reached when a type stayed Undef outside the accepted put shortcut, for example when the
        // first argument has an unsupported type or no storage node was found for get.
        isValidAssignmentPossible = false;
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, pointsToExpr.FirstChild.Parent);
      }

      return isValidAssignmentPossible;
    }

    /// <summary>
    /// VARIANTGET check: it needs at least two entries and only tests that the second one is a
    /// valid storage operand. No type comparison is made.
    /// </summary>
    private Boolean DoSemanticsOfVariantGet(ISemanticManager semanticManager, ISCLNode[] parametersList)
    {
      ISCLExpression sourceExpression = null;

      // In case of given Empty string as input parameter, the first element of parameterlist will be null only and its representing the empty string.
      if ((parametersList.Length > 1) && (parametersList[1] != null))
      {
        sourceExpression = TreeTraveller.GetInstance.GetNextSiblingOf(parametersList[1].FirstChild, SCLNodeType.Expression) as ISCLExpression;
      }
      else
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, SubNode);
        return false;
      }

      ISCLNode storageTypeNode = null;
      Boolean isValidAssignmentPossible = CheckValidStorageType(sourceExpression, out storageTypeNode, semanticManager.LegacyIdentInfoTypeTranslator);

      if (!isValidAssignmentPossible)
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, sourceExpression);
      }

      return isValidAssignmentPossible;
    }

    /// <summary>
    /// INIT_VARIANT check. The parameters are picked by their ONr rather than by array position, so
    /// the written order does not matter. Entries without parameter info are skipped. ONr 0 is the
    /// destination, 2 the element, 3 the count, compared against zero below, and 4 the destination
    /// type. Other numbers are ignored.
    /// </summary>
    private Boolean DoSemanticsOfInitVariant(ISemanticManager semanticManager, ISCLNode[] parametersList)
    {
      Boolean isValidParameter = true;
      ISCLExpression fxDestinationExpr = null;
      ISCLExpression fxDestinationTypeExpr = null;
      ISCLExpression fxStorageExpression = null;
      ISCLExpression fxElemExpression = null;
      String sizeText = null;

      foreach (ISCLNode unknownNode in parametersList)
      {
        int? parameterNumber = unknownNode?.FirstChild?.Symbol?.ParameterInfo?.ONr;
        if (parameterNumber == null)
        {
          continue;
        }

        switch (parameterNumber.Value)
        {
          case 0:
            fxDestinationExpr = TreeTraveller.GetInstance.GetNextSiblingOf(unknownNode.FirstChild, SCLNodeType.Expression) as ISCLExpression;
            break;
          case 2:
            fxElemExpression = TreeTraveller.GetInstance.GetNextSiblingOf(unknownNode.FirstChild, SCLNodeType.Expression) as ISCLExpression;
            break;
          case 3:
            fxStorageExpression = TreeTraveller.GetInstance.GetNextSiblingOf(unknownNode.FirstChild, SCLNodeType.Expression) as ISCLExpression;
            break;
          case 4:
            fxDestinationTypeExpr = TreeTraveller.GetInstance.GetNextSiblingOf(unknownNode.FirstChild, SCLNodeType.Expression) as ISCLExpression;
            break;
          default:
            break;
        }
      }

      // The destination, its type and the count are required. The element (ONr 2) may be missing
      // here.
      if (fxDestinationExpr == null || fxDestinationTypeExpr == null || fxStorageExpression == null)
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, SubNode);
        return isValidParameter = false;
      }

      // The destination must be a plain or dereferenced identifier. Any other expression is
      // reported against the first array entry.
      if (((fxDestinationExpr.FirstChild as ISCLBaseNode).SI != SCL_SYNTAXINFOTYPE.IDENT) &&
          ((fxDestinationExpr.FirstChild as ISCLBaseNode).SI != SCL_SYNTAXINFOTYPE.DEREF_IDENT))
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, parametersList[0]);
        return isValidParameter = false;
      }

      // The destination type must come from a symbol in the Constant section. The error is
      // reported against the fifth array entry.
      if (fxDestinationTypeExpr.FirstChild.Symbol.BasicInfo.Section != Section.Constant)
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, parametersList[4]);
        return isValidParameter = false;
      }

      // The count is inspected only when it is a constant literal. Otherwise sizeText stays null,
      // the element checks below are skipped and the call is accepted.
      if (fxStorageExpression.FirstChild.ClassType == SCLNodeType.ConstantExpressionLiteral)
      {
        sizeText = fxStorageExpression.FirstChild.Symbol.ConstantInfo?.ValueText;
      }

      if (null != sizeText)
      {
        int valueElements;
        Boolean isstorageElemPointsTo;

        // Parses with the current culture's integer rules. Text that does not parse, such as a
        // value beyond Int32 range, leaves parsedOk false, and the non-zero rule below then does
        // not apply.
        Boolean parsedOk = Int32.TryParse(sizeText, out valueElements);

        ISCLNode storageTypeNode = null;
        // The element argument must resolve to storage. This runs with fxElemExpression possibly
        // null, and a null element resolves to no node and fails.
        isValidParameter = CheckValidStorageType(fxElemExpression, out storageTypeNode, semanticManager.LegacyIdentInfoTypeTranslator);

        if (!isValidParameter)
        {
          semanticManager.ErrorHandler.ReportSemanticError(MessageId.INITVARIANT_WRONG_ELEMENT, parametersList[2]);
          return isValidParameter = false;
        }
        else
        {
          // True when the element resolves to a variable whose type is not pointer class; literals
          // give no node and so count as false.
          isstorageElemPointsTo = (storageTypeNode != null) && // no literals are allowed
                    !(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(storageTypeNode.Symbol).TypeClass == TypeClass.T_POINTER); // var_input/ref_to/in_outs are allowed
          // Example: a count of 10 with a plain variable as the element is rejected with
          // INITVARIANT_INITVALUE_POINTS. A count of 0, or a pointer-typed element, passes.
          if (parsedOk && isstorageElemPointsTo && valueElements != 0)
          {
            semanticManager.ErrorHandler.ReportSemanticError(MessageId.INITVARIANT_INITVALUE_POINTS,
                                                              parametersList[3]);
            return isValidParameter = false;
          }
        }
      }

      if (!isValidParameter)
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, fxElemExpression);
        return isValidParameter;
      }

      return isValidParameter;
    }

    /// <summary>
    /// COUNT_OF_ELEMENTS check. The first argument must be a plain or dereferenced identifier.
    /// Unlike the missing-argument case, a wrong form reports an error and still returns normally
    /// with false.
    /// </summary>
    private Boolean DoSemanticsOfCountOfElementsInternal(ISemanticManager semanticManager, ISCLNode[] parametersList)
    {
      Boolean isValidParameter = true;
      ISCLExpression sourceExpression = null;

      // In case of given Empty string as input parameter, the first element of parameterlist will be null only and its representing the empty string.
      if (parametersList[0] != null)
      {
        sourceExpression = TreeTraveller.GetInstance.GetNextSiblingOf(parametersList[0].FirstChild, SCLNodeType.Expression) as ISCLExpression;
      }
      else
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, SubNode);
        return isValidParameter = false;
      }

      if (((sourceExpression.FirstChild as ISCLBaseNode).SI != SCL_SYNTAXINFOTYPE.IDENT) &&
             ((sourceExpression.FirstChild as ISCLBaseNode).SI != SCL_SYNTAXINFOTYPE.DEREF_IDENT))
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, parametersList[0]);
        isValidParameter = false;
      }

      return isValidParameter;
    }

    /// <summary>
    /// TYPE_OF check: the argument may not be dereferenced, and it must resolve to storage.
    /// Literals are allowed because CheckValidStorageType recognises TYPE_OF through SubNode.
    /// </summary>
    private Boolean DoSemanticsOfTypeOf(ISemanticManager semanticManager, ISCLNode[] parametersList)
    {
      ISCLNode storageTypeNode = null;
      ISCLExpression sourceExpression = null;

      // In case of given Empty string as input parameter, the first element of parameterlist will be null only and its representing the empty string.
      if (parametersList[0] != null)
      {
        sourceExpression = TreeTraveller.GetInstance.GetNextSiblingOf(parametersList[0].FirstChild, SCLNodeType.Expression) as ISCLExpression;
        // Checks the argument for a dereference node, passing the parameter node's next sibling
        // along; a hit is reported with the function name and ends the check.
        if ((sourceExpression != null) && UtilityClass.GetInstance.CheckIfDerefNodeIsPresent(sourceExpression, parametersList[0].NextSib))
        {
          semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERR_DEREF_IDENT, sourceExpression, "TypeOf()");
          return false;
        }
      }
      else
      {
        // Execution continues after this error. CheckValidStorageType then receives null, finds no
        // node and returns false, so a second syntax error is reported.
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, SubNode);
      }

      Boolean isValidSourceExpression = CheckValidStorageType(sourceExpression, out storageTypeNode, semanticManager.LegacyIdentInfoTypeTranslator);

      if (!isValidSourceExpression)
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, sourceExpression);
      }

      return isValidSourceExpression;
    }

    /// <summary>
    /// SERIALIZE check: the first argument must be present and must resolve to storage.
    /// </summary>
    private Boolean DoSemanticsOfSerialize(ISemanticManager semanticManager, ISCLNode[] parametersList)
    {
      ISCLNode storageTypeNode = null;
      ISCLExpression sourceExpression = null;

      // In case of given Empty string as input parameter, the first element of parameterlist will be null only and its representing the empty string.
      if (parametersList[0] != null)
      {
        sourceExpression = TreeTraveller.GetInstance.GetNextSiblingOf(parametersList[0].FirstChild, SCLNodeType.Expression) as ISCLExpression;
      }
      else
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, SubNode);
        return false;
      }

      Boolean isValidSourceExpression = CheckValidStorageType(sourceExpression, out storageTypeNode, semanticManager.LegacyIdentInfoTypeTranslator);

      if (!isValidSourceExpression)
      {
        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SYNTAX_ERROR, sourceExpression);
      }

      return isValidSourceExpression;
    }

    /// <summary>
    /// Decides whether an expression names real storage, and returns the node holding its symbol
    /// through varNode. An identifier whose element type is string class is accepted before the
    /// constant rule is applied. Otherwise the expression is rejected when no symbol node is found,
    /// or, outside TYPE_OF, when the node's syntax kind name starts with "Const" other than
    /// "ConstNil".
    /// </summary>
    private Boolean CheckValidStorageType(ISCLExpression exprNode, out ISCLNode varNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
    {
      Boolean isvalidStorageType = true;
      ISymbol identInfo = null;
      String exprSITypeString = null;
      SCL_SYNTAXINFOTYPE exprSI = SCL_SYNTAXINFOTYPE.UNKNOWN;

      varNode = GetChildNode(exprNode, legacyIdentInfoTypeTranslator);

      if (varNode != null)
      {
        identInfo = varNode.Symbol;
        exprSI = (varNode as ISCLBaseNode).SI;
        // The enum member's name is compared as text below, so renaming SCL_SYNTAXINFOTYPE members
        // changes which nodes count as constants.
        exprSITypeString = exprSI.ToString();
      }

      // Checks for indexed symbols and string type member accesses
      // e.g INIT_VARIANT(#STest.s1, TYPEOF(##Character), SizeOf(##character) * 10, iX);
      if (identInfo != null
          && exprNode.SI == SCL_SYNTAXINFOTYPE.IDENTIFIER
          && legacyIdentInfoTypeTranslator.TranslateElementType(varNode.Symbol).TypeClass == TypeClass.T_STRING)
      {
        return isvalidStorageType;
      }

      // Case-insensitive match on the call name stored in SubNode; SubNode must already be set by
      // DoSemantics.
      Boolean isIdentTypeOfTypeOfNode = SubNode != null &&
                                        SubNode.Symbol != null &&
                                        (SubNode.Symbol.BasicInfo.DisplayName.Equals("typeOf", StringComparison.InvariantCultureIgnoreCase)
                                            || SubNode.Symbol.BasicInfo.DisplayName.Equals("type_of", StringComparison.InvariantCultureIgnoreCase));

      // as we do not allow indexes or array components in arrays
      // if in future versions we change this restriction (from compiler) this check should be reviewed
      if (identInfo == null ||
          (!isIdentTypeOfTypeOfNode &&
              exprSITypeString != null && exprSITypeString.StartsWith("Const", StringComparison.InvariantCultureIgnoreCase) &&
              !exprSITypeString.Equals("ConstNil", StringComparison.InvariantCultureIgnoreCase)))
      {
        isvalidStorageType = false;
      }

      return isvalidStorageType;
    }

    /// <summary>
    /// Maps an argument expression to the node carrying its symbol, descending through wrappers. It
    /// returns null for non-expressions, for indexed operands whose first child is a direct or
    /// symbolic variable reference, and for any syntax kind not handled here.
    /// </summary>
    private ISCLNode GetChildNode(ISCLNode rootNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
    {
      ISCLExpression sclExpression = null;
      ISCLNode verifyNode = null;

      sclExpression = rootNode as ISCLExpression;
      if (sclExpression == null)
      {
        return null;
      }

      if (sclExpression.SI == SCL_SYNTAXINFOTYPE.OPERAND_INDEXED)
      {
        if ((sclExpression.FirstChild.ClassType == SCLNodeType.DIRECT_VARIABLE_REFERENCE) ||
            (sclExpression.FirstChild.ClassType == SCLNodeType.SYMBOLIC_VARIABLE_REFERENCE)) //checking for varible ref nodes under indexed operand
        {
          verifyNode = null;
        }
        else
        {
          verifyNode = sclExpression.FirstChild;
        }
      }
      else if (sclExpression.SI == SCL_SYNTAXINFOTYPE.OPERAND_BRACKETED)
      {
        // A bracketed operand's symbol sits one level deeper, under the bracket node.
        verifyNode = sclExpression.FirstChild.FirstChild;
      }
      else if (sclExpression.SI == SCL_SYNTAXINFOTYPE.IDENTIFIER)
      {
        verifyNode = sclExpression.FirstChild;
      }
      else if (TreeTraveller.GetInstance.IsNamedUdtType(sclExpression, legacyIdentInfoTypeTranslator))
      {
        verifyNode = sclExpression.FirstChild;
      }
      else if (IsNullNode(sclExpression, legacyIdentInfoTypeTranslator))
      {
        verifyNode = sclExpression.FirstChild;
      }
      else if (sclExpression.SI == SCL_SYNTAXINFOTYPE.DEREF_POINTERTARGET ||
              sclExpression.SI == SCL_SYNTAXINFOTYPE.ADDR_OF ||
              sclExpression.SI == SCL_SYNTAXINFOTYPE.COUNT_OF_ELEMENTS ||
              sclExpression.SI == SCL_SYNTAXINFOTYPE.TYPE_OF)
      {
        if (sclExpression.FirstChild != null)
        {
          // For address-of, dereference, count and type-of wrappers, the inner argument is the
          // first Expression sibling after the first child, resolved recursively.
          verifyNode = GetChildNode(sclExpression.FirstChild.GetNextSibOf(SCLNodeType.Expression), legacyIdentInfoTypeTranslator);
        }
      }
      else if (sclExpression.SI == SCL_SYNTAXINFOTYPE.POINTS_TO_TARGETTYPE)
      {
        // A POINTS_TO_TARGETTYPE expression is unwrapped through its first child.
        verifyNode = GetChildNode(sclExpression.FirstChild, legacyIdentInfoTypeTranslator);
      }
      else if (sclExpression.SI == SCL_SYNTAXINFOTYPE.DEREF_FB_INSTANCE ||
              sclExpression.SI == SCL_SYNTAXINFOTYPE.DEREF_FB_INSTANCE_DB ||
              sclExpression.SI == SCL_SYNTAXINFOTYPE.DEREF_IDENT_WITH_DEREF_IN_VAR_ACCESS)
      {
        // For dereferenced instances, the symbol node is the identifier that follows the
        // deref-name node among the first child's siblings.
        ISCLNode derefName = TreeTraveller.GetInstance.GetNextSiblingOf(sclExpression.FirstChild, SCLNodeType.T_SCL_DEREF_NAME);
        verifyNode = TreeTraveller.GetInstance.GetNextSiblingOf(derefName, SCLNodeType.T_SCL_IDENT);
      }

      return verifyNode;
    }

    /// <summary>
    /// Checks only specified constants, by asking the type system whether the constant converts
    /// implicitly under the current conversion mode; for any other expression it returns true. The
    /// caller passes rtSymbol as leftSymbol and leftIdentInfo as rightSymbol.
    /// </summary>
    private Boolean IsValidAssignmentForVariantGetAndPut(ISemanticManager semanticManager, ISplType leftType, ISplType rightType, ISCLExpression rightExpression,
                                                         ISymbol leftSymbol, ISymbol rightSymbol)
    {
      Boolean isValidAssignment = true;
      if (rightExpression.IsSpecifiedConst)
      {
        isValidAssignment = semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossible(
                              leftType, semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftSymbol),
                              rightType, UtilityClass.GetInstance.GetSourceElementType(rightExpression, semanticManager.LegacyIdentInfoTypeTranslator),
                              semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightSymbol),
                              semanticManager.ParserOptions.CurrentTypeConversionMode);
      }

      return isValidAssignment;
    }

    /// <summary>
    /// Recognises a NULL literal: an identifier expression whose first child is a constant literal
    /// with a type of T_NULL class.
    /// </summary>
    private Boolean IsNullNode(ISCLBaseNode exprNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
    {
      if (exprNode.SI == SCL_SYNTAXINFOTYPE.IDENTIFIER)
      {
        if ((((ISCLNode)exprNode).FirstChild.ClassType == SCLNodeType.ConstantExpressionLiteral)
            && (((ISCLNode)exprNode).FirstChild.Symbol != null)
            && (legacyIdentInfoTypeTranslator.TranslateType(((ISCLNode)exprNode).FirstChild.Symbol).TypeClass == TypeClass.T_NULL))
        {
          return true;
        }
      }

      return false;
    }
    #endregion
  }
}
