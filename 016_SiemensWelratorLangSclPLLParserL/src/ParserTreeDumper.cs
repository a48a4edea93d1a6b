/*
 * Writes a parsed SCL tree to disk as a Graphviz DOT graph, and next to it an XML file holding the
 * root node's XML text. DumpTree opens the .dot file and walks the tree breadth first with a
 * queue. For each node it reaches, MakeEntryOfNode writes one styled node line the first time that
 * node's hash code is seen, and MakeEdgeBetweenNodes writes a parent-to-child edge labelled with
 * the child's position. GetChildren collects children by index, and GetNodeClassName picks the key
 * into the style table that the constructor fills. The ID counter, the hash-to-ID map and the
 * writer are instance fields shared by these methods across calls, and Dispose releases the writer
 * and clears the maps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{

    /// <summary>
    /// Implements IDisposable because the StreamWriter for the graph file is kept in a field and
    /// used by the private helpers during DumpTree.
    /// </summary>
    public class ParserTreeDumper : IDisposable
    {
        /// <summary>
        /// This is an instance of Queue.Using this queue we traverse the
        /// parse tree and build the out put file.
        /// </summary>
        private Queue<ISCLNode> m_TraversalQueue;
        /// <summary>
        /// This is pointer to the output file we need to generate.
        /// </summary>
        private StreamWriter m_DumpFile;
        /// <summary>
        /// This variable tracks the node being visited currently.
        /// </summary>
        private int m_UniqueID;
        /// <summary>
        /// This is Dictionary to track the order in which nodes are read from
        /// the tree.
        /// </summary>
        private Dictionary<int, int> m_NodeAndId = new Dictionary<int, int>();
        /// <summary>
        /// This dictionary contains a mapping for node and its attributes like
        /// color,shape of or output static graph.
        /// </summary>
        private Dictionary<string, DumperNodeAttributes> m_NodeAndAttributes = new Dictionary<string, DumperNodeAttributes>();

        /// <summary>
        /// Adds one each time DumpTree finds the log directory, before any file is written.
        /// </summary>
        private int m_FileCount = 0;

        /// <summary>
        /// Set by Dispose(bool), so a second Dispose call skips the cleanup.
        /// </summary>
        private bool m_Disposed;

        /// <summary>
        /// The style table is filled once here, and every later dump on this instance reads from
        /// it.
        /// </summary>
        public ParserTreeDumper()
        {
            InitializeNodeAttributes();
        }
        /// <summary>
        /// This methods initializes the node attributes in the dictionary
        /// </summary>
        private void InitializeNodeAttributes()
        {
            // Each key is a node name as returned by GetNodeClassName. Each value holds a shape
            // and two hex colors, which MakeEntryOfNode reads back as Shape, FillColor and
            // TextColor. Dictionary.Add throws on a duplicate key, so a name may appear only once
            // in this list.
            m_NodeAndAttributes.Add("SCLBlank", new DumperNodeAttributes("ellipse", "#FFFFFF", "#000000"));
            m_NodeAndAttributes.Add("SCLCallInfo", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLCaseElem", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLCaseRange", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLCaseSRange", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLComment", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLConst", new DumperNodeAttributes("ellipse", "#FF99FF", "#000000"));
            m_NodeAndAttributes.Add("SCLDeliBoxC", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLDeliBoxO", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLDeliBracC", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLDeliBracO", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLDeliColon", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLDeliComma", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLDeliDot", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLExpression", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLFiSt", new DumperNodeAttributes("ellipse", "#000000", "#FFFFFF"));
            m_NodeAndAttributes.Add("SCLFold", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLFoldCASE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLFoldedStatement", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLFoldFOR", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLFoldIF", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLFoldREPEAT", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLFoldWHILE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKeyword", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKeywordFoldEnd", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwBY", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwDO", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwELSE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwELSIF", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwEND_CASE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwEND_FOR", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwEND_IF", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwEND_REPEAT", new DumperNodeAttributes("ellipse", "#FF9900", "#000000"));
            m_NodeAndAttributes.Add("SCLKwEND_WHILE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwOF", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwTHEN", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwTO", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLKwUNTIL", new DumperNodeAttributes("ellipse", "#FF9900", "#000000"));
            // SCLLabel is the only entry drawn as a rectangle; every other entry here is an
            // ellipse.
            m_NodeAndAttributes.Add("SCLLabel", new DumperNodeAttributes("rectangle", "#99FF66", "#000000"));
            m_NodeAndAttributes.Add("SCLLC", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLNL", new DumperNodeAttributes("ellipse", "#666666", "#FFFFFF"));
            m_NodeAndAttributes.Add("SCLOpAAND", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpAND", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpAs", new DumperNodeAttributes("ellipse", "#99FFFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpdAccess", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpDiv", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpE", new DumperNodeAttributes("ellipse", "#CCFF33", "#000000"));
            m_NodeAndAttributes.Add("SCLOpElipse", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOperator", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpG", new DumperNodeAttributes("ellipse", "#CCFF33", "#000000"));
            m_NodeAndAttributes.Add("SCLOpGE", new DumperNodeAttributes("ellipse", "#CCFF33", "#000000"));
            m_NodeAndAttributes.Add("SCLOpIDiv", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpL", new DumperNodeAttributes("ellipse", "#CCFF33", "#000000"));
            m_NodeAndAttributes.Add("SCLOpLE", new DumperNodeAttributes("ellipse", "#CCFF33", "#000000"));
            m_NodeAndAttributes.Add("SCLOpMi", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpMOD", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpMul", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpNOT", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpOR", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpPara", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpPl", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpPo", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpU", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLOpXOR", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLParam", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLResult", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLRootStatements", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatement", new DumperNodeAttributes("ellipse", "#FFFF66", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementCASE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementCONTINUE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementEXIT", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementFOR", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementGOTO", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementIF", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementREPEAT", new DumperNodeAttributes("ellipse", "#FF9900", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementRETURN", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLStatements", new DumperNodeAttributes("ellipse", "#FFFF00", "#000000"));
            m_NodeAndAttributes.Add("SCLStatementWHILE", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            // SCLSub, SCLSymDB and SCLSymPa are the names GetNodeClassName forces from ClassType.
            // These entries therefore match nodes by their node type, not by their runtime class
            // name.
            m_NodeAndAttributes.Add("SCLSub", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLSymCall", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLSymDB", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLSymLabel", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLSymPa", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLSymVar", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            m_NodeAndAttributes.Add("SCLToken", new DumperNodeAttributes("ellipse", "#CCCCFF", "#000000"));
            // A name that is missing from this table still gets drawn, using the fallback style
            // chosen in MakeEntryOfNode.
            m_NodeAndAttributes.Add("SCLUserToken", new DumperNodeAttributes("ellipse", "#FF0000", "#FFFFFF"));
        }

        /// <summary>
        /// The method returns the child nodes for the given parent.
        /// </summary>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        public ICollection<ISCLNode> GetChildren(ISCLNode parentNode)
        {
            // A new list is returned on every call, so a null parent or a childless node gives an
            // empty list, never null.
            ICollection<ISCLNode> childrenOfNode = new List<ISCLNode>();
            int childNum = 0;
            if (parentNode != null)
            {
                // The index only grows from 0, so in practice the loop ends through the null check
                // below.
                while (childNum >= 0)
                {
                    // Get the Child for the Current indexed number
                    ISCLNode childNode = parentNode.GetChild(childNum);
                    // Children are asked for by index 0, 1, 2 and so on, and the first null ends
                    // the scan. If GetChild returns null at index 1, any child at index 2 or later
                    // is not collected.
                    if (childNode == null)
                        break;
                    // Add the child to the Childrens' list
                    childrenOfNode.Add(childNode);
                    childNum++;
                }
            }
            // Because null children are never added, DumpTree's own null check on each child never
            // skips anything for lists built here.
            return childrenOfNode;
        }
        /// <summary>
        /// This method parses the name of class name of node and returns the class name.
        /// This method returns the class.Name for all nodes; for sub, param and DB symbol
        /// type nodes it returns "SCLSub", "SCLSymPa" and "SCLSymDB" respectively.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static string GetNodeClassName(ISCLNode node)
        {
            // Type.ToString gives the namespace-qualified name, and the last dot-separated segment
            // is kept. For example, "A.B.SCLConst" splits into 3 parts, so index 2 gives
            // "SCLConst".
            string className = node.GetType().ToString();
            int size = className.Split('.').Length;
            string nodename = className.Split('.')[size - 1];
            // For these three node types the ClassType value replaces the runtime class name;
            // every other type keeps the name found above.
            switch (node.ClassType)
            {
                case SCLNodeType.SCLSub: nodename = "SCLSub";
                    break;
                case SCLNodeType.SCLParam: nodename = "SCLSymPa";
                    break;
                case SCLNodeType.SCLSymDB: nodename = "SCLSymDB";
                    break;
            }
            return nodename;
        }

        /// <summary>
        /// This method retruns values to be pushed in the label text of graph
        /// attributes.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetLabelForNode(ISCLNode node)
        {

            StringBuilder labelText = new StringBuilder();
            string className = ParserTreeDumper.GetNodeClassName(node);
            // The "\\n" sequences put a literal backslash-n into the file, which DOT shows as a
            // line break inside the label.
            labelText.Append("Node: " + className);
            ISCLNode mirNode = node;
            if (mirNode.Text != null)
            {
                // Written as \" in the file so the quotes around the node text do not end the DOT
                // label string.
                labelText.Append("\\n Text: \\\"" + mirNode.Text + "\\\"");
            }
            // SI is appended only for nodes that implement ISCLBaseNode.
            ISCLBaseNode mirBaseNode = mirNode as ISCLBaseNode;
            if (mirBaseNode != null)
            {
                labelText.Append("\\n SI: " + mirBaseNode.SI);
            }
            // The type line is added only for expression nodes, using the TypeClass of their
            // SplType.
            ISCLExpression mirExpNode = mirNode as ISCLExpression;
            if (mirExpNode != null)
            {
                if (mirExpNode.SplType.TypeClass.ToString() != null)
                    labelText.Append("\\n Type: " + mirExpNode.SplType.TypeClass.ToString());
            }
            // For constants, the value comes from the symbol's constant info when a symbol exists,
            // and otherwise from TEBase. If ConstantInfo is null, the ?. yields null and the line
            // ends as "Val: " with nothing after it.
            if (mirNode.ClassType == SCLNodeType.SCLConst)
            {

                if (mirNode.Symbol != null)
                {

                    labelText.Append("\\n Val: " + mirNode.Symbol.ConstantInfo?.ValueText);
                }
                else if (mirNode.TEBase != null)
                {

                    labelText.Append("\\n Val: " + mirNode.TEBase);
                }
            }
            return labelText.ToString();
        }

        /// <summary>
        /// For an entry of a node in the m_NodeAndID dictionary.
        /// </summary>
        /// <param name="node"></param>
        private void MakeEntryOfNode(ISCLNode node)
        {
            // Nodes are identified by GetHashCode, so any node whose hash code is already in the
            // map gets no new node line.
            if (!m_NodeAndId.ContainsKey(node.GetHashCode()))
            {
                string shape = null;
                string fillColor = null;
                string textColor = null;
                // The node's DOT ID is the counter value at the moment of its first sighting.
                m_NodeAndId.Add(node.GetHashCode(), m_UniqueID);
                string nodeName = ParserTreeDumper.GetNodeClassName(node);
                // Names not found in the style table fall back to an ellipse with fill "#9999FF"
                // and text "#000000".
                if (m_NodeAndAttributes.ContainsKey(nodeName))
                {
                    DumperNodeAttributes tempAttributes = m_NodeAndAttributes[nodeName];
                    shape = tempAttributes.Shape;
                    fillColor = tempAttributes.FillColor;
                    textColor = tempAttributes.TextColor;
                }
                else
                {
                    shape = "ellipse";
                    fillColor = "#9999FF";
                    textColor = "#000000";
                }
                string nodeText = GetLabelForNode(node);
                // This produces a line such as: 3 [ label = "Node:
                // SCLNL",shape=ellipse,style=filled,fillcolor="#666666",fontcolor="#FFFFFF"].
                m_DumpFile.WriteLine("{0} [ label = \"{1}\",shape={2},style=filled,fillcolor=\"{3}\",fontcolor=\"{4}\"]",
                       m_NodeAndId[node.GetHashCode()], nodeText, shape, fillColor, textColor);
            }
            // The counter advances on every call, even for an already-known node, so IDs stay
            // distinct but may skip numbers. For example, if a repeated node is entered when the
            // counter is 4, no line is written and the next new node gets 5.
            m_UniqueID++;
        }
        /// <summary>
        /// This method labels the edge between two nodes in the parse tree.
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="childNode"></param>
        private void MakeEdgeBetweenNodes(ISCLNode parentNode, ISCLNode childNode, int branchNumber)
        {
            // Both nodes must already be in m_NodeAndId, or the indexer throws
            // KeyNotFoundException. DumpTree enters the root before its loop and enters each child
            // before calling this method. The two locals hold the DOT IDs taken from the map.
            int parentHashCode = m_NodeAndId[parentNode.GetHashCode()];
            int childHashCode = m_NodeAndId[childNode.GetHashCode()];
            // This writes a line such as: 0 -> 2 [ nColor = blue,label = 1], which means the
            // second child of node 0 is node 2.
            m_DumpFile.WriteLine("{0} -> {1} [ nColor = blue,label = {2}]", parentHashCode, childHashCode, branchNumber);
        }


        /// <summary>
        /// The .dot and .xml paths are built from logPath plus logFileName with an extension added.
        /// Nothing is written when root is null or when logPath does not exist. The IDs and the
        /// hash-to-ID map carry over from earlier calls on this same instance.
        /// </summary>
        public void DumpTree(ISCLNode root, string logFileName, string logPath)
        {
            if (root == null) return;
            try
            {
                if (Directory.Exists(logPath))
                {
                    m_FileCount++;
                    string logFilePath = Path.Combine(logPath, logFileName);
                    string tempPath = logFilePath + ".dot";
                    FileInfo graphFileInfo = new FileInfo(tempPath);
                    // An existing read-only .dot file ends the call before either file is touched.
                    if ((graphFileInfo.Exists) && (graphFileInfo.IsReadOnly))
                    {
                        return;
                    }
                    else
                    {
                        // FileMode.Create overwrites any existing writable file. The writer owns
                        // the stream, so closing the writer also closes the file.
                        FileStream fsSource = new FileStream(tempPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        m_DumpFile = new StreamWriter(fsSource);
                        ICollection<ISCLNode> childrenOfNode = null;

                        // The output is a single "digraph MIRTree { ... }" block, holding the node
                        // lines and edge lines written in between.
                        string startingString = @"digraph MIRTree";
                        string endingString = @"}";

                        m_DumpFile.Write(startingString);
                        m_DumpFile.WriteLine();
                        m_DumpFile.WriteLine("{");
                        m_DumpFile.WriteLine();
                        m_DumpFile.WriteLine();
                        // Queue is used to traverse the tree and put collected information in the output file.
                        m_TraversalQueue = new Queue<ISCLNode>();
                        m_TraversalQueue.Enqueue(root);
                        // The root gets its ID before the loop, so the first edge written has a
                        // valid parent ID.
                        MakeEntryOfNode(root);

                        ISCLNode tempNode = null;
                        // Because the traversal uses a queue, nodes are numbered and written level
                        // by level. Each parent's edges are written in its children's index order.
                        while (m_TraversalQueue.Count != 0)
                        {
                            tempNode = m_TraversalQueue.Dequeue();
                            childrenOfNode = GetChildren(tempNode);
                            if ((childrenOfNode != null) && (childrenOfNode.Count != 0))
                            {
                                // The count is the edge label. It counts only non-null children,
                                // so it matches the child's index in the list from GetChildren.
                                int count = 0;
                                foreach (ISCLNode child in childrenOfNode)
                                {
                                    if (child != null)
                                    {
                                        MakeEntryOfNode(child);
                                        MakeEdgeBetweenNodes(tempNode, child, count);
                                        // Each child is enqueued every time it is reached, whether
                                        // or not MakeEntryOfNode wrote a line for it.
                                        m_TraversalQueue.Enqueue(child);
                                        count = count + 1;
                                    }
                                }
                            }
                        }
                        m_DumpFile.WriteLine();
                        m_DumpFile.WriteLine();
                        m_DumpFile.Write(endingString);
                        // Closing here flushes the graph and releases the file before the XML
                        // step. As a result, a read-only .xml still leaves a complete .dot file
                        // behind.
                        m_DumpFile.Close();
                        // To create Parse Tree XML
                        string tempPathXml = logFilePath + ".xml";
                        FileInfo xmlFileInfo = new FileInfo(tempPathXml);
                        // As with the .dot file, an existing read-only .xml file makes the method
                        // return, here without writing the XML.
                        if ((xmlFileInfo.Exists) && (xmlFileInfo.IsReadOnly))
                        {
                            return;
                        }
                        else
                        {
                            XmlTextWriter dump = new XmlTextWriter(tempPathXml, null);
                            // WriteRaw writes root.XML as it is, without escaping or checking, so
                            // whatever markup the string holds becomes the file's content.
                            dump.WriteRaw(root.XML);
                            dump.Close();
                        }
                    }
                }
            }
            catch (IOException)
            {
                // Each catch rethrows with throw;, keeping the original stack trace. Exception
                // types not listed here also pass up to the caller unchanged.
                throw;
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (XmlException)
            {
                throw;
            }
        }
        /// <summary>
        /// This follows the standard dispose pattern. SuppressFinalize is called because cleanup
        /// has already been done here.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Cleanup of managed fields runs only when disposing is true, which is the case for the
        /// call from Dispose().
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.m_Disposed)
                if (disposing)
                {
                    // m_DumpFile stays null until the first DumpTree that gets past the read-only
                    // check. After a completed dump it is already closed, and this Dispose call
                    // releases it again.
                    if (this.m_DumpFile != null)
                        this.m_DumpFile.Dispose();
                    this.m_DumpFile = null;
                    this.m_TraversalQueue = null;
                    this.m_NodeAndId = null;
                    // With the maps set to null, a later DumpTree on this instance throws
                    // NullReferenceException once MakeEntryOfNode reads m_NodeAndId.
                    this.m_NodeAndAttributes = null;
                }
            // The flag is set even when disposing is false, so the object counts as disposed
            // whichever way this method was reached.
            this.m_Disposed = true;
        }
    }
}
