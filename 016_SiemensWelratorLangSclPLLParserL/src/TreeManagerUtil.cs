/*
 * Keeps one shared helper that rearranges SCL tree nodes and turns a block-comment string into a
 * comment subtree. BuildNode and ReplaceNode each record a node's neighbours and parent, cut it
 * out, and put another node in the same slot. BuildTreeForBlockComment asks GetSubstringOfComment
 * for the first comment that closes, builds a node for it, pushes that node on a stack and
 * collapses its text to one "\r" marker. Because of this, inner comments are built first, and the
 * outer comments take them back off the stack.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    
    public  class TreeManagerUtil
    {
        /// <summary>
        /// Although empty, the explicit static constructor stops the type from being marked
        /// beforefieldinit, so m_Instance is created on the first use of the type.
        /// </summary>
        static TreeManagerUtil ()

        {
        }


        /// <summary>
        /// The constructor is private, so every caller shares this one instance through
        /// GetInstance.
        /// </summary>
        private static readonly TreeManagerUtil m_Instance = new TreeManagerUtil();

        
        private TreeManagerUtil()
        {
        }

        
        public static TreeManagerUtil GetInstance { get { return m_Instance; } }        

        /// <summary>
        /// Wraps child in parent: child is detached and becomes parent's child, and parent takes
        /// child's former place. Throws ParserException if either argument is null, and returns
        /// parent.
        /// </summary>
        public ISCLNode BuildNode(ISCLNode parent, ISCLNode child)
        {

            if (null == parent)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            if (null == child)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            ISCLNode prevSib = null;
            ISCLNode nextSib = null;
            ISCLNode parentNode = null;

            // The neighbours are captured before Cut, because after the cut the child no longer
            // reports its old position.
            prevSib = child.PrevSib;
            nextSib = child.NextSib;
            parentNode = child.Parent;
            child = child.Cut();
            parent.AddChild(child);
            // The slot is restored through the previous sibling first, then the next sibling, and
            // for an only child by appending to the old parent.
            if ( null != prevSib)
            {
                prevSib.InsertAfter(parent);

            }
            else if ( null != nextSib)
            {
                nextSib.InsertBefore(parent);
            }
            else
            {
                parentNode.AddChild(parent);
            }
            return parent;
        }

        
        public ISCLNode BuildTreeForBlockComment(ISemanticManager semanticManager, string comment)
        {

            Stack<ISCLNode> commentOrMlcNodeStack = new Stack<ISCLNode>();
            Stack<ISCLNode> mlcStack = new Stack<ISCLNode>();
            if (comment == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            else
            {
                // Input carriage returns are removed so that every later "\r" marks an
                // already-built node.
                comment = comment.Replace("\r", null);
                char[] commentArray = comment.ToCharArray();

                // The loop stops once the whole text has shrunk to a single marker, whose node is
                // then on top of the stack.
                while (comment != "\r")
                {
                    int start;
                    int end;
                    string commentSubstring;

                    // comment is passed by ref because a closing "*§)" may be inserted into it.
                    // start and end give the inclusive span to collapse.
                    commentSubstring = GetSubstringOfComment(ref comment, commentArray, out start, out end);

                    if (MLCFeatureToggles.Instance.IsON && commentSubstring.StartsWith("(/*"))
                    {
                        commentOrMlcNodeStack.Push(MlcTreeCreator.GetInstance.BuildTreeForMultiLingualComment(semanticManager, commentSubstring));
                    }
                    else if (commentSubstring.Contains("\r"))
                    {
                        // Splitting yields one more piece than there are markers, so exactly one
                        // node is popped per marker.
                        string[] temp = commentSubstring.Split('\r');
                        for (int index = 1; index < temp.Length; index++)
                        {
                            // Moving the nodes to a second stack reverses them, so the node for
                            // the leftmost marker is popped first. For example, inner comments A
                            // then B come off mlcStack as A then B.
                            mlcStack.Push(commentOrMlcNodeStack.Pop());
                        }
                        commentOrMlcNodeStack.Push(BuildTreeForNestedBlockComment(semanticManager, commentSubstring, mlcStack));
                    }
                    else
                    {
                        commentOrMlcNodeStack.Push(BuildTreeForSimpleBlockComment(semanticManager, commentSubstring));
                    }
                    // The span is replaced by one marker, and the array is refreshed so the next
                    // scan sees the shortened text.
                    comment = comment.Remove(start, (end - start + 1));
                    comment = comment.Insert(start, "\r");
                    commentArray = comment.ToCharArray();

                }
            }

            return commentOrMlcNodeStack.Pop();
        }

        
        private string GetSubstringOfComment(ref string comment, char[] commentArray, out int start, out int end)
        {

            int startSimple = -1;
            int endSimple = -1;
            int startMultilingual = -1;
            int endMultilingual = -1;
            int index = 0;
            while (true)
            {
                // 1st check ob simple comment "(*  ...  *)"
                if (index < commentArray.Length - 1 && commentArray[index] == '(' && commentArray[index + 1] == '*')
                {
                    // Each later "(*" overwrites the start, so the block chosen is the innermost
                    // one that closes first.
                    startSimple = index;
                    index++;
                }

                else if (index < commentArray.Length - 1 && commentArray[index] == '*' && commentArray[index + 1] == ')')
                {
                    endSimple = index + 1;
                    index++;
                    break;
                }
                // 2nd check ob multilingual comment "(/* ... */)"
                else if (index < commentArray.Length - 2 && startMultilingual == -1 && commentArray[index] == '(' && commentArray[index + 1] == '/' && commentArray[index + 2] == '*')
                {
                    // A multilingual opener met before any "*)" wins, even inside an open simple
                    // comment.
                    startMultilingual = index;
                    endMultilingual = GetEndIndexOfMultilingualComment(comment, startMultilingual);
                    if (endMultilingual != -1)
                    {
                        break;
                    }
                    else
                    {
                        comment = comment.Insert(startMultilingual + "(/*".Length, "*§)");
                        endMultilingual = startMultilingual + "(/*".Length + ("*§)".Length - 1);
                        break;

                    }

                }

                // wenn es zu keinem der unten aufgeführten Besonderheiten gekommen ist, einfach weiter zählen
                if (index == commentArray.Length - 1)
                {
                    // If the last character is reached without a "*)", the rest of the text is the
                    // body.
                    endSimple = index;
                    break;
                }
                index++;
            }


            string commentBlock;
            if (startMultilingual != -1 && endMultilingual != -1)
            {
                commentBlock = comment.Substring(startMultilingual, endMultilingual - startMultilingual + 1);
                start = startMultilingual;
                end = endMultilingual;
            }
            else
            {
                commentBlock = comment.Substring(startSimple, endSimple - startSimple + 1);
                start = startSimple;
                end = endSimple;
            }
                                    
            return commentBlock;
        }

        private int GetEndIndexOfMultilingualComment(string comment, int startOfMultiLingualComment)
        {
            // The search starts after the three-character opener, so the opener's own "*" cannot
            // match.
            int indexEndWithMultilingualComment = comment.IndexOf("*§)", startOfMultiLingualComment + "(/*".Length, StringComparison.OrdinalIgnoreCase);
            int indexEndWithSimpleComment = comment.IndexOf("*/)", startOfMultiLingualComment + "(/*".Length, StringComparison.OrdinalIgnoreCase);
            int endOfMultiLingualComment;
            int searchStringLength;
            if (indexEndWithMultilingualComment == -1)
            {
                endOfMultiLingualComment = indexEndWithSimpleComment;
                searchStringLength = "*/)".Length;
            }
            else if (indexEndWithSimpleComment == -1 || indexEndWithMultilingualComment < indexEndWithSimpleComment)
            {
                endOfMultiLingualComment = indexEndWithMultilingualComment;
                searchStringLength = "*§)".Length;

            }
            else
            {
                endOfMultiLingualComment = indexEndWithSimpleComment;
                searchStringLength = "*/)".Length;
            }
            if (endOfMultiLingualComment == -1)
            {
                return endOfMultiLingualComment;
            }
            endOfMultiLingualComment = endOfMultiLingualComment + searchStringLength - 1;
            return endOfMultiLingualComment;
        }

        
        /// <summary>
        /// Splits the body at the markers; each piece becomes BlockBodyPart nodes for its non-empty
        /// lines, with a BlockBreak between lines. A node popped from tempStack goes where each
        /// marker stood. BlockEnd is added only if the text ends with "*)". Throws on null or empty
        /// input.
        /// </summary>
        private ISCLNode BuildTreeForNestedBlockComment(ISemanticManager semanticManager, string commentBlock, Stack<ISCLNode> tempStack)
        {
            ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;
            ISCLNode block = nodeCreator.Create(SCLNodeType.B_Block);
            ISCLNode blockBody = nodeCreator.Create(SCLNodeType.BB_BlockBody);
            block.AddChild(blockBody);

            if (String.IsNullOrEmpty(commentBlock))
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            else
            {
                string commentRemoveCommentIdentifier = commentBlock.Substring(2);
                string commentBlockWithoutIdentifier;
                if (commentRemoveCommentIdentifier.EndsWith("*)"))
                {
                    // Two characters are dropped from each end, so "(* x *)" gives " x ".
                    commentBlockWithoutIdentifier = commentBlock.Substring(2, (commentBlock.Length - 4));
                }
                else
                {
                    commentBlockWithoutIdentifier = commentBlock.Substring(2, commentBlock.Length - 2);
                }

                string[] commentLines = commentBlockWithoutIdentifier.Split('\r');

                string[] splittedCommentLine;
                for (int startRowNr = 0; startRowNr < commentLines.Length; startRowNr++)
                {
                    splittedCommentLine = commentLines[startRowNr].Split('\n');
                    for (int startNodeNr = 0; startNodeNr < splittedCommentLine.Length; startNodeNr++)
                    {
                        splittedCommentLine[startNodeNr] = splittedCommentLine[startNodeNr].Replace("\n", string.Empty);

                        if (splittedCommentLine[startNodeNr].Length > 0)
                        {
                            ISCLNode commentPart = nodeCreator.Create(SCLNodeType.BBP_BlockBodyPart);

                            commentPart.TEBase = splittedCommentLine[startNodeNr];
                            blockBody.AddChild(commentPart);
                        }

                        if (startNodeNr != splittedCommentLine.Length - 1)
                        {
                            blockBody.AddChild(nodeCreator.Create(SCLNodeType.BR_BlockBreak));
                        }
                    }

                    // There is no pop after the last piece, so the number of pops matches the
                    // number of markers.
                    if (startRowNr != commentLines.Length - 1)
                    {
                        blockBody.AddChild(tempStack.Pop());
                    }
                }
                if (commentRemoveCommentIdentifier.EndsWith("*)"))
                {
                    blockBody.AddChild(nodeCreator.Create(SCLNodeType.BE_BlockEnd));
                }


            }
            return block;
        }

        
        /// <summary>
        /// Like the nested builder but without markers. For example, "(* x\ny *)" gives " x",
        /// BlockBreak, "y ", then BlockEnd.
        /// </summary>
        private ISCLNode BuildTreeForSimpleBlockComment(ISemanticManager semanticManager, string commentBlock)
        {
            ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;
            ISCLNode block = nodeCreator.Create(SCLNodeType.B_Block);
            ISCLNode blockBody = nodeCreator.Create(SCLNodeType.BB_BlockBody);
            block.AddChild(blockBody);

            if (String.IsNullOrEmpty(commentBlock))
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            else
            {
                string commentRemoveCommentIdentifier = commentBlock.Substring(2);
                string commentBlockWithoutIdentifier;
                if (commentRemoveCommentIdentifier.EndsWith("*)"))
                {
                   commentBlockWithoutIdentifier = commentBlock.Substring(2,commentBlock.Length-4);
                }
                else
                {
                    commentBlockWithoutIdentifier = commentBlock.Substring(2, commentBlock.Length-2);
                }
                string[] commentLines = commentBlockWithoutIdentifier.Split('\n');

                for (int startNodeNr = 0; startNodeNr < commentLines.Length; startNodeNr++)
                {
                    commentLines[startNodeNr] = commentLines[startNodeNr].Replace("\n", string.Empty);
                    if (commentLines[startNodeNr].Length > 0)
                    {
                        ISCLNode commentPart = nodeCreator.Create(SCLNodeType.BBP_BlockBodyPart);

                        commentPart.TEBase = commentLines[startNodeNr];
                        blockBody.AddChild(commentPart);
                    }

                    // A break is added even after an empty piece, so blank lines still produce
                    // their breaks.
                    if (startNodeNr != commentLines.Length - 1)
                    {
                        blockBody.AddChild(nodeCreator.Create(SCLNodeType.BR_BlockBreak));
                    }
                }
                if (commentRemoveCommentIdentifier.EndsWith("*)"))
                {
                    blockBody.AddChild(nodeCreator.Create(SCLNodeType.BE_BlockEnd));
                }
            }

            return block;
        }

        /// <summary>
        /// Puts newNode in oldNode's slot, in the same sibling-then-parent order as BuildNode. It
        /// then disposes the detached oldNode and returns newNode, and throws if either argument is
        /// null.
        /// </summary>
        public ISCLNode ReplaceNode(ISCLNode oldNode, ISCLNode newNode)
        {
            if (null == oldNode)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            if (null == newNode)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            ISCLNode prevSib = null;
            ISCLNode nextSib = null;
            ISCLNode parentNode = null;

            prevSib = oldNode.PrevSib;
            nextSib = oldNode.NextSib;
            parentNode = oldNode.Parent;
            oldNode = oldNode.Cut();
            if (null == newNode)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            if (null != prevSib)
            {
                prevSib.InsertAfter(newNode);

            }
            else if (null != nextSib)
            {
                nextSib.InsertBefore(newNode);
            }
            else
            {
                parentNode.AddChild(newNode);
            }
            (oldNode as IDisposable).Dispose();
            return newNode;
        }

        
        /// <summary>
        /// True for blank nodes and the listed node kinds; throws ParserException on null.
        /// </summary>
        public bool IsNonConstructNode(ISCLNode node)
        {
            if (null == node)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
            }
            return (node is ISCLBlank || node.ClassType == SCLNodeType.AP_SM_PLAIN || node.ClassType == SCLNodeType.B_Block || node.ClassType == SCLNodeType.USAGE_LOCATION || node.ClassType == SCLNodeType.BR_BlockBreak || node.ClassType == SCLNodeType.CHARACTER_REFERENCE_IN_USA_LOCATION);
        }




    }//class


}//namespace
