/*
 * Turns topology component records into one XML topology string, and can also parse a text
 * topology dump into those same records. On the XML side, MakeXmlTopology splits the records into
 * one group per CU and hands each group to MakeXmlCuTopology. That method tags components that
 * share a node serial number and envelope order number as containers, then repeatedly picks the
 * first unused component and follows its ports recursively through MakeComponentNode and
 * MakeContainerNode. Finally, ReviewLinkComponentNodes fills in the link placeholders. On the
 * parsing side, MakeComponentsFromFileInfo cuts the target or active section out of the file and
 * ReadTopology walks its labelled lines with GetValue and GetPortOrIdValue. The builder keeps
 * per-group state in m_cComponentsToUse, which is rebuilt at the start of every MakeXmlCuTopology
 * call.
 */
namespace Siemens.Elsavel.Operate.Services
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using Siemens.Elsavel.Operate.Services;
    using TelriVio;

    /// <summary>
    /// C# class to build an XML topology from <see cref="TopologyComponent"/> C++ structures.
    /// </summary>
    class XmlTopologyBuilder
    {
        /// <summary>
        /// Element and attribute names shared by MakeLinkNode, which writes the link placeholders,
        /// and ReviewLinkComponentNodes, which finds and rewrites them, so both sides always use
        /// the same spelling.
        /// </summary>
        private string m_sLinkComponent = "linkComponent";
        private string m_sHwSerialNo = "hwSerialNo";
        private string m_sName = "name";

        /// <summary>
        /// Per-component bookkeeping for one CU group: the record itself, whether it has already
        /// been written into the XML tree, and its container group.
        /// </summary>
        struct ComponentToUse
        {
            internal TopologyComponent comp;
            internal Boolean used;
            /// <summary>
            /// 0 means the component is not part of a container; any positive value is a group id
            /// handed out by FindContainerComponents, and every component with the same value is
            /// emitted inside one containerComponent element.
            /// </summary>
            internal int containerId;
        }

        /// <summary>
        /// Working set for the CU group currently being built; MakeXmlCuTopology resizes and clears
        /// it per group, and the recursive node builders update the used flags through it.
        /// </summary>
        private ComponentToUse[] m_cComponentsToUse;
        /// <summary>
        /// Loop flag for MakeXmlCuTopology; it becomes true once AllComponentsUsed finds no unused
        /// entry in m_cComponentsToUse.
        /// </summary>
        private Boolean m_bAllComponentsUsed;

        /// <summary>
        /// Builds the whole document: a topology root, one run of component subtrees per CU group,
        /// then the link rewrite pass. Any exception is logged and the method returns an empty
        /// string, because xmltopo is only assigned after every step has succeeded.
        /// </summary>
        internal string MakeXmlTopology(TopologyComponent[] components)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeXmlTopology()");
            string xmltopo = ""; 
            try
            {
                string sVersion = "1.1";

                XmlDocument doc = new XmlDocument();
                // The root element carries only the format version attribute; all CU subtrees
                // become its direct children.
                XmlNode pi = doc.CreateNode(XmlNodeType.Element, "topology", "");
                XmlAttribute at = doc.CreateAttribute("version");
                at.Value = sVersion;
                pi.Attributes.Append(at);
                doc.AppendChild(pi);

                // Each inner array is one CU together with the components that follow it in the
                // input order.
                List<TopologyComponent[]> cuList = MakeCuList(components);
                int i;
                // Groups are processed one after another into the same document, so their subtrees
                // appear under the root in group order.
                for (i = 0; i < cuList.Count; i++)
                {
                    MakeXmlCuTopology(ref doc, cuList[i]);
                }

                // Review link components
                ReviewLinkComponentNodes(ref doc, components);

                // The document is built without an XmlDeclaration node, so the declaration is
                // added as text in front of InnerXml.
                xmltopo = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + doc.InnerXml;
            }
            catch (Exception e)
            {
                // Logging the error here means callers cannot tell a failed build from an empty
                // one except by the empty return value.
                Logging.Log(TraceLevel.Error, SvcEnum.DrivesSvc, 100, e.Message + "\r\n" + e.StackTrace.ToString());
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeXmlTopology()");
            return xmltopo;
        }

        /// <summary>
        /// Rewrites every linkComponent placeholder. The placeholder's name holds a target drive
        /// object name; the first component whose driveObjName equals it supplies the real
        /// component name and hardware serial number, and a driveObject child is appended.
        /// Placeholders with no matching component keep their placeholder values.
        /// </summary>
        internal void ReviewLinkComponentNodes(ref XmlDocument xmlDoc, TopologyComponent[] components)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "XmlTopologyBuilder.ReviewLinkComponentNodes()");
            // The loop only changes attributes and appends driveObject children, so the set of
            // linkComponent elements being iterated does not change while it runs.
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName(m_sLinkComponent);
            foreach (XmlNode node in nodeList)
            {
                // MakeLinkNode always writes a name and an hwSerialNo attribute, so both lookups
                // in this loop find an attribute on placeholders it created.
                XmlNode nameNode = node.Attributes.GetNamedItem(m_sName);
                string oldname = nameNode.Value;
                foreach (TopologyComponent comp in components)
                {
                    // Matching is exact and case-sensitive, and the break means only the first
                    // matching component in the input array is used.
                    if (comp.driveObjName == nameNode.Value)
                    {
                        nameNode.Value = comp.name;
                        node.Attributes.SetNamedItem(nameNode);
                        Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   replaced \"" + oldname + "\" by \"" + comp.name + "\"");
                        XmlNode attrNode = node.Attributes.GetNamedItem(m_sHwSerialNo);
                        attrNode.Value = comp.hwSerialNo;
                        node.Attributes.SetNamedItem(attrNode);
                        XmlNode driveobjNode = MakeDriveObjectNode(xmlDoc, comp);
                        node.AppendChild(driveobjNode);
                        break;
                    }
                }
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "XmlTopologyBuilder.ReviewLinkComponentNodes()");
        }

        /// <summary>
        /// Splits the flat component list into CU groups. A new group starts whenever a component
        /// with id 1 appears whose driveObjName differs from that of the current CU. Example: ids
        /// 1(A), 2, 3, 1(A), 1(B), 4 give [1A, 2, 3, 1A] and [1B, 4], because the repeated 1(A)
        /// does not open a new group.
        /// </summary>
        internal List<TopologyComponent[]> MakeCuList(TopologyComponent[] components)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeCuList()");
            List<TopologyComponent[]> cuList = new List<TopologyComponent[]>();
            cuList.Clear();
            string cuName = "";
            TopologyComponent[] cuComps = null;
            Array.Resize(ref cuComps, 0);

            foreach (TopologyComponent comp in components)
            {
                // Components seen before the first id-1 entry are collected into a group of their
                // own, which is pushed as soon as the first CU arrives.
                if (comp.id == 1 && cuName != comp.driveObjName) // The CU has id 1 and appears every time in the topology...strangely
                {
                    // Only non-empty groups are stored, so an id-1 component at the very start
                    // does not produce an empty first group.
                    if (cuComps.Length > 0) // Push the found cu on the list
                    {
                        cuList.Add(cuComps);
                    }
                    cuName = comp.driveObjName;
                    Array.Resize(ref cuComps, 0);
                }
                // The array grows by one element per component, so a group of n components costs n
                // resizes.
                int n = cuComps.Length;
                Array.Resize(ref cuComps, n + 1);
                cuComps[n] = comp;
            }
            // The loop only pushes a group when the next CU starts, so the final group has to be
            // stored here.
            if (cuComps.Length > 0) // Store the last cu in the list
            {
                cuList.Add(cuComps);
            }

            Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   No. of CU's found = " + cuList.Count.ToString());
            Logging.StepOut(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeCuList()");
            return cuList;
        }

        /// <summary>
        /// Appends the subtrees for one CU group to the document root. It resets the bookkeeping,
        /// marks container groups, then keeps taking the first unused component as the start of a
        /// new top-level subtree until every component has been written. Normally the first subtree
        /// starts at the CU, because it comes first in the group.
        /// </summary>
        internal void MakeXmlCuTopology(ref XmlDocument xmlDoc, TopologyComponent[] components)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeXmlCuTopology()");
            if (components.Length > 0)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   Cu component: " + components[0].driveObjName);
            }
            else
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.DrivesSvc, 0, "   No Cu component in list!");
            }

            XmlNode rootNode = xmlDoc.DocumentElement;
            // Resizing keeps the array object but every entry is overwritten below, so no used
            // flag or container id carries over from a previous group.
            Array.Resize(ref m_cComponentsToUse, components.Length);
            for (int i = 0; i < components.Length; i++)
            {
                m_cComponentsToUse[i].comp = components[i];
                m_cComponentsToUse[i].used = false;
                m_cComponentsToUse[i].containerId = 0;
            }
            m_bAllComponentsUsed = false;

            // Before making the xml, we have to find and identify container components beside the CU!
            FindContainerComponents(m_cComponentsToUse);
            
            // Now build up the xml tree
            if (components.Length > 0)
            {
                XmlNode nodeToAdd = null;
                while (!m_bAllComponentsUsed)
                {
                    int index = 0;
                    m_bAllComponentsUsed = AllComponentsUsed(ref m_cComponentsToUse, out index);
                    if (!m_bAllComponentsUsed)
                    {
                        // Top-level subtrees have no parent, so no port of the starting component
                        // is turned into a parentComponent reference.
                        nodeToAdd = MakeComponentNode(xmlDoc, null, index, ref m_cComponentsToUse);
                        Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, nodeToAdd.InnerXml.ToString());
                    }
                    rootNode.AppendChild(nodeToAdd); // The first call of this methode SHOULD be with component 1, CU...
                }
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeXmlCuTopology()");
        }

        /// <summary>
        /// Returns true with index -1 when every entry is marked used. Otherwise it returns false
        /// and gives back the index of the first unused entry, so the outer loop always starts the
        /// next subtree at the lowest remaining position.
        /// </summary>
        private Boolean AllComponentsUsed(ref ComponentToUse[] components, out int index)
        {
            index = -1;
            Boolean bAllUsed = true;
            for (int i = 0; i < components.Length; i++)
            {
                if (!components[i].used)
                {
                    index = i;
                    bAllUsed = false;
                    break;
                }
            }
            return bAllUsed;
        }

        /// <summary>
        /// Pairs up components with different ids but the same non-empty nodeIdSerialNo and
        /// envelopeMlfb and gives them a shared container id. Example: ids 2, 3, 4 where 2 and 3
        /// share serial and envelope values get container 1 and id 4 stays 0. A further matching
        /// pair would then get 2. The array elements are structs, but the array itself is a
        /// reference, so these writes land in m_cComponentsToUse.
        /// </summary>
        private void FindContainerComponents(ComponentToUse[] components)
        {
            // This function finds 'components' created by more drive objects
            int containerId = 1; // The container id 0 is: not marked!
            Boolean bIncreaseContainerId = false;
            for (int i = 0; i < components.Length; i++)
            {
                // The id only advances after a row that marked something, so ids stay consecutive
                // and all matches found from one component i share a single id.
                if (bIncreaseContainerId) { containerId++; bIncreaseContainerId = false; }
                for (int j = 0; j < components.Length; j++)
                {
                    // Only unmarked partners are considered, so a component that already joined a
                    // container is not reassigned when a later row compares against it.
                    if (components[j].containerId == 0) // Not Yet set!
                    {
                        if (components[i].comp.id != components[j].comp.id)
                        {
                            if (components[i].comp.nodeIdSerialNo == components[j].comp.nodeIdSerialNo)
                            {
                                if (components[i].comp.envelopeMlfb == components[j].comp.envelopeMlfb)
                                {
                                    // An empty node serial number never forms a container, even
                                    // when both serial numbers and both envelope values are empty
                                    // and therefore equal.
                                    if (components[i].comp.nodeIdSerialNo.Length > 0)
                                    {
                                        components[i].containerId = containerId;
                                        components[j].containerId = containerId;
                                        bIncreaseContainerId = true; // Next container has another id!
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search for the first entry with the given component id; returns -1 when none
        /// matches. If ids repeat within a group, only the first occurrence is ever found.
        /// </summary>
        private int GetComponentIndex(int id, ComponentToUse[] components)
        {
            int index = -1;
            for (int i = 0; i < components.Length; i++)
            {
                if (id == components[i].comp.id)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Returns true when the node's own id attribute, or the id attribute of any ancestor found
        /// through ParentNode, equals the component id. Each visited node needs an integer id
        /// attribute, because Convert.ToInt32 throws on text that is not a number.
        /// </summary>
        private Boolean IsComponentParentNode(TopologyComponent comp, XmlNode node)
        {
            Boolean bParent = false;
            int id = Convert.ToInt32(node.Attributes.GetNamedItem("id").Value);
            if (id == comp.id) // It is the node itself
            {
                bParent = true;
            }
            else // It is maybe a parent node
            {
                // we have to check this against all tructured upwards node earlier, because it can be a parent in a container component...
               for (XmlNode parentnode = node.ParentNode; parentnode != null; parentnode = parentnode.ParentNode)
               {
                   id = Convert.ToInt32(parentnode.Attributes.GetNamedItem("id").Value);
                   if (id == comp.id)
                   {
                       bParent = true;
                       break;
                   }
               }
            }
            return bParent;
        }

        /// <summary>
        /// A short reference element (id, name, hwSerialNo) written into a port that points back at
        /// the component it was reached from, in place of expanding that component again.
        /// </summary>
        private XmlNode MakeParentNode(XmlDocument xmlDoc, TopologyComponent component)
        {
            XmlNode pi = xmlDoc.CreateNode(XmlNodeType.Element, "parentComponent", "");
            XmlAttribute at = xmlDoc.CreateAttribute("id");
            at.Value = component.id.ToString();
            pi.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sName);
            at.Value = component.name;
            pi.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sHwSerialNo);
            at.Value = component.hwSerialNo;
            pi.Attributes.Append(at);

            return pi;
        }

        /// <summary>
        /// Header element for a container group. It is filled from one member (MakeContainerNode
        /// passes the first one), so the order number and hardware serial number are that member's
        /// values.
        /// </summary>
        private XmlNode MakeContainerXmlNode(XmlDocument xmlDoc, TopologyComponent component)
        {
            XmlNode pi = xmlDoc.CreateNode(XmlNodeType.Element, "containerComponent", "");
            XmlAttribute at = xmlDoc.CreateAttribute("orderNumber");
            at.Value = component.mlfb.ToString();
            pi.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("envelopeOrderNumber");
            at.Value = component.envelopeMlfb;
            pi.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sHwSerialNo);
            at.Value = component.hwSerialNo;
            pi.Attributes.Append(at);

            return pi;
        }

        /// <summary>
        /// Placeholder for a port that leads to another drive object rather than to a component id.
        /// The fixed id "1" and the empty hwSerialNo are written here, and ReviewLinkComponentNodes
        /// later replaces the name and serial number.
        /// </summary>
        private XmlNode MakeLinkNode(XmlDocument xmlDoc, TopologyComponentPort port)
        {
            XmlNode pi = xmlDoc.CreateNode(XmlNodeType.Element, m_sLinkComponent, "");
            XmlAttribute at = xmlDoc.CreateAttribute("id");
            at.Value = "1";
            pi.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sName);
            at.Value = port.targetDriveObjName;
            pi.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sHwSerialNo);
            at.Value = "";
            pi.Attributes.Append(at);

            return pi;
        }
        /// <summary>
        /// Drive object reference built from the component's driveObj fields; it is used both
        /// inside component elements and when resolving link placeholders.
        /// </summary>
        private XmlNode MakeDriveObjectNode(XmlDocument xmlDoc, TopologyComponent component)
        {
            XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, "driveObject", "");
            XmlAttribute at = xmlDoc.CreateAttribute("id");
            at.Value = component.driveObjId.ToString();
            rootNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sName);
            at.Value = component.driveObjName;
            rootNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("typeId");
            at.Value = component.driveObjTypeId.ToString();
            rootNode.Attributes.Append(at);
            return rootNode;
        }

        /// <summary>
        /// Builds the full element for one component, with its attributes and the child elements
        /// driveObject, optional axis, nodeIdentifier, properties and versions. Ports are not
        /// written here; the callers append them afterwards.
        /// </summary>
        private XmlNode MakeComponentXml(XmlDocument xmlDoc, TopologyComponent component)
        {
            XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, "component", "");
            XmlAttribute at = xmlDoc.CreateAttribute("id");
            at.Value = component.id.ToString();
            rootNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sName);
            at.Value = component.name;
            rootNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("type");
            at.Value = component.type.ToString();
            rootNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("orderNumber");
            at.Value = component.mlfb;
            rootNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("envelopeOrderNumber");
            at.Value = component.envelopeMlfb;
            rootNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute(m_sHwSerialNo);
            at.Value = component.hwSerialNo;
            rootNode.Attributes.Append(at);

            XmlNode piDriveObject = MakeDriveObjectNode(xmlDoc, component);
            rootNode.AppendChild(piDriveObject);

            // An axis element appears only for axisNo above 0, so components with axis number 0 or
            // a negative value have no axis child.
            if (component.axisNo > 0)
            {
                XmlNode axisNode = xmlDoc.CreateNode(XmlNodeType.Element, "axis", "");
                at = xmlDoc.CreateAttribute("number");
                at.Value = component.axisNo.ToString();
                axisNode.Attributes.Append(at);

                at = xmlDoc.CreateAttribute(m_sName);
                at.Value = component.axisName;
                axisNode.Attributes.Append(at);
                rootNode.AppendChild(axisNode); // Axis No. is only given when an axis is configured
            }

            // All node identifier fields are written as attributes of one child element, including
            // an empty serialNo when the record has none.
            XmlNode nodeIdNode = xmlDoc.CreateNode(XmlNodeType.Element, "nodeIdentifier", "");
            at = xmlDoc.CreateAttribute("index");
            at.Value = component.nodeIdIndex.ToString();
            nodeIdNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("serialNo");
            at.Value = component.nodeIdSerialNo;
            nodeIdNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("dqNo");
            at.Value = component.nodeIdDqNo.ToString();
            nodeIdNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("version"); 
            at.Value = component.nodeIdVersion.ToString();
            nodeIdNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("manufacturer");
            at.Value = component.nodeIdManufacturer.ToString();
            nodeIdNode.Attributes.Append(at);
            rootNode.AppendChild(nodeIdNode);

            // futureProperties is copied as the raw string read from the source, while the other
            // three values are written as numbers.
            XmlNode propertyNode = xmlDoc.CreateNode(XmlNodeType.Element, "properties", "");
            at = xmlDoc.CreateAttribute("value");
            at.Value = component.properties.ToString();
            propertyNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("futureProperties");
            at.Value = component.futureProperties;
            propertyNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("compareMode");
            at.Value = component.compareMode.ToString();
            propertyNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("state");
            at.Value = component.state.ToString();
            propertyNode.Attributes.Append(at);
            rootNode.AppendChild(propertyNode);

            XmlNode versionsNode = xmlDoc.CreateNode(XmlNodeType.Element, "versions", "");
            at = xmlDoc.CreateAttribute("hwVersion");
            at.Value = component.hwVersion;
            versionsNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("epromVersion");
            at.Value = component.epromVersion.ToString();
            versionsNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("fwVersion");
            at.Value = component.firmwareVersion.ToString();
            versionsNode.Attributes.Append(at);

            at = xmlDoc.CreateAttribute("fwVersionCard");
            at.Value = component.firmwareCardVersion.ToString();
            versionsNode.Attributes.Append(at);
            rootNode.AppendChild(versionsNode);

            return rootNode;
        }
        /// <summary>
        /// Writes one component and, through its ports, everything reachable from it. Example: CU
        /// id 1 has port 1 to component 2, and component 2 has a port back to id 1. The top call
        /// writes component 1 and recurses for id 2 with component 1 as parent. Component 2's port
        /// to id 1 matches that parent, so it becomes a parentComponent reference and the recursion
        /// stops there.
        /// </summary>
        private XmlNode MakeComponentNode(XmlDocument xmlDoc, TopologyComponent parentComponent, int index, ref ComponentToUse[] components)
        {
            XmlNode rootNode = null;
            // A component in a container is never written on its own; the whole container is built
            // instead, including members other than the one reached.
            if (components[index].containerId > 0)
            {
                rootNode = MakeContainerNode(xmlDoc, parentComponent, index, ref components);
            }
            else
            {
                // The flag is set before the ports are followed, so the outer loop in
                // MakeXmlCuTopology will not start another top-level subtree at this component.
                components[index].used = true;
                TopologyComponent comp = components[index].comp;
                rootNode = MakeComponentXml(xmlDoc, comp);

                foreach (TopologyComponentPort port in comp.ports)
                {
                    XmlNode portNode = xmlDoc.CreateNode(XmlNodeType.Element, "port", "");
                    XmlAttribute at = xmlDoc.CreateAttribute("id");
                    at.Value = port.portNo.ToString();
                    portNode.Attributes.Append(at);
                    // Target id 0 means the port does not point at a component inside this group;
                    // a non-zero id is resolved by position within the group.
                    if (port.targetComponentId != 0)
                    {
                        int newIndex = GetComponentIndex(port.targetComponentId, components);
                        if (newIndex > -1)
                        {
                            // Only the direct caller's component is recognised as a parent here;
                            // any other found target is expanded as a new child subtree.
                            if (parentComponent != null && parentComponent.id == port.targetComponentId) // Target is one of the (upwards) parents! Use or make a parentcomponent node
                            {
                                XmlNode piTargetParent = MakeParentNode(xmlDoc, parentComponent);
                                portNode.AppendChild(piTargetParent);
                            }
                            else
                            {
                                portNode.AppendChild(MakeComponentNode(xmlDoc, comp, newIndex, ref components));
                            }
                        }
                        else
                        {
                            // A target id that is not in the group leaves the port element empty,
                            // apart from its id, and only logs a warning.
                            Logging.Log(TraceLevel.Warning, SvcEnum.DrivesSvc, 0, "   Error: MakeComponentNode, target Component ID = " + port.targetComponentId.ToString() + " not found.");
                        }
                    }
                    else
                    {
                        // A port with no target component but a target drive object name gets a
                        // link placeholder; if both are empty the port stays empty.
                        if (port.targetComponentId == 0 && port.targetDriveObjName.Length > 0) // It is a link component!
                        {
                            XmlNode piTarget = MakeLinkNode(xmlDoc, port);
                            portNode.AppendChild(piTarget);
                        }

                    }
                    // Every port is written, even ones with no target child, so the port list of
                    // each component element matches its record.
                    rootNode.AppendChild(portNode);
                }
            }
            return rootNode;
        }

        /// <summary>
        /// This methode builds a container with more components. Container can be part of a parent component (another container or CU), but can also contain an encapsulated component like an extra CU because of the S120 profibus implementation!! 
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentComponent"></param>
        /// <param name="index"></param>
        /// <param name="components"></param>
        /// <returns></returns>
        private XmlNode MakeContainerNode(XmlDocument xmlDoc, TopologyComponent parentComponent, int index, ref ComponentToUse[] components)
        {
            // Make list with components in the container
            TopologyComponent[] containerComponents = null;
            // Container membership comes from FindContainerComponents. The component at index
            // always matches its own containerId, so the member list has at least one entry.
            int containerId = components[index].containerId;
            Array.Resize(ref containerComponents, 0);
            for (int i = 0; i < components.Length; i++)
            {
                if (containerId == components[i].containerId)
                {
                    Array.Resize(ref containerComponents, containerComponents.Length + 1);
                    containerComponents[containerComponents.Length - 1] = components[i].comp;
                    // All members are marked used at once, so no member can later start its own
                    // top-level subtree or be expanded a second time as a separate container.
                    components[i].used = true;
                }
            }

            // The container header takes its order number and serial number from the first member
            // in array order, not necessarily from the member that was reached.
            XmlNode containerNode = MakeContainerXmlNode(xmlDoc, containerComponents[0]);
            for (int i = 0; i < containerComponents.Length; i++)
            {
                // Each member gets a full component element inside the container, followed by its
                // ports, which are handled like those in MakeComponentNode with two differences
                // below.
                XmlNode rootNode = MakeComponentXml(xmlDoc, containerComponents[i]);
                foreach (TopologyComponentPort port in containerComponents[i].ports)
                {
                    XmlNode portNode = xmlDoc.CreateNode(XmlNodeType.Element, "port", "");
                    XmlAttribute at = xmlDoc.CreateAttribute("id");
                    at.Value = port.portNo.ToString();
                    portNode.Attributes.Append(at);
                    if (port.targetComponentId != 0)
                    {
                        int newIndex = GetComponentIndex(port.targetComponentId, components);
                        if (newIndex > -1)
                        {
                            // A port to the parent becomes a parentComponent reference; a port to
                            // a component outside this container is expanded with the member as
                            // parent; a port to another member of the same container stays empty,
                            // since that member is already inside this node.
                            if (parentComponent != null && parentComponent.id == port.targetComponentId) // Target is one of the (upwards) parents! Use or make a parentcomponent node
                            {
                                XmlNode piTargetParent = MakeParentNode(xmlDoc, parentComponent);
                                portNode.AppendChild(piTargetParent);
                            }
                            else if (components[newIndex].containerId != containerId) // Members of this container are already placed in this node
                            {
                                portNode.AppendChild(MakeComponentNode(xmlDoc, containerComponents[i], newIndex, ref components));
                            }
                        }
                        else // Creation went wrong!
                        {
                            // In this method, ports with target id 0 or with an unknown target id
                            // both end up as empty port elements.
                            Logging.Log(TraceLevel.Warning, SvcEnum.DrivesSvc, 0, "   Error: MakeComponentNode, target Component ID = " + port.targetComponentId.ToString() + " not found.");
                        }
                    }
                    // As in MakeComponentNode, every port is appended, so each member keeps its
                    // full list of ports even when some have no children.
                    rootNode.AppendChild(portNode);
                }
                containerNode.AppendChild(rootNode);
            }
            return containerNode;
        }

        /// <summary>
        /// This methode creates a XML topology listing from the target (if actual is set false) or actual topology, found in a *.html file made by the commissioning wizard (edrive).
        /// If actual is set to true, then the current actual topology is returned.
        /// The target topology list is placed in the xml format as defined in "ElsavelComponentTopologyCheck.xml"
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="actual"></param>
        /// <returns></returns>
        internal TopologyComponent[] MakeComponentsFromFileInfo(string filename, Boolean actual)
        {
            // Reads the whole file and parses either the target or the active topology section,
            // returning null when the wanted section marker is not found. File read errors are not
            // caught here.
            Logging.StepIn(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeComponentsFromFileInfo(), file = " + filename);
            TopologyComponent[] components = null;
            string sTopology = File.ReadAllText(filename); // Load file in string
            if (actual)
            {
                // Only contains the topology section with the actual topology
                int actstart = sTopology.IndexOf("Read active topology", 0); // Start index for read active topology section in file
                // The active section runs from its marker to the end of the file. It is only
                // parsed when IndexOf returns a position greater than 0; otherwise components
                // stays null.
                if (actstart > 0)
                {
                    sTopology = sTopology.Substring(actstart); // Cut string into section wirth actual topology
                    components = ReadTopology(sTopology);
                }
            }
            else
            {
                int actstart = sTopology.IndexOf("Read target topology", 0); // Start index for read target topology section in file
                int endstart = sTopology.IndexOf("Read active topology", 0); // Start index for read active topology section in file

                // The target section starts at its own marker and ends at the active marker when
                // that exists; without an active marker it runs to the end of the file.
                if (actstart >= 0)
                {
                    // Only contains the topology section with the target topology button!
                    if (endstart > 0)
                    {
                        // Substring length is the distance between the two markers. Example:
                        // markers at 100 and 900 take the 800 characters starting at 100, which
                        // excludes the active marker itself.
                        sTopology = sTopology.Substring(actstart, endstart - actstart); // Cut string into section wirth actual topology between two indeces
                    }
                    else
                    {
                        sTopology = sTopology.Substring(actstart);
                    }
                    components = ReadTopology(sTopology);
                }
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeComponentsFromFileInfo()");
            return components;
        }

        /// <summary>
        /// This method returns a value (as string) found in a string starts at (index + 3 in normal formatted text but this is not valid in xml!).
        /// This method only works when trailing values in lines starts at two spaces after a value name ". The string starting at (index + n) is returned. 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="sTopo"></param>
        /// <returns></returns>
        private int GetValue(int index, string sTopo, out string value)
        {
            // Copies characters from index up to the first carriage return or line feed and
            // returns a position three characters past the last copied one. The value keeps any
            // leading spaces and is not trimmed. If no line break follows, Substring reaches the
            // end of the string and throws ArgumentOutOfRangeException.
            value = "";
            int i = 0;
            string s = sTopo.Substring(index + i, 1);
            while (s != "\r" && s != "\n")
            {
                value = value + s;
                i++;
                s = sTopo.Substring(index + i, 1);
            }
            // Example: a value of 3 characters starting at 50 stops at the line break at 53 and
            // returns 56, which skips a CR LF pair and one more character.
            return index + i + 3;
        }

        /// <summary>
        /// This methode returns a numeric value of a hex valule (on actual positions in a xml string)
        /// </summary>
        /// <param name="index"></param>
        /// <param name="sTopo"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetPortOrIdValue(int index, string sTopo, out int value)
        {
            // Collects characters until a '-', ',' or space, then parses them with
            // Convert.ToInt32(string), which reads base-10 digits. The return value points at the
            // stop character, so the caller's next IndexOf search starts right after the number.
            string shexvalue = "";
            int i = 0;
            string s = sTopo.Substring(index + i, 1);
            while (s != "-" && s != "," && s != " ")
            {
                shexvalue += s;
                i++;
                s = sTopo.Substring(index + i, 1);
            }
            // An empty run, for example a stop character straight at index, makes Convert.ToInt32
            // throw a FormatException.
            value = Convert.ToInt32(shexvalue);
            return index + i;
        }

        /// <summary>
        /// Returns the first component with the same id and a drive object name that matches
        /// without regard to case, or null. A null list counts as no match, so the first record of
        /// a parse always creates a new component.
        /// </summary>
        private TopologyComponent ComponentInList(long id, string name, TopologyComponent[] components)
        {
            TopologyComponent comp = null;
            if (components != null)
            {
                foreach (TopologyComponent c in components)
                {
                    if (c.id == id && c.driveObjName.ToUpper() == name.ToUpper())
                    {
                        comp = c;
                        break;
                    }
                }
            }
            return comp;
        }

        /// <summary>
        /// This methode uses a (converted xml)string to fill the read componentlist.
        /// </summary>
        /// <param name="sTopo"></param>
        /// <returns></returns>
        private TopologyComponent[] ReadTopology(string sTopo)
        {
            // Parses the topology text one port record at a time. Each record names a port, its
            // target, the source drive object and the component id; records that repeat an id and
            // drive object only add a port to the component already parsed. The list keeps the
            // order in which components first appear.
            int prevIndex = 1;
            int localIndex = 1;
            TopologyComponent[] target = null;
            Array.Resize(ref target, 0);
            while (true)
            {
                int portNo, idNo, targetComponentId;
                TopologyComponent comp = null;
                Boolean bDoNotOverWrite = false;

                // search next componentt
                localIndex = sTopo.IndexOf(", Port: X", localIndex) + 9;
                // A miss makes IndexOf return -1, so localIndex becomes 8. The loop ends when the
                // new position falls below prevIndex, the end of the previously parsed record.
                if (localIndex < prevIndex) // Not found ==>> exit the loop!
                {
                    break;
                }
                // The port number follows "X" directly; for example "X100," gives portNo 100 and
                // leaves localIndex on the comma.
                localIndex = GetPortOrIdValue(localIndex, sTopo, out portNo);
                localIndex = sTopo.IndexOf(", ID: ", localIndex) + 6;
                // Target component id 0 later means the port leads to another drive object and not
                // to a component in the list.
                localIndex = GetPortOrIdValue(localIndex, sTopo, out targetComponentId);
                localIndex = sTopo.IndexOf("Comp:", localIndex) + 6;
                string target_comp;
                localIndex = GetValue(localIndex, sTopo, out target_comp);

                // The trimmed rest of the line after the target comp label becomes the port's
                // target drive object name, which MakeComponentNode uses to decide on a link
                // placeholder.
                string target_name = target_comp.Substring(0).Trim();
                localIndex = sTopo.IndexOf("Source DO - name:", localIndex) + 18;
                localIndex = GetValue(localIndex, sTopo, out target_comp);
                int nameLength = target_comp.IndexOf(", ID:");
                // The source drive object name is everything before ", ID:" on its line; this name
                // and the component id together identify the component. If the line has no ",
                // ID:", IndexOf gives -1 and Substring throws.
                string name = target_comp.Substring(0, nameLength);
                localIndex = sTopo.IndexOf("Component ID     :", localIndex) + 18;
                localIndex = GetValue(localIndex, sTopo, out target_comp);
                idNo = Convert.ToInt32(target_comp);
                // prevIndex marks the end of this record's header, so the next record must be
                // found beyond it for the loop to continue.
                prevIndex = localIndex;

                // TopologyComponent values are references, so a component found here is the same
                // object stored in target, and adding a port below updates the list entry
                // directly.
                comp = ComponentInList(idNo, name, target); // A component(containing ports) will be found once!
                if (comp == null)
                {
                    comp = new TopologyComponent();
                    Array.Resize(ref comp.ports, 0);
                    bDoNotOverWrite = false;
                }
                else
                {
                    bDoNotOverWrite = true;
                }
                comp.id = idNo;
                TopologyComponentPort[] ports = comp.ports;
                // Each record adds exactly one port; a component reported through three ports ends
                // up with a three-element ports array in record order.
                Array.Resize(ref ports, comp.ports.Length + 1); // Every found port has his ownd id and his (target) component id where it is linked to.
                ports[ports.Length - 1] = new TopologyComponentPort();
                comp.ports = ports;
                comp.ports[comp.ports.Length-1].portNo = portNo;
                comp.ports[comp.ports.Length-1].targetComponentId = targetComponentId;
                comp.ports[comp.ports.Length-1].targetDriveObjName = target_name;

                // The rest of the componentdata is only read with the first port of the component!
                if (!bDoNotOverWrite)
                {
                    // The remaining labels are read in this fixed order, each search starting
                    // after the previous value; for a repeated component they are skipped, and the
                    // next search for a port record starts after the component id line.
                    localIndex = sTopo.IndexOf("Component Name   :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.name = target_comp;
                    localIndex = sTopo.IndexOf("Component Type   :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.type = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("Component Props  :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.properties = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("MLFB             :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.mlfb = target_comp;
                    // This label is searched with its own length of 16 instead of 18; the value
                    // after it becomes the envelope order number used by FindContainerComponents.
                    localIndex = sTopo.IndexOf("llen MLFB      :", localIndex) + 16;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.envelopeMlfb = target_comp;
                    // The order value is read only to move past it and is not stored.
                    localIndex = sTopo.IndexOf("Order MLFB       :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    localIndex = sTopo.IndexOf("Axis Name        :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.axisName = target_comp;
                    localIndex = sTopo.IndexOf("Axis No.         :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.axisNo = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("DO Name          :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    // driveObjName is trimmed, so later case-insensitive matches in
                    // ComponentInList and CU grouping in MakeCuList compare names without
                    // surrounding spaces.
                    comp.driveObjName = target_comp.Trim();
                    localIndex = sTopo.IndexOf("DO ID            :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.driveObjId = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("DO Type ID       :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.driveObjTypeId = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("HW Serial No.    :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.hwSerialNo = target_comp;
                    localIndex = sTopo.IndexOf("HW Version       :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.hwVersion = target_comp;
                    localIndex = sTopo.IndexOf("NodeIdIndex      :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.nodeIdIndex = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("NodeID Serial No.:", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.nodeIdSerialNo = target_comp;
                    localIndex = sTopo.IndexOf("NodeId Manufact. :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.nodeIdManufacturer = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("NodeId No. DQ    :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.nodeIdDqNo = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("NodeId Version   :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.nodeIdVersion = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("future prop.     :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.futureProperties = target_comp; // Value is a hexvalue in 2 layers! It is not interpretable!
                    localIndex = sTopo.IndexOf("compare mode     :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.compareMode = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("EPROM version    :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.epromVersion = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("firmware version :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.firmwareVersion = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("firmware version card:", localIndex) + 22;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.firmwareCardVersion = Convert.ToInt32(target_comp);
                    localIndex = sTopo.IndexOf("State            :", localIndex) + 18;
                    localIndex = GetValue(localIndex, sTopo, out target_comp);
                    comp.state = Convert.ToInt32(target_comp);

                    //Push the new found component on the component list
                    Array.Resize(ref target, target.Length + 1);
                    // Only new components are appended, so each id and drive object pair appears
                    // once in the result.
                    target[target.Length - 1] = comp;
                }
            }
            // An input without any port record yields an empty array, not null.
            return target;
        }
    }
}
