/*
 * Turns a sequence of symbol components, each with optional index symbols, into one SCL syntax
 * subtree. CreateSubTree first flattens the components into a list of leaf nodes, where CreateNode
 * makes a constant expression or a variable node for each symbol. IntegrateNodes then consumes
 * that shared list from the front and folds it into left-nested dot expressions. When a dot's
 * right side is a BLOCK-typed symbol, the expression nodes after it are gathered into a
 * parenthesised ARRAY_COMP expression before folding continues.
 */
using System;
using System.Collections.Generic;

using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    internal sealed class AbsToUdtTreeManager
    {
        /// <summary>
        /// Leaves are listed in component order: the component's own node, then one node per index
        /// symbol, then a READOFFSET marker when an indexed component has a RegCon or RegPara
        /// range. Non-constant components s and m give the leaves [Expression(s), m] and the result
        /// Dot(Expression(s), m).
        /// </summary>
        internal ISCLNode CreateSubTree(ISemanticManager semanticManager, ISymbolComponent[] components)
        {
            if (semanticManager == null)
                throw new ArgumentNullException("semanticManager");

            // Only the first component is wrapped in a SYMBOLICVAR expression, and every later
            // node stays bare on the right of a dot.
            bool isExpressionRequired = true;
            IList<ISCLNode> leafNodes = new List<ISCLNode>();
            foreach (ISymbolComponent component in components)
            {
                leafNodes.Add(CreateNode(semanticManager, component.Symbol, isExpressionRequired));
                isExpressionRequired = false;
                if (component.GetIndices() != null)
                {
                    foreach (ISymbol indexSymbol in component.GetIndices())
                        leafNodes.Add(CreateNode(semanticManager, indexSymbol, isExpressionRequired));

                    if (component.Symbol.TypeInfo.Range == OperandRange.RegCon || component.Symbol.TypeInfo.Range == OperandRange.RegPara)
                    {
                        ISCLNode readOffsetNode = semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.IgnoredIfDisabled);
                        (readOffsetNode as ISCLBaseNode).SI = SCL_SYNTAXINFOTYPE.READOFFSET;
                        leafNodes.Add(readOffsetNode);
                    }
                }
            }

            // IntegrateNodes takes the first two leaves unconditionally, so the components must
            // yield at least two leaf nodes.
            return IntegrateNodes(semanticManager, null, null, leafNodes);
        }

        private ISCLNode CreateNode(ISemanticManager semanticManager, ISymbol symbol, bool isExpressionRequired)
        {
            if (SymbolHelper.IsConstSymbol(symbol))
                return UtilityClass.GetInstance.CreateConstExpressionNode(semanticManager, symbol);

            return CreateSymVarNode(semanticManager, symbol, isExpressionRequired);
        }

        private ISCLNode IntegrateNodes(ISemanticManager semanticManager, ISCLNode leftNode, ISCLNode rightNode, IList<ISCLNode> nodes)
        {
            // Only the first call passes two null sides and seeds the dot with the first two
            // leaves; recursive calls already hold the accumulated left side and the next right
            // node.
            if (leftNode == null && rightNode == null)
            {
                leftNode = nodes[0];
                nodes.RemoveAt(0);
                rightNode = nodes[0];
                nodes.RemoveAt(0);
            }

            ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;

            ISCLNode dotExpression = UtilityClass.GetInstance.CreateDotExpressionNode(semanticManager, leftNode, rightNode);
            // AGGREGATEINIT is set by CreateSymVarNode only for symbols whose type class is BLOCK.
            if ((rightNode as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.AGGREGATEINIT)
            {
                ISCLNode expression = nodeCreator.Create(SCLNodeType.Expression);
                (expression as ISCLBaseNode).SI = SCL_SYNTAXINFOTYPE.ARRAY_COMP;

                ISCLNode lBracketNode = nodeCreator.Create(SCLNodeType.LeftParenthesis);
                ISCLNode rBracketNode = nodeCreator.Create(SCLNodeType.RightParenthesis);
                expression.AddChild(dotExpression);
                expression.AddChild(lBracketNode);

                // adds constant and ',' to tree
                do
                {
                    // The body runs before any check, so at least one leaf must follow the block
                    // node. Collection stops when the list is empty or at the first leaf that is
                    // not an ISCLExpression.
                    expression.AddChild(nodes[0]);
                    nodes.RemoveAt(0);
                    // A comma is added only when the next leaf is a CONSTANT expression, so
                    // constants c1, c2, c3 give ( c1 , c2 , c3 ) with no trailing comma.
                    if (CheckIndexForConstant(nodes))
                    {
                        ISCLNode comaNode = nodeCreator.Create(SCLNodeType.Coma);
                        expression.AddChild(comaNode);
                    }
                } while (nodes.Count != 0 && nodes[0] is ISCLExpression);

                expression.AddChild(rBracketNode);

                // adds index if any
                if (CheckIndex(nodes) || CheckArrayElement(nodes))
                {
                    // An unnamed iterator node, or an unnamed pseudo variable whose parent symbol
                    // is indexed, stays inside the ARRAY_COMP expression after ')' instead of
                    // becoming the next dot operand.
                    ISCLNode index = nodes[0];
                    nodes.Remove(index);
                    expression.AddChild(index);
                }

                // Remaining leaves continue the chain, with the whole ARRAY_COMP expression as the
                // new left side.
                if (nodes.Count > 0)
                {
                    ISCLNode rgtNode = nodes[0];
                    nodes.Remove(rgtNode);
                    dotExpression = IntegrateNodes(semanticManager, expression, rgtNode, nodes);
                }
                else
                    return expression;
            }
            else
            {
                // Each recursive call empties the shared list before it returns, so this loop runs
                // at most once per level. Leaves [a, b, c] still give Dot(Dot(a, b), c).
                while (nodes.Count != 0)
                {
                    ISCLNode rgtN = nodes[0];
                    nodes.Remove(rgtN);
                    dotExpression = IntegrateNodes(semanticManager, dotExpression, rgtN, nodes);
                }
            }

            return dotExpression;
        }

        private bool CheckIndexForConstant(IList<ISCLNode> nodes)
        {
            return nodes.Count > 0 && nodes[0] is ISCLExpression && (nodes[0] as ISCLExpression).SI == SCL_SYNTAXINFOTYPE.CONSTANT;
        }

        private bool CheckIndex(IList<ISCLNode> nodes)
        {
            return nodes.Count > 0 && nodes[0].ClassType == SCLNodeType.IteratorVariable && nodes[0].Symbol != null &&
                String.IsNullOrEmpty(nodes[0].Symbol.BasicInfo.DisplayName);
        }

        private bool CheckArrayElement(IList<ISCLNode> nodes)
        {
            return nodes.Count > 0 && nodes[0].ClassType == SCLNodeType.PseudoVar && nodes[0].Symbol != null &&
                String.IsNullOrEmpty(nodes[0].Symbol.BasicInfo.DisplayName)
                && SymbolHelper.GetParentSymbol(nodes[0].Symbol) != null 
                && SymbolHelper.IsIndexedSymbol(SymbolHelper.GetParentSymbol(nodes[0].Symbol));
        }

        /// <summary>
        /// The node kind comes from the symbol's translated type class. BLOCK gives AGGREGATEINIT
        /// and FUNCTIONBLOCK gives FB_INST_FIXED; any other class gives either an iterator node or
        /// a VARIABLE pseudo variable, depending on the operand range.
        /// </summary>
        private ISCLNode CreateSymVarNode(ISemanticManager semanticManager, ISymbol symbol, bool isExpressionRequired)
        {
            ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;

            ISCLNode node = nodeCreator.Create(SCLNodeType.PseudoVar);
            ISCLBaseNode baseNode = node as ISCLBaseNode;
            TypeClass typeClass = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass;
            if (typeClass == TypeClass.BLOCK)
                baseNode.SI = SCL_SYNTAXINFOTYPE.AGGREGATEINIT;
            else if (typeClass == TypeClass.FUNCTIONBLOCK)
                baseNode.SI = SCL_SYNTAXINFOTYPE.FB_INST_FIXED;
            else
            {
                if (symbol.TypeInfo.Range == OperandRange.RegCon || symbol.TypeInfo.Range == OperandRange.RegPara)
                {
                    // For RegCon and RegPara ranges, the PseudoVar node is replaced by an
                    // IteratorVariable whose text is the display name and which has a READOFFSET
                    // child.
                    node = semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.IteratorVariable);
                    node.TEBase = symbol.BasicInfo.DisplayName;
                    (node as ISCLBaseNode).SI = SCL_SYNTAXINFOTYPE.ARITH_IT;

                    ISCLNode readOffsetNode = semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.IgnoredIfDisabled);
                    (readOffsetNode as ISCLBaseNode).SI = SCL_SYNTAXINFOTYPE.READOFFSET;
                    node.AddChild(readOffsetNode);
                }
                else
                {
                    baseNode.SI = SCL_SYNTAXINFOTYPE.VARIABLE;
                }
            }

            // The symbol goes on whichever node remains, including the replacement iterator.
            node.Symbol = symbol;
            if (isExpressionRequired)
            {
                ISCLNode expressionNode = nodeCreator.Create(SCLNodeType.Expression);
                (expressionNode as ISCLBaseNode).SI = SCL_SYNTAXINFOTYPE.SYMBOLICVAR;
                (expressionNode as ISCLExpression).SplType = semanticManager.SclTypeSystem.CommonTypes.Struct;
                // A null ConstantInfo gives false.
                expressionNode.IsSpecifiedConst = symbol.ConstantInfo != null ? symbol.ConstantInfo.IsSpecifiedConst : false;
                expressionNode.AddChild(node);

                return expressionNode;
            }

            return node;
        }
    }
}
