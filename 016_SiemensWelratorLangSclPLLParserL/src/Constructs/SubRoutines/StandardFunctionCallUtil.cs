using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
   internal class StandardFunctionCallUtil
   {
      private static readonly StandardFunctionCallUtil m_Instance;

      static StandardFunctionCallUtil()
      {
         m_Instance = new StandardFunctionCallUtil();
      }

      private StandardFunctionCallUtil()
      {
      }
      public static StandardFunctionCallUtil GetInstance
      { 
         get 
         {
            return m_Instance;
         }
      }

      internal bool ComputeInterSectionOfMultiTypeSets(ISemanticManager semanticManager, IList<ISymbol> multiTypeFormalParamSymbols, ref List<SclTypeNode> interSectionTypeNodes)
      {
         bool resultOfOperations = true;
         List<DataType> interSectionTypes = new List<DataType>();
         List<DataType[]> multiTypeFormalParamIdentInfoList = new List<DataType[]>();
         // this is used to get all the datatypes that the formal parameters are multitype/specified in hierarchical manner.
         foreach(var formalParam in multiTypeFormalParamSymbols)
         {
            multiTypeFormalParamIdentInfoList.Add(SymbolHelper.WrapSymbol(formalParam).Types);
         }
         // Pick the multi type/specified ident info list to start with since interSection count cannot be greater than this.
         int typeSetIndex = GetBiggestSizedTypeSetIndex(multiTypeFormalParamIdentInfoList);
         // Any set can drive the loop, because each candidate is then checked against every set,
         // so the intersection never holds a type that some set lacks. Starting from a larger set
         // only means more candidates are tried.
         DataType [] identInfoToStartWith = multiTypeFormalParamIdentInfoList[typeSetIndex];
         for (int identPos = 0; identPos < identInfoToStartWith.Length; identPos++)
         {
            if (IsTypeAvailableInAllTypeSets(identInfoToStartWith[identPos], multiTypeFormalParamIdentInfoList))
            {
               interSectionTypes.Add(identInfoToStartWith[identPos]);
            }
         }

         if (interSectionTypes.Count > 0)
         {
            List<ISplType> toBeDiscardedSplTypes = new List<ISplType>();
            foreach (DataType interSectionType in interSectionTypes)
            {
               ISplType splType = semanticManager.LegacyIdentInfoTypeTranslator.GetSplTypeFromSclDataType(interSectionType);
               // A type whose SCL node reports a different TypeClass has no matching node in the
               // parser type system. It is dropped here so GetSclTypeNodes does not fail on it
               // later.
               if (semanticManager.ParserTypeSystem.GetSclTypeNode(splType).SplType.TypeClass != splType.TypeClass)
               {
                  toBeDiscardedSplTypes.Add(splType);
               }
            }

            if (toBeDiscardedSplTypes.Count > 0)
            {
               foreach (var interSectionType in toBeDiscardedSplTypes)
               {
                  // Removal goes through the DataType mapping, so the translation back from
                  // ISplType must give the same DataType that was put into the intersection.
                  interSectionTypes.Remove(UtilityClass.GetInstance.SplType2DataType(interSectionType));
               }
            }
         }

         // GetSclTypeNodes appends to the caller's list and stops at the first mismatch, so after
         // a false result the list may hold some nodes.
         if(!GetSclTypeNodes(semanticManager, interSectionTypes, ref interSectionTypeNodes))
         {
            return resultOfOperations = false;
         }
         // An empty intersection, for example when every shared type was discarded above, counts
         // as failure, and no type can be chosen.
         if (interSectionTypeNodes.Count == 0)
         {
            return resultOfOperations = false;
         }
         // signed classes will be sorted according the their rank in their own class.
         interSectionTypeNodes = TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(interSectionTypeNodes);
         return resultOfOperations;
      }

      /// <summary>
      /// To find the biggest size type set from list of multi type fromal parameter
      /// </summary>
      /// <param name="multiTypeFormalParamIdentInfoList"></param>
      /// <returns></returns>
      protected int GetBiggestSizedTypeSetIndex(List<DataType[]> multiTypeFormalParamIdentInfoList)
      {
         int biggestSizeTypeSetIndex = 0;
         // This length is the baseline that the other sets are compared against.
         int identNumberToStart = multiTypeFormalParamIdentInfoList[0].Length;
         int formalParamCount = multiTypeFormalParamIdentInfoList.Count;
         // To proceed with the biggest sized(list will have same elements and this is used only for driving purpose)
         for (int formalParamNum = 1; formalParamNum < formalParamCount; formalParamNum++)
         {
            if (multiTypeFormalParamIdentInfoList[formalParamNum].Length > identNumberToStart)
            {
               biggestSizeTypeSetIndex = formalParamNum;
            }
         }

         return biggestSizeTypeSetIndex;
      }

      // To know whether a type is available in all sets.
      protected bool IsTypeAvailableInAllTypeSets(DataType currentType, List<DataType[]> multiTypeFormalParamIdentInfoList)
      {
         for (int identListNum = 0; identListNum < multiTypeFormalParamIdentInfoList.Count; identListNum++)
         {
            if (!IsTypeAvailableInCurrentSet(currentType, multiTypeFormalParamIdentInfoList[identListNum]))
            {
               return false;
            }
         }
         return true;
      }

      // To know whether a type is available in the particular multi type formal params
      protected bool IsTypeAvailableInCurrentSet(DataType currentType, DataType[] typesSet)
      {
         foreach (DataType type in typesSet)
         {
            if (type == currentType)
            {
               return true;
            }
         }
         return false;
      }

      // To get all the corresponding SCL type nodes from datatypes
      protected bool GetSclTypeNodes(ISemanticManager semanticManager, List<DataType> interSectionTypes, ref List<SclTypeNode> interSectionTypeNodes)
      {
         bool resultOfOperations = true;
         foreach (var identInfo in interSectionTypes)
         {
            var splType = semanticManager.LegacyIdentInfoTypeTranslator.GetSplTypeFromSclDataType(identInfo);

            // A node whose TypeClass differs from the requested one means the type has no own
            // node, and the whole conversion is rejected.
            SclTypeNode sclTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(splType);
            if (sclTypeNode.SplType.TypeClass != splType.TypeClass)
            {
               return resultOfOperations = false;
            }
            interSectionTypeNodes.Add(sclTypeNode);
         }

         return resultOfOperations;
      }

      // get the type nodes separate culminating to two
      internal void GetTypeNodesBySignedAndUnsigned(List<SclTypeNode> interSectionTypeNodes, ref List<SclTypeNode> signedTypeNodes, ref List<SclTypeNode> otherTypeNodes)
      {
         foreach (var typeNode in interSectionTypeNodes)
         {
            // Signed integers and reals form one group and are tried before all other categories.
            if ((typeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt ||
               ((typeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal))
            {
               signedTypeNodes.Add(typeNode);
            }
            else
            {
               otherTypeNodes.Add(typeNode);
            }
         }
      }

      /// <summary>
      /// To check whether the sttandard function call has its excuse to rest or not. Operator overlaoded multi type sets, specific bit areas, gives us all the required types from itself or by some utility logic.
      /// </summary>
      /// <param name="typeNodes"></param>
      /// <param name="semanticManager"></param>
      /// <param name="multiParamList"></param>
      /// <returns></returns>
      internal bool SetType(ISemanticManager semanticManager, List<SclTypeNode> typeNodes, List<ISCLNode> multiParamList)
      {
         bool resultOfOperations = true;
         ISCLExpression actualExpr = null;
         // Candidates are tried in order. The first one left with a true result is returned, even
         // when no actual parameter was undefined.
         foreach (var typeNode in typeNodes)
         {
            resultOfOperations = true;
            for (int identNum = 0; identNum < multiParamList.Count; identNum++)
            {
               actualExpr = TreeTraveller.GetInstance.GetNextSiblingOf(multiParamList[identNum].FirstChild, SCLNodeType.Expression) as ISCLExpression;
               // Only untyped actual expressions get a type assigned. Any failing parameter makes
               // the candidate fail.
               if (UtilityClass.GetInstance.IsUndefType(actualExpr.SplType))
               {
                  if (!semanticManager.ParserTypeSystem.SetTypeForRightExprOfAssignment(semanticManager, typeNode.SplType, actualExpr))
                  {
                     resultOfOperations = false;
                  }
               }
            }
            if (resultOfOperations)
            {
               return resultOfOperations;
            }
         }
         if (!resultOfOperations)
         {
            return false;
         }
         // An empty candidate list falls through to here and returns true.
         return resultOfOperations;
      }

      internal ISplType GetMaxSizedDataTypeFromTheTypeNodesListFromSameCategory(ISemanticManager semanticManager, List<SclTypeNode> typeNodesList, List<ISCLNode> multiParamList, out bool isAllActualParametersUnspecified)
      {
         // signed types will be filled in this
         var signedTypeNodes = new List<SclTypeNode>();
         // other type nodes will be filled in this
         var otherTypeNodes = new List<SclTypeNode>();
         ISplType type = LegacyCommonTypesSupport.CommonTypes.Undef;
         // get the type nodes separate culminating to two        
         GetInstance.GetTypeNodesBySignedAndUnsigned(typeNodesList, ref signedTypeNodes, ref otherTypeNodes);
         // new way to find the datatype
         type = GetMaxSizedDataTypeFromCustomTypeNodesList(semanticManager, signedTypeNodes, multiParamList, out isAllActualParametersUnspecified);
         // if this contains value apply that, else go for other
         if (UtilityClass.GetInstance.IsUndefType(type))
         {
            type = GetMaxSizedDataTypeFromCustomTypeNodesList(semanticManager, otherTypeNodes, multiParamList, out isAllActualParametersUnspecified);
         }
         return type;
      }
      private ISplType GetMaxSizedDataTypeFromCustomTypeNodesList(ISemanticManager semanticManager, List<SclTypeNode> typeNodesList, List<ISCLNode> multiParamList, out bool isAllActualParametersUnspecified)
      {
         List<SclTypeNode> listOfAllowedDatatypes = new List<SclTypeNode>();
         uint maxSize = GetMaxSizeAmongActualParameters(semanticManager, multiParamList, out isAllActualParametersUnspecified);
         // now move loop for each type
         // here the assumption is that  no 2 datatypes will have same size.
         // from type maps the same has handled. so we are pretty confident.
         // and the customTypeNodesList is sorted in the prevois step itself
         foreach (var typeNode in typeNodesList)
         {
            // this will be true asuming typeNode is good for all
            bool resultOfOperation = true;
            // now move loop for each param
            for (int identNum = 0; identNum < multiParamList.Count; identNum++)
            {               
               ISCLExpression actualExpr = TreeTraveller.GetInstance.GetNextSiblingOf(multiParamList[identNum].FirstChild, SCLNodeType.Expression) as ISCLExpression;
               // The node for the actual expression's own type, which is compared with the
               // candidate below.
               var actualExprNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualExpr.SplType);

               // If type is unspecifed untyped const, then take the actual parameters size to go for implcit
               if (actualExpr.IsSpecifiedConst || (!actualExpr.IsSpecifiedConst && (actualExpr.SplType.TypeClass == TypeClass.CHARType || actualExpr.SplType.TypeClass == TypeClass.CHAR_ARRAYType)))
               {
                  // The actual type has no own node, so the whole search gives up with Undef
                  // instead of trying other candidates.
                  if (actualExprNode.SplType.TypeClass != actualExpr.SplType.TypeClass)
                  {
                     return LegacyCommonTypesSupport.CommonTypes.Undef;
                  }
                  // when const, set the actual type according to a most suitable type.
                  if (!actualExpr.IsSpecifiedConst)
                  {
                     // Untyped constants are retyped here with the candidate as a hint. This
                     // changes the expression tree itself, not just a local copy.
                     actualExprNode = SetTActualTypeNodeForRealCategory(semanticManager, actualExpr, actualExprNode, typeNode);
                  }
                  // when a type with size 1 is checked with max size, some time the size will not match & there is a chance of rejecting. so to accomodate we are checking below.
                  if ((((typeNodesList.Count > 1) && (typeNode.Size > maxSize))
                     || !semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(typeNode.SplType, typeNode.SplType, actualExprNode.SplType, UtilityClass.GetInstance.GetSourceElementType(actualExpr, semanticManager.LegacyIdentInfoTypeTranslator), UtilityClass.GetInstance.GetExtendedType(actualExpr, semanticManager.LegacyIdentInfoTypeTranslator), AssignmentType.ParameterAssignment, semanticManager.ParserOptions.CurrentTypeConversionMode, false, null)))
                  {
                     resultOfOperation = false;
                     break;
                  }
                  // Each accepted actual type is recorded once per TypeClass. GetTheBestFitType
                  // later picks from these actual types, not from the formal candidate.
                  AddToAllowedList(semanticManager, ref listOfAllowedDatatypes, actualExprNode.SplType);
               }
            }
            if (resultOfOperation)
            {
               // if its true return for all
               return GetTheBestFitType(semanticManager, listOfAllowedDatatypes, typeNodesList, typeNode.SplType);
            }
         }
         return LegacyCommonTypesSupport.CommonTypes.Undef;
      }

      private SclTypeNode SetTActualTypeNodeForRealCategory(ISemanticManager semanticManager, ISCLExpression actualExpr, SclTypeNode actualTypeNode, SclTypeNode formalParamTypeNode)
      {
         // unwrap all unary minus type. we wish the core type to see
         while (actualExpr != null && actualExpr.SI == SCL_SYNTAXINFOTYPE.SCL_UMINUS)
         {
            actualExpr = TreeTraveller.GetInstance.GetNextSiblingOf(actualExpr.FirstChild, SCLNodeType.Expression) as ISCLExpression;
         }
         // choose only when formal param is not a bit type. bit type is already taken care of.
         if (actualExpr != null && actualExpr.SI == SCL_SYNTAXINFOTYPE.SCL_IDENTIFIER && !actualExpr.IsSpecifiedConst && actualExpr.FirstChild != null)
         {
            bool isWithinRange = false;
            // The formal candidate type is passed as the only allowed type, so the constant is
            // resolved towards that type.
            var symbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(actualExpr.FirstChild,
                  new ISplType[] { formalParamTypeNode.SplType }, out isWithinRange, false);
            actualExpr.SplType = symbol.TypeInfo.Type;
            actualTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualExpr.SplType);
            // The resolved symbol is also stored on the next expression sibling's first child, so
            // later passes see the same typing.
            TreeTraveller.GetInstance.GetNextSiblingOf(actualExpr, SCLNodeType.Expression).FirstChild.Symbol = symbol;
         }
         return actualTypeNode;
      }

      // This method is used to get the maximum sized datatype which will be used for comparing against candidate type(s).
      private uint GetMaxSizeAmongActualParameters(ISemanticManager semanticManager, List<ISCLNode> multiParamList, out bool isAllActualParametersUnspecified)
      {
         uint maxSize = 0;
         // aggregate the sizes of all the specified const i.e. (unspecified const wont have size) to calculate maximum size.
         bool ifProccedWithSpecifiedConstSize = false;
         ISCLExpression actualParam = null;
         isAllActualParametersUnspecified = false; // default status is false
         SclTypeNode udintType = semanticManager.ParserTypeSystem.GetSclTypeNode(semanticManager.ParserOptions.ArithmeticMax);
         // we are iterating this so that if any specified const param we need to proceed with that calculation else do something else
         // actually here the actual call will track the param with order.
         for (int identNum = 0; identNum < multiParamList.Count; identNum++)
         {
            // so nextSibling will be expression and the expression has the actual param value
            actualParam = TreeTraveller.GetInstance.GetNextSiblingOf(multiParamList[identNum].FirstChild, SCLNodeType.Expression) as ISCLExpression;
            var actualExprNode = semanticManager.ParserTypeSystem.GetSclTypeNode(actualParam.SplType);
            // Only specified constants carry a size that counts here.
            if (actualParam.IsSpecifiedConst)
            {
               if (actualExprNode.Size > maxSize)
               {
                  maxSize = actualExprNode.Size;
               }
               else
               {
                  // This is set only when a specified constant is not larger than the running
                  // maximum. For example, sizes 2 then 2 set it, but a single specified constant
                  // does not, and that case still returns its size below.
                  ifProccedWithSpecifiedConstSize = true;
               }
            }
         }

         if (ifProccedWithSpecifiedConstSize)
         {
            return maxSize;
         }
         else
         {
            // if actual params are all unspecified const, then datatype of size will be restricted to USINT. else BYTE.
            if (multiParamList.Count > 0 && maxSize == 0)
            {
               maxSize = udintType.Size;
               isAllActualParametersUnspecified = true;
            }
         }

         return maxSize;
      }

      // best fit data type for the given call param (in) set.
      private ISplType GetTheBestFitType(ISemanticManager semanticManager, List<SclTypeNode> listOfAllowedDatatypes, List<SclTypeNode> typeNodesList, ISplType formalParamType)
      {
         if (listOfAllowedDatatypes.Count < 1)
         {
            return LegacyCommonTypesSupport.CommonTypes.Undef;
         }
         // This is computed before bit types are replaced below.
         // CheckWhetherBitTypeHasToBeModified relies on this original state.
         bool isAllBitTypes = IsAllElementsAreOfBitTypes(listOfAllowedDatatypes);
         if (listOfAllowedDatatypes.Count > 1)
         {
            if (!isAllBitTypes)
            {
               for (int typeIndex = 0; typeIndex < listOfAllowedDatatypes.Count; typeIndex++)
               {
                  // this is for bit type masking
                  if ((listOfAllowedDatatypes[typeIndex].TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
                  {
                     if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.NormalMode &&
                           !UtilityClass.GetInstance.IsPointerType(formalParamType))
                     {
                        return LegacyCommonTypesSupport.CommonTypes.Undef;
                     }
                     listOfAllowedDatatypes[typeIndex] = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, listOfAllowedDatatypes[typeIndex].Size);
                  }
               }
            }
            // now sort based on size, this will ensure that the types are sorted as per size since in step 1 only sorting was done based on category and present we are in-between the same category.
            listOfAllowedDatatypes = TypeSystemUtil.GetInstance.SortTypesBasedOnSize(listOfAllowedDatatypes);
            // to arrange best case css
            ArrangeTheListAccordingToPriorityRules(semanticManager, ref listOfAllowedDatatypes);
         }
         CheckWhetherBitTypeHasToBeModified(semanticManager, isAllBitTypes, ref listOfAllowedDatatypes, typeNodesList);
         return listOfAllowedDatatypes[0].SplType;
      }

      private void AddToAllowedList(ISemanticManager semanticManager, ref List<SclTypeNode> listOfAllowedDatatypes, ISplType type)
      {
         // A default node with a null SplType means no entry with this TypeClass exists yet.
         if (listOfAllowedDatatypes.Find(typeNode => typeNode.SplType.TypeClass == type.TypeClass).SplType == null)
         {
            listOfAllowedDatatypes.Add(semanticManager.ParserTypeSystem.GetSclTypeNode(type));
         }
      }

      private bool IsAllElementsAreOfBitTypes(List<SclTypeNode> listOfAllowedDatatypes)
      {
         for (int typeIndex = 0; typeIndex < listOfAllowedDatatypes.Count; typeIndex++)
         {
            // this is for bit type masking
            if ((listOfAllowedDatatypes[typeIndex].TypeCategory & TypeCategories.AnyBit) != TypeCategories.AnyBit)
            {
               return false;
            }
         }
         return true;
      }

      private void ArrangeTheListAccordingToPriorityRules(ISemanticManager semanticManager, ref List<SclTypeNode> listOfAllowedDatatypes)
      {
         // 1. sizewise check (this already done becoz this is sorted sizewise)
         // ## 2.same size - real > signed > unsigned, if possible time, 
         // if wont hit, real category types will be moved to the top, else signed category types.(just replacing with sinxt category still size remains same, so no issue)
         bool correctCastingOptionFound = false;
         int correctCastingOptionIndex = 0;
         // The size of the first element after sorting. Only the types of that size compete in the
         // rules below.
         uint maxSize = listOfAllowedDatatypes[0].Size;
         List<SclTypeNode> signedOrRealTypesWithMaxSize = listOfAllowedDatatypes.FindAll(typeNode => typeNode.Size == maxSize);
         // With a single type of this size there is nothing to choose, and the unsigned-to-signed
         // swap is skipped too.
         if (signedOrRealTypesWithMaxSize.Count >= 2)
         {
            // search for types from anyspecial and anyreal, took anyspecial to accomodate zero size types also
            for (int i = 0; i < signedOrRealTypesWithMaxSize.Count; i++)
            {
               // Special types are taken together with reals so that zero-size types can also win.
               if (!TypeSystemUtil.GetInstance.IsSpecialType(signedOrRealTypesWithMaxSize[i]) &&
                  (signedOrRealTypesWithMaxSize[i].TypeCategory & TypeCategories.AnyReal) != TypeCategories.AnyReal)
               {
                  continue;
               }
               correctCastingOptionFound = true;
               correctCastingOptionIndex = i;
               break;
            }
            // search for signed
            if (!correctCastingOptionFound)
            {
               // search for types from anyspecial and anysignedint
               for (int i = 0; i < signedOrRealTypesWithMaxSize.Count; i++)
               {
                  if ((signedOrRealTypesWithMaxSize[i].TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt)
                  {
                     correctCastingOptionFound = true;
                     correctCastingOptionIndex = i;
                     break;
                  }
               }
            }
            // if only the case is fixed
            if (correctCastingOptionFound && correctCastingOptionIndex != 0)
            {
               SclTypeNode temp = signedOrRealTypesWithMaxSize[0];
               signedOrRealTypesWithMaxSize[0] = signedOrRealTypesWithMaxSize[correctCastingOptionIndex];
               signedOrRealTypesWithMaxSize[correctCastingOptionIndex] = temp;
               // The same-size group is assumed to be the leading run of the list. It is replaced
               // there in its new order.
               listOfAllowedDatatypes.RemoveRange(0, signedOrRealTypesWithMaxSize.Count);
               listOfAllowedDatatypes.InsertRange(0, signedOrRealTypesWithMaxSize);
            }
            // This step runs even when no preferred type was found, so an unsigned type at the
            // front can still become signed.
            ReplaceUnsignedWithSignedCategory(semanticManager, ref listOfAllowedDatatypes);
         }
      }

      private void CheckWhetherBitTypeHasToBeModified(ISemanticManager semanticManager, bool isAllBitTypes, ref List<SclTypeNode> listOfAllowedDatatypes, List<SclTypeNode>  typeNodesList)
      {
         // MESSAGE: formal bit types not allowed, to avoid msg, take actual param bit type over the 
         if (isAllBitTypes && semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.ExtendedMode)
         {
            // In extended mode, an all-bit result is replaced by the first bit type among the
            // formal candidates, so a bit type stays a bit type.
            SclTypeNode bitTypeFromActual = typeNodesList.Find(typeNode => (typeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit);
            if (bitTypeFromActual.SplType == null)
            {
               // since we know is all bit list, we hack like this
               bitTypeFromActual = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnyUnsignedInt, listOfAllowedDatatypes[0].Size);
            }
            if (bitTypeFromActual.SplType.TypeClass != TypeClass.UNKNOWN_TYPE)
            {
               listOfAllowedDatatypes[0] = bitTypeFromActual;
            }
            else
            {
               // If that lookup finds no type, the only formal candidate is used when there is
               // exactly one. Otherwise the chosen type stays.
               if (typeNodesList.Count == 1)
               {
                  // hack so that, from the above states we have a single type, so going with it. lets hope semanticManager works
                  listOfAllowedDatatypes[0] = typeNodesList[0];
               }
            }
         }
      }

      /// <summary>
      /// We replace unsigned category (Ex: USInt) with signed (Ex: Sint) so that post further processing data types will be sorted with highest rank.
      /// Ex: Max(1, -1), arguments:       iPos, ordered alphabetically, but is → UDInt SInt
      /// </summary>
      /// <param name="semanticManager"></param>
      /// <param name="listOfAllowedDatatypes"></param>
      private void ReplaceUnsignedWithSignedCategory(ISemanticManager semanticManager, ref List<SclTypeNode> listOfAllowedDatatypes)
      {
         if ((listOfAllowedDatatypes[0].TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)
         {
            for (int typeIndex = 1; typeIndex < listOfAllowedDatatypes.Count; typeIndex++)
            {
               if ((listOfAllowedDatatypes[typeIndex].TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt)
               {
                  // For example, with Max(1, -1), an unsigned first type becomes the signed type
                  // of the same size, so both arguments fit.
                  listOfAllowedDatatypes[0] = semanticManager.ParserTypeSystem.GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories.AnySignedInt, listOfAllowedDatatypes[0].Size);
                  break;
               }
            }
         }
      }

      internal bool SetReturnType(ISemanticManager semanticManager, ISCLNode subNode)
      {
         return SetReturnType(semanticManager, subNode, true);
      }

      internal bool SetReturnType(ISemanticManager semanticManager, ISCLNode subNode, bool isSpecified)
      {
         bool resultOfOperations = true;
         /* Ex; IF boo1 SHL int1 = 12 THEN down here, the parent Will be subroutine call whose parent will be expression. In this case SHL is called with one param, so IN1 for sure here.
          * in this case we need to set the actual return call to the Sub routine call structure so that the formal param type can be found out */
         ISCLNode grandParentNode = subNode.Parent.Parent;
         if (grandParentNode != null && grandParentNode.ClassType == SCLNodeType.Expression)
         {
            ISCLExpression expression = grandParentNode as ISCLExpression;
            ISplType genericExpressionType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(subNode.Symbol);
            expression.SplType = genericExpressionType;
            // The unspecified flag carries over so that later steps treat the call result like an
            // untyped constant.
            expression.IsSpecifiedConst = isSpecified;
         }
         else
         {
            // Without an enclosing expression there is nothing to type, so an error is reported
            // against the call node.
            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STLSEM_30001, subNode.Parent);
            return resultOfOperations = false;
         }
         return resultOfOperations;
      }
   }
}
