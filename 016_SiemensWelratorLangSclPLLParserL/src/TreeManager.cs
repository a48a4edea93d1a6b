using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
  /// <summary>
  /// This Class has been used in ParserSemanticActions and LexParserActionTranslator for manipulations in the parse tree
  /// **Class responsible for building and manipulating the parse tree.**
  /// </summary>
  public sealed class TreeManager
  {
    /// <summary>
    /// Result member, holds the parse tree after each  phase of tree manipulation.
    /// </summary>
    private ISCLNode m_Result;

    /// <summary>
    /// Gets the result of type ISCLNode
    /// </summary>
    /// <value>
    /// The result.
    /// </value>
    public ISCLNode Result
    {
      get
      {
        return m_Result;
      }
    }

    /// <summary>
    /// Constructor, Initialisation of Result
    /// </summary>
    /// <param name="result">
    /// The result of type ISCLNode
    /// </param>
    public TreeManager(ISCLNode result)
    {
      // Every method that wraps, inserts or searches treats this node as the root, so it must not
      // be null.
      m_Result = result;
    }

    /// <summary>
    /// Is used to create parent child hirarchy, types of parent and child specified as arguments.
    /// </summary>
    /// <param name="parent">Parameter parent specifies the new parent to be added, its of ISCLNode Type n gives origional tree structure.</param>
    /// <param name="child">Parameter child specifies the child to b be added.</param>
    /// <returns>
    /// Returns ISCLNode, the parent node after building the parent child relation specified.
    /// </returns>
    public ISCLNode BuildTree(ISCLNode parent, ISCLNode child)
    {
      if (parent == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      if (child == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      // The neighbours are read before the cut, because after detaching the child they can no
      // longer be reached from it.
      ISCLNode prevNode = child.PrevSib;
      ISCLNode nextNode = child.NextSib;

      child = child.Cut(); // detach node from parse tree
      // add node to the new parent

      parent.AddChild(child);

      // insert the parent node the same position the original node was located

      if (prevNode != null)
      {
        // The new parent goes back where the child stood: after the previous sibling, otherwise
        // before the next one, otherwise it is appended to the root as its only child.
        prevNode.InsertAfter(parent);
      }
      else if (nextNode != null)
      {
        nextNode.InsertBefore(parent);
      }
      else
      {
        m_Result.AddChild(parent);
      }

      return parent;
    }

    /// <summary>
    /// Is used to create parent child hirarchy, types of parent and child specified as arguments.
    /// </summary>
    /// <param name="parent">Parameter parent specifies the new parent to be added, its of ISCLNode Type n gives origional tree structure.</param>
    /// <param name="firstChild">Parameter child specifies the child to be added.</param>
    /// <param name="lastChild">Parameter child specifies the child to be added.</param>
    /// <returns>
    /// Returns ISCLNode, the parent node after building the parent child relation specified.
    /// </returns>
    public ISCLNode BuildTree(ISCLNode parent, ISCLNode firstChild, ISCLNode lastChild)
    {
      if (parent == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      // Both ends are raised to their ancestors directly under the root, so the cut range always
      // runs between two top-level siblings.
      firstChild = Find(firstChild);
      lastChild = Find(lastChild);
      // The neighbours outside the range are saved before the range is cut out.
      ISCLNode prevNode = firstChild.PrevSib;
      ISCLNode nextNode = lastChild.NextSib;

      // The whole range from the first to the last child is cut out as one sibling chain, and its
      // head is what gets added to the parent.
      firstChild = firstChild.CutSiblings(lastChild);

      if (parent == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      parent.AddChild(firstChild);
      if (prevNode != null)
      {
        prevNode.InsertAfter(parent);
      }
      else if (nextNode != null)
      {
        nextNode.InsertBefore(parent);
      }
      else
      {
        m_Result.AddChild(parent);
      }

      return parent;
    }

    /// <summary>
    /// Is used to create separate hirarchy for signed constant expression.
    /// </summary>
    /// <param name="semanticManager">Parameter semanticManager specifies the ISemanticManager Interface.</param>
    /// <param name="sign">Parameter sign specifies the Sign.</param>
    /// <param name="expressionNode">Parameter expressionNode specifies the ExpressionNode.</param>
    /// <param name="isError">Parameter isError, specifies whether any error should be detacted.</param>
    /// <param name="constantNode">Parameter constantNode specifies the ExpressionNode.</param>
    /// <returns>
    /// Results sub-tree for the signed Constant Expression.
    /// </returns>
    public ISCLNode BuildTreeForSignedConstExpression(ISemanticManager semanticManager, ISCLNode sign, ISCLNode expressionNode, out bool isError, out ISCLNode constantNode)
    {
      if (semanticManager == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      if (sign == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      if (expressionNode == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      ISCLNode resultTree = null;
      isError = false;
      constantNode = null;

      // Get the latest node if the sign is detached and moved to a different level because of some other manipulations
      sign = Find(sign);
      expressionNode = Find(expressionNode);

      // Creating a new tree with a parent node.
      ISCLNode parent = (sign.DeepText == "+") ? semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.EXPRESSION) : semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.EXPRESSION);

      // Both branches create the same EXPRESSION node; only the syntax info tells them apart. A
      // "+" gives EXP_PLUS and every other sign text gives EXP_NEG.
      if ((sign.DeepText == "+"))
      {
        ((ISCLBaseNode)parent).SI = SCL_SYNTAXINFOTYPE.EXP_PLUS;
      }
      else
      {
        ((ISCLBaseNode)parent).SI = SCL_SYNTAXINFOTYPE.EXP_NEG;
      }

      // If the semanticManger is null the null reference exception may occur.So check and throw exceptipon with the relevant error message.
      if (semanticManager == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      // In case of the expression is null/empty then get the sign add to the parent add it to the result tree.
      if (string.IsNullOrEmpty(expressionNode.DeepText))
      {
        // An empty or erroneous expression is wrapped together with the sign unchanged, and no
        // constant folding is attempted.
        resultTree = BuildTree(parent, sign, expressionNode);

        // In case of the expression having errors then add the expression node to the parent
        // (without constructing a sub-tree) and then add it to the result tree.
      }
      else if (expressionNode.HasError)
      {
        resultTree = BuildTree(parent, sign, expressionNode);
      }
      else
      {
        // When the first operand is not a constant, resultTree stays null and the caller gets null
        // back.
        BuildTree(ref semanticManager, ref sign, expressionNode, ref isError, ref constantNode, ref resultTree, ref parent);
      }

      return resultTree;
    }

    /// <summary>
    /// Is used to create separate hirarchy for signed constant expression and build the tree by applying this logic.
    /// </summary>
    /// <param name="semanticManager">Parameter semanticManager specifies the ISemanticManager Interface.</param>
    /// <param name="sign">Parameter sign specifies the Sign.</param>
    /// <param name="expressionNode">Parameter expressionNode specifies the ExpressionNode.</param>
    /// <param name="isError">Parameter isError, specifies whether any error should be detacted.</param>
    /// <param name="constantNode">Parameter constantNode specifies the ExpressionNode.</param>
    /// <param name="resultTree">Parameter resultTree of ISCLNode Type.</param>
    /// <param name="parent">Parameter parent specifies the ParentNode.</param>
    private void BuildTree(ref ISemanticManager semanticManager, ref ISCLNode sign, ISCLNode expressionNode, ref bool isError, ref ISCLNode constantNode, ref ISCLNode resultTree, ref ISCLNode parent)
    {
      ISCLExpression exprNode = null;
      exprNode = expressionNode as ISCLExpression;

      // exprNode is used without a null check, so an expressionNode that is not an ISCLExpression
      // throws here.
      if (exprNode.FirstChild.ClassType == SCLNodeType.CONST)
      {
        // Folding happens only when the sign sits directly before the expression and the constant
        // has no error; otherwise a sign wrapper is built instead.
        if ((sign.NextSib == exprNode) && !exprNode.FirstChild.HasError)
        {
          sign = sign.Cut();
          ISCLNode constNode = exprNode.FirstChild;
          // The base text is preferred and the plain text is the fallback. For example, sign "-"
          // and constant "3" give the folded text "-3".
          string constText = constNode.TEBase ?? constNode.Text; // Get args text.
          string signedConstText = sign.DeepText + constText; // Add sign to the above retrieved arg text.

          ISCLNode signedConstNode = semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.CONST);
          signedConstNode.TEBase = signedConstText; // Assign the signed constant value[eg. +3 with SCLNodeType.CONST] to the newly created constant.

          // The type check runs before the replacement because it still reads the symbol and
          // errors of the old unsigned node.
          this.SetAllowDataTypes(ref semanticManager, ref isError, ref constNode, ref signedConstNode);
          TreeManagerUtil.GetInstance.ReplaceNode(constNode, signedConstNode); // Replace constant with signed constant.

          constantNode = signedConstNode;
          resultTree = exprNode;
          ((IDisposable)sign).Dispose();
          return;
        }

        // parent is rebuilt here because the parent made by the caller was never attached on this
        // path.
        parent = (sign.DeepText == "+") ? semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.EXPRESSION) : semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.EXPRESSION);

        if ((sign.DeepText == "+"))
        {
          ((ISCLBaseNode)parent).SI = SCL_SYNTAXINFOTYPE.EXP_PLUS;
        }
        else
        {
          ((ISCLBaseNode)parent).SI = SCL_SYNTAXINFOTYPE.EXP_NEG;
        }

        resultTree = this.BuildTree(parent, sign, expressionNode);
      }
    }

    /// <summary>
    /// Set AllowDataTypes for UnSigned and Signed Constants.
    /// </summary>
    /// <param name="semanticManager">Parameter semanticManager specifies the ISemanticManager Interface.</param>
    /// <param name="isError">Parameter isError, specifies whether any error should be detacted.</param>
    /// <param name="unSignedConstNode">Parameter unSignedConstNode specifies the UnSigned Constant Node.</param>
    /// <param name="signedConstNode">Parameter signedConstNode specifies the signedConstNode.</param>
    private void SetAllowDataTypes(ref ISemanticManager semanticManager, ref bool isError, ref ISCLNode unSignedConstNode, ref ISCLNode signedConstNode)
    {
      ((ISCLBaseNode)signedConstNode).SI = ((ISCLBaseNode)unSignedConstNode).SI;

      // When the unsigned constant already has a symbol, the signed text is checked only against
      // that same type, and no match sets isError.
      if (unSignedConstNode.Symbol != null)
      {
        // Ensure no errors of Semantic are reported.
        if (unSignedConstNode.HasError || unSignedConstNode.HasSemanticError)
        {
          // Old messages are removed before the re-check, so a value that is valid only once
          // signed does not keep a stale error.
          semanticManager.ErrorHandler.DeleteExistingMessages(unSignedConstNode);
        }

        // Check and get the assignable ConstSymbols.
        ISplType[] translatedTypes = new ISplType[1];
        translatedTypes[0] = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(unSignedConstNode.Symbol);

        ISymbol symbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(signedConstNode, translatedTypes, out bool isMatching, false);
        if (symbol != null)
        {
          signedConstNode.Symbol = symbol;
          return;
        }
        else
        {
          isError = true;
          return;
        }
      }

      // Check and get the assignable ConstSymbols for the available ones in ConstProvider.
      ISplType[] allTypes = new ISplType[1];
      // With no symbol yet, the constant is checked against the widest arithmetic type from the
      // parser options.
      allTypes[0] = semanticManager.ParserOptions.ArithmeticMax;// Setting all types
      ISymbol sign = semanticManager.IdentCacheChecker.GetConstIdentInfo(signedConstNode, allTypes, out bool isMatch, false);
      // TranslateType runs before the null check, so it also receives a null symbol.
      var evalVariables = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(sign);
      if (sign != null)
      {
        // The symbol is kept, and old errors are cleared, only when the widest match is ULINT or
        // LREAL; in every other case the signed node is left without a symbol and isError stays
        // false.
        if ((evalVariables.TypeClass == TypeClass.ULINT) || (evalVariables.TypeClass == TypeClass.LREAL))
        {
          signedConstNode.Symbol = sign;
          if (unSignedConstNode.HasError || unSignedConstNode.HasSemanticError)
          {
            semanticManager.ErrorHandler.DeleteExistingMessages(unSignedConstNode);
          }
        }
      }
    }

    /// <summary>
    /// Is used to Construct sub-tree for Line Comment.
    /// </summary>
    /// <param name="semanticManager">Parameter semanticManager specifies the ISemanticManager Interface.</param>
    /// <param name="commentLine">Parameter commentLine specifies the Comment Line.</param>
    /// <returns>
    /// Results sub-tree for Line Comment.
    /// </returns>
    public ISCLNode BuildTreeForLineComment(ISemanticManager semanticManager, string commentLine)
    {
      if (semanticManager == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;

      if (string.IsNullOrEmpty(commentLine))
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      ISCLNode lineComment;
      // The first two characters are assumed to be the comment opener and are dropped. For
      // example, "//abc\r\n" becomes "abc\r\n" and then "abc\n".
      string text = commentLine.Substring(2);
      text = text.Replace("\r", null);

      // A trailing line break is moved out of the comment text and into a NEWLINE child node.
      if (text.EndsWith("\n", StringComparison.Ordinal))
      {
        text = text.Replace("\n", null);
        lineComment = nodeCreator.Create(SCLNodeType.LINECOMMENT);
        lineComment.TEBase = text;
        ISCLNode newLine = nodeCreator.Create(SCLNodeType.NEWLINE);
        lineComment.AddChild(newLine);
      }
      else
      {
        lineComment = nodeCreator.Create(SCLNodeType.LINECOMMENT);
        lineComment.TEBase = text;
      }

      return lineComment;
    }

    #region Non-Inherited Methods

    /// <summary>
    /// Adds children to existing parent.
    /// </summary>
    /// <param name="parent">Parameter parent specifies Parent of ISCLNode Type. </param>
    /// <param name="firstChild">Parameter firstChild specifies First Child of ISCLNode Type.</param>
    /// <param name="lastChild">Parameter lastChild specifies Last Child of ISCLNode Type.</param>
    /// <returns>Parent with children of ISCLNode Type.</returns>
    public ISCLNode AddChildrenToExistingParent(ISCLNode parent, ISCLNode firstChild, ISCLNode lastChild)
    {
      // As in BuildTree, the ends are raised to top level and cut before parent is checked, so a
      // null parent throws only after the nodes have already been detached.
      firstChild = Find(firstChild);
      lastChild = Find(lastChild);
      firstChild = firstChild.CutSiblings(lastChild);
      if (parent == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      parent.AddChild(firstChild);
      return parent;
    }

    /// <summary>
    /// Removes the extra rot stmt node.
    /// </summary>
    /// <param name="extraRootStmt">The extra root stmt.</param>
    public void RemoveExtraRootStmtNode(ISCLNode extraRootStmt)
    {
      extraRootStmt = Find(extraRootStmt);
      ISCLNode prevNode = extraRootStmt.PrevSib;
      ISCLNode nextNode = extraRootStmt.NextSib;
      extraRootStmt = extraRootStmt.Cut();
      // The cut node's children are lifted out as one chain and put where it stood.
      ISCLNode firstChild = extraRootStmt.FirstChild.CutSiblings(null);
      if (prevNode != null)
      {
        prevNode.InsertAfter(firstChild);
      }
      else if (nextNode != null)
      {
        nextNode.InsertBefore(firstChild);
      }
      else
      {
        m_Result.AddChild(firstChild);
      }

      ((IDisposable)extraRootStmt).Dispose();
      RemoveExtraEndOfFileTokenNodes(m_Result.LastChild);
    }

    /// <summary>
    /// Removes the extra end of file token nodes.
    /// </summary>
    /// <param name="node">The node.</param>
    public void RemoveExtraEndOfFileTokenNodes(ISCLNode node)
    {
      if (node != null)
      {
        // The loop walks backwards from the given node and removes each node whose deep text is
        // empty, stopping at the first non-empty node.
        while (node != null && node.DeepText.Length == 0)
        {
          ISCLNode prevNode = node.PrevSib;
          node.Cut();
          IDisposable disposable = node as IDisposable;
          if (disposable != null)
          {
            disposable.Dispose();
          }

          node = prevNode;
        }
      }
    }

    /// <summary>
    /// Removes the extra end of file token nodes2.
    /// </summary>
    /// <param name="node">The node.</param>
    public void RemoveExtraEndOfFileTokenNodes2(ISCLNode node)
    {
      if (node != null)
      {
        if (node.DeepText.Length == 0)
        {
          // If the given node is empty, the walk restarts from the last child of its parent, so
          // empty siblings after the node are removed too. A node without a parent throws here.
          node = node.Parent.LastChild;
        }

        while (node != null && node.DeepText.Length == 0)
        {
          ISCLNode prevNode = node.PrevSib;
          node.Cut();
          ((IDisposable)node).Dispose();
          node = prevNode;
        }
      }
    }

    /// <summary>
    /// This method find the strongest parent between the given node and m_result
    /// For eg: we pass a ident(node) as hoghest parent then this method returns
    /// root-expression(which is immediate parent which is just below m_result).
    /// </summary>
    /// <param name="node">The node.</param>
    /// <returns> highest parent between the given node and m_result</returns>
    private ISCLNode Find(ISCLNode node)
    {
      // The node must lie under the root and must not be the root itself; otherwise a MissingNode
      // error is raised.
      if (node == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
      }

      if (node == m_Result)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.MissingNode));
      }

      // The walk climbs until it reaches the child of the root. A node outside the tree runs up to
      // null and gets the MissingNode error.
      while (node != null && node.Parent != m_Result)
      {
        node = node.Parent;
      }

      if (node == null)
      {
        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.MissingNode));
      }

      return node;
    }

    /// <summary>
    /// Adds the last.
    /// </summary>
    /// <param name="node">The node.</param>
    public void AddLast(ISCLNode node)
    {
      m_Result.AddChild(node);
    }

    /// <summary>
    /// Adds the child before new line and whitespace.
    /// </summary>
    /// <param name="node">The node.</param>
    public void AddChildBeforeNewLineAndWhitespace(ISCLNode node)
    {
      ISCLNode child = m_Result.LastChild;
      ISCLNode newLine = child;
      // The walk goes back over trailing non-construct nodes so that the new node lands before the
      // first of them.
      if (child != null && TreeManagerUtil.GetInstance.IsNonConstructNode(child))
      {
        while (child != null && TreeManagerUtil.GetInstance.IsNonConstructNode(child))
        {
          newLine = child;
          child = child.PrevSib;
        }
      }

      // When the root is empty, newLine is null here.
      if (TreeManagerUtil.GetInstance.IsNonConstructNode(newLine))
      {
        newLine.InsertBefore(node);
        return;
      }

      m_Result.AddChild(node);
    }

    /// <summary>
    /// Checks the hash and add with identifier.
    /// </summary>
    /// <param name="semanticManager">The semantic manager.</param>
    /// <param name="node">The node.</param>
    /// <param name="textOfCurrNode">The text of curr node.</param>
    public void CheckHashAndAddWithIdentifier(ISemanticManager semanticManager, ISCLNode node, string textOfCurrNode)
    {
      if (semanticManager == null)
      {
        return;
      }

      if (node == null)
      {
        return;
      }

      if (textOfCurrNode == null)
      {
        return;
      }

      ISCLNode lastChild = m_Result.LastChild;
      if (lastChild != null)
      {
        if (lastChild.ClassType == SCLNodeType.INTERNALERROR)
        {
          string lastChildText = lastChild.DeepText;
          // A trailing "#" on an internal-error node is moved onto the current text unless that
          // text already starts with "#" or a quote. The error is then reported again with the
          // shortened text.
          if (lastChildText.EndsWith("#", StringComparison.InvariantCultureIgnoreCase) &&
            !(textOfCurrNode.StartsWith("#", StringComparison.InvariantCultureIgnoreCase) ||
            textOfCurrNode.StartsWith("\"", StringComparison.InvariantCultureIgnoreCase)))
          {
            string message = semanticManager.ErrorHandler.DeleteExistingMessages(lastChild);
            lastChild.TEBase = lastChildText.Remove(lastChildText.Length - 1);
            if (message != null)
            {
              semanticManager.ErrorHandler.ReportErrorMessage(new PLLMessage(message, lastChild, new object[] { lastChild.DeepText }, MessageSeverity.Error), lastChild);
            }

            textOfCurrNode = "#" + textOfCurrNode;
          }
        }
      }

      node.TEBase = textOfCurrNode;
    }

    /// <summary>
    /// Appends the text to last node.
    /// </summary>
    /// <param name="text">The node.</param>
    public void AppendTextToLastNode(string text)
    {
      // The root must have at least one child here.
      m_Result.LastChild.TEBase += text;
    }

    /// <summary>
    /// Determines whether [is comment in between] [the specified first node].
    /// </summary>
    /// <param name="firstNode">The first node.</param>
    /// <param name="secondNode">The second node.</param>
    /// <returns>
    /// true if [is comment in between] [the specified first node]; otherwise, false.
    /// </returns>
    public bool IsCommentInBetween(ISCLNode firstNode, ISCLNode secondNode)
    {
      if (firstNode == null)
      {
        return false;
      }

      ISCLNode tempNode = firstNode.NextSib;
      // secondNode must follow firstNode in the same sibling chain; otherwise the walk reaches
      // null and throws.
      while (tempNode != secondNode)
      {
        if (tempNode.ClassType == SCLNodeType.COMMENT || tempNode.ClassType == SCLNodeType.LINECOMMENT || tempNode.ClassType == SCLNodeType.NEWLINE || tempNode.ClassType == SCLNodeType.EMPTYLINE)
        {
          return true;
        }

        tempNode = tempNode.NextSib;
      }

      return false;
    }
    #endregion
  }
}
