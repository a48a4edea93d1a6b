/*
 * Renders the message list as a MediaWiki-style table string. CreateTableFor drives a fresh
 * instance through the header, the rows and the closing marker, all appended to one StringBuilder,
 * so each call returns an independent table. Each message yields up to two rows: its check message
 * first, then its repair message. When showUsageInfo is set, two tag columns are added to the
 * header and to every row.
 */
using System.Collections.Generic;
using System.Text;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
	internal class ConsistencyMessageWikiTable
	{
		private readonly StringBuilder m_WikiTable;

		internal ConsistencyMessageWikiTable()
		{
			m_WikiTable = new StringBuilder();
		}

		private void WriteTableHeader(bool showUsageInfo)
		{
			m_WikiTable.AppendLine("{| class=\"wikitable\" border=\"1\"");
			m_WikiTable.AppendLine("! bgcolor = \"lightgrey\"|Check");
			m_WikiTable.AppendLine("! bgcolor = \"lightgrey\"|MessageClass");
			m_WikiTable.AppendLine("! bgcolor = \"lightgrey\"|Text");
			m_WikiTable.AppendLine("! bgcolor = \"lightgrey\"|Repair");
			m_WikiTable.AppendLine("! bgcolor = \"lightgrey\"|Description");
			// These two header columns must stay in step with the extra values that FillWikiRow
			// passes only when showUsageInfo is set.
			if (showUsageInfo)
			{
				m_WikiTable.AppendLine("! bgcolor = \"lightgrey\"|TA-Check");
				m_WikiTable.AppendLine("! bgcolor = \"lightgrey\"|CRTA-Check");
			}
		}

		private void WriteTableFinish()
		{
			m_WikiTable.AppendLine("|}");
		}

		internal static string CreateTableFor(IEnumerable<ConsistencyMessageWithDetails> messages, bool showUsageInfo)
		{
			var wikiWriter = new ConsistencyMessageWikiTable();
			wikiWriter.WriteTableHeader(showUsageInfo);
			wikiWriter.AppendRows(messages, showUsageInfo);
			wikiWriter.WriteTableFinish();
			return wikiWriter.m_WikiTable.ToString();
		}

		private void AppendRows(IEnumerable<ConsistencyMessageWithDetails> messages, bool showUsageInfo)
		{
			foreach (ConsistencyMessageWithDetails message in messages)
			{
				if (message.HasCheckMessage)
				{
					ConsistencyMessageDetail checkMessage = message.CheckMessage;
					string repairMessageId = string.Empty;
					// Info and Success checks leave the repair column empty. A check of any other
					// class shows the repair id, or the text "no repair available" when
					// IsRepairable is false. For example, such a check with only an RRef shows the
					// reference's full id.
					if (!checkMessage.MessageClass.Equals("Info") && !checkMessage.MessageClass.Equals("Success"))
					{
						if (message.IsRepairable)
						{
							repairMessageId = message.RepairMessageFullId;
						}
						else
						{
							repairMessageId = "no repair available";
						}
					}
					FillWikiRow(message, checkMessage, repairMessageId, showUsageInfo, false);
				}

				if (message.HasRepairMessage)
				{
					ConsistencyMessageDetail repairMessage = message.RepairMessage;
					// Repair rows never carry a repair id of their own.
					FillWikiRow(message, repairMessage, string.Empty, showUsageInfo, true);
				}
			}
		}

		private void FillWikiRow(ConsistencyMessageWithDetails message, ConsistencyMessageDetail detail, string repairMessageId, bool showUsageInfo, bool repairMessage)
		{
			string checkMessage = CreateWikiLink(detail.FullId);
			// Successful repair messages are shown as plain ids, and every other message becomes a
			// [[...]] wiki link.
			if (detail.Id.Context == MessageContext.Repair && detail.MessageClass == "Success")
			{
				checkMessage = detail.FullId;
			}

			if (showUsageInfo)
			{
				string tacheckUsage = GetTACheckUsage(message, repairMessage);
				string crtacheckUsage = GetCRTACheckUsage(message, repairMessage);
				AppendRow(checkMessage, detail.MessageClass, detail.Text, repairMessageId, detail.Description,
					tacheckUsage, crtacheckUsage);
			}
			else
			{
				AppendRow(checkMessage, detail.MessageClass, detail.Text, repairMessageId, detail.Description);
			}
		}

		private string GetTACheckUsage(ConsistencyMessageWithDetails message, bool repairMessage)
		{
			// Tags belong to the message as a whole, so repair rows get "n.a.". Check rows show
			// {{OK}} or {{No}} depending on the TACheck flag.
			if (repairMessage)
			{
				return "n.a.";
			}

			string tacheckUsage = "{{No}}";
			if ((message.Tags & ConsistencyMessageTags.TACheck) != 0)
			{
				tacheckUsage = "{{OK}}";
			}
			return tacheckUsage;
		}

		private string GetCRTACheckUsage(ConsistencyMessageWithDetails message, bool repairMessage)
		{
			if (repairMessage)
			{
				return "n.a.";
			}

			string crtacheckUsage = "{{No}}";
			// Same rule as GetTACheckUsage, keyed on the CRTACheck flag.
			if ((message.Tags & ConsistencyMessageTags.CRTACheck) != 0)
			{
				crtacheckUsage = "{{OK}}";
			}
			return crtacheckUsage;
		}

		private string CreateWikiLink(string text)
		{
			return "[[" + text + "]]";
		}

		/// <summary>
		/// Each row starts with "|-" and puts all its cells on one line. For example, ("a", "b",
		/// "c") produces "| a || b || c".
		/// </summary>
		private void AppendRow(params string[] columnTexts)
		{
			bool firstColumn = true;
			m_WikiTable.AppendLine("|-");
			foreach (string columnText in columnTexts)
			{
				if (firstColumn)
				{
					m_WikiTable.Append("| ");
					firstColumn = false;
				}
				else
				{
					m_WikiTable.Append(" || ");
				}
				m_WikiTable.Append(columnText);
			}
			m_WikiTable.AppendLine();
		}
	}
}
