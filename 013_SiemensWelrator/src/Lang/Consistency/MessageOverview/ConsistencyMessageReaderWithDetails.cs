/*
 * Reads consistency message definitions into ConsistencyMessageWithDetails objects, one per
 * message element handed to OnReadMessage, to build an overview. For each element it reads the
 * optional check part (C and CDescription), the optional repair part (R and RDescription), an
 * optional repair reference (RRef) and the MessageTag flags. ReadMessages is the entry point: it
 * creates a reader, runs ReadMetaStreams from the base class and returns the collected list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
	internal class ConsistencyMessageReaderWithDetails : ConsistencyMessageReaderBase
	{
		private readonly List<ConsistencyMessageWithDetails> m_Messages;

		private ConsistencyMessageReaderWithDetails()
		{
			m_Messages = new List<ConsistencyMessageWithDetails>();
		}

		internal IList<ConsistencyMessageWithDetails> Messages
		{
			get { return m_Messages; }
		}

		protected override void OnReadMessage(XElement xMessage, int productId, string componentId, string componentScope)
		{
			// The check and repair codes of this message share this local id. Only the repair
			// reference uses its own id, taken from repairId.
			int localId = TranslateLocalId(xMessage.GetAttributeValue("localId"));

			var message = new ConsistencyMessageWithDetails()
			{
				ComponentId = componentId,
				ProductId = productId,
				LocalId = localId,
                ComponentScope = componentScope,
				CheckMessage = ReadCheckMessageDetails(xMessage, productId, componentId, componentScope, localId),
				RepairMessage = ReadRepairMessageDetails(xMessage, productId, componentId, componentScope, localId),
				RepairMessageRef = ReadRepairRef(xMessage, productId, componentId, componentScope),
				Tags = ReadMessageTags(xMessage)
			};

			m_Messages.Add(message);
		}

		private ConsistencyMessageTags ReadMessageTags(XElement xMessage)
		{
			ConsistencyMessageTags consistencyMessageTags = ConsistencyMessageTags.None;
			foreach (XElement xTag in xMessage.Elements(ToXName("MessageTag")))
			{
				// Tags are OR-ed into one flags value. The trimmed text must match a
				// ConsistencyMessageTags name exactly, because Enum.Parse is called
				// case-sensitively here and throws on unknown names.
				consistencyMessageTags |= (ConsistencyMessageTags)Enum.Parse(typeof(ConsistencyMessageTags), xTag.Value.Trim());
			}
			return consistencyMessageTags;
		}

		private ConsistencyMessageDetail ReadCheckMessageDetails(XElement xMessage, int productId, string componentId, string componentScope, int localId)
		{
			XElement xCheckMessage = xMessage.Element(ToXName("C"));
			// A message without a C element has no check part, and callers test for that null
			// through HasCheckMessage.
			if (xCheckMessage == null)
			{
				return null;
			}

			// A missing description becomes an empty string rather than null.
			XElement xCheckDescription = xMessage.Element(ToXName("CDescription"));

			return new ConsistencyMessageDetail()
			{
				Id = new CheckConsistencyMessageCode(productId, componentId, componentScope, localId, MessageContext.Check),
				Text = xCheckMessage.Value,
				MessageClass = xCheckMessage.GetAttributeValue("class"),
				Description = xCheckDescription == null ? string.Empty : FormatDescription(xCheckDescription.Value)
			};
		}

		private ConsistencyMessageDetail ReadRepairMessageDetails(XElement xMessage, int productId, string componentId, string componentScope, int localId)
		{
			XElement xRepairMessage = xMessage.Element(ToXName("R"));
			if (xRepairMessage == null)
			{
				return null;
			}

			XElement xRepairDescription = xMessage.Element(ToXName("RDescription"));

			return new ConsistencyMessageDetail()
			{
				Id = new CheckConsistencyMessageCode(productId, componentId, componentScope, localId, MessageContext.Repair),
				Text = xRepairMessage.Value,
				MessageClass = xRepairMessage.GetAttributeValue("class"),
				Description = xRepairDescription == null ? string.Empty : FormatDescription(xRepairDescription.Value)
			};
		}

		/// <summary>
		/// Collapses every whitespace run, including line breaks from the XML layout, to a single
		/// space and trims the ends. For example, "  Block\n\t  missing " becomes "Block missing".
		/// </summary>
		private string FormatDescription(string description)
		{
			if (string.IsNullOrEmpty(description))
			{
				return string.Empty;
			}

			// Replace any whitespaces (spaces, tabs, etc) by a single blank
			string formattedMessage = Regex.Replace(description, @"\s+", " ");

			return formattedMessage.Trim();
		}

		private ConsistencyMessageRef ReadRepairRef(XElement xMessage, int productId, string componentId, string componentScope)
		{
			XElement xRepairRefMessage = xMessage.Element(ToXName("RRef"));
			if (xRepairRefMessage == null)
			{
				return null;
			}

			// The reference points at a repair message by its own id and is built with the Repair
			// context, like a local repair part.
			int repairId = TranslateLocalId(xRepairRefMessage.GetAttributeValue("repairId"));

			return new ConsistencyMessageRef()
			{
				Id = new CheckConsistencyMessageCode(productId, componentId, componentScope, repairId, MessageContext.Repair)
			};
		}

		internal static IList<ConsistencyMessageWithDetails> ReadMessages()
		{
			var provider = new ConsistencyMessageReaderWithDetails();
			provider.ReadMetaStreams();
			return provider.Messages;
		}
	}
}
