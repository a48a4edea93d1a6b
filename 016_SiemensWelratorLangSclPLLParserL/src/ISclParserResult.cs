using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Messages are keyed by node UID, so they can be looked up or deleted for one node.
    /// </summary>
    public interface ISclParserResult: IPLLParserResult
    {
        /// <param name="message">Takes IPLLMessage as an input parameter.</param>
        void AddMessage(IPLLMessage message);

        /// <param name="uid">Takes UID(UniqueId) of a node as an input parameter.</param>
        /// <returns>Deletes IPLLMessage added for the node corresponding to the input UID 
        /// and returns its error text messages.</returns>
        string DeleteMessage(long uid);

        /// <summary>
        /// Returns error message with node text
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        string GetErrorForNode(long uid);

        /// <param name="uid">Takes UID(UniqueId) of a node as an input parameter.</param>
        /// <param name="severity">Takes severity(MessageSeverity) as an input parameter.</param>
        /// <returns>Deletes IPLLMessage added for the node corresponding to the input node and input
        /// severity
        /// and returns its error text messages.</returns>
        string DeleteMessage(long uid, MessageSeverity severity);

        /// <summary>
        /// Check if this node exists in the error list
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        bool DoesMessageExistsForNode(long uid);
    }
}
