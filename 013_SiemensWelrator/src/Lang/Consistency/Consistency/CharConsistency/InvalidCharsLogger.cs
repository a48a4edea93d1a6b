/*
 * Turns invalid-character findings into consistency messages. The bad character is written as a
 * U+XXXX code and put into the text in its place. The result goes through the injected base logger
 * as message 288 for check or repair, or as message 289 for XML errors.
 */
using System;
using JetBrains.Annotations;
using Siemens.Welrator.Lang.UserInputHandling.CheckRepair;

namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    internal class InvalidCharsLogger : Siemens.Welrator.Lang.UserInputHandling.CheckRepair.IInvalidCharsLogger
    {
        [NotNull]
        private readonly IServices m_Services;

        public InvalidCharsLogger([NotNull] InvalidCharsLogger.IServices services)
        {
            if (services == null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            m_Services = services;
        }

        public void LogError(string s, int ixChar, string checkContext, string locationInfo)
        {
            // ixChar must be a valid index into s, or the indexer throws. Example: s "A\tB" with
            // ixChar 1 gives "U+0009" and the text "AU+0009B".
            var formattedChar = FormatInvalidChar(s[ixChar]);
            var correctedString = s.Remove(ixChar, 1).Insert(ixChar, formattedChar);
            // A null checkContext is sent as an empty string.
            m_Services.BaseLogger.Log(
                288,
                Welrator.PlcLanguages.Consistency.MessageContext.Check,
                formattedChar,
                ixChar,
                checkContext ?? string.Empty,
                correctedString,
                locationInfo);
        }

        public void LogRepair(string s, int ixChar, string checkContext, string locationInfo, string blockName)
        {
            var formattedChar = FormatInvalidChar(s[ixChar]);
            var correctedString = s.Remove(ixChar, 1).Insert(ixChar, formattedChar);
            // Uses the same message number as LogError; only the repair context tells the two
            // apart.
            m_Services.BaseLogger.Log(
                288,
                Welrator.PlcLanguages.Consistency.MessageContext.Repair,
                formattedChar,
                ixChar,
                checkContext ?? string.Empty,
                correctedString,
                locationInfo);
        }

        public void LogXmlError(string msg)
        {
            m_Services.BaseLogger.Log(289,
                Welrator.PlcLanguages.Consistency.MessageContext.Check,
                msg);
        }

        private static string FormatInvalidChar(char c)
        {
            // Writes the UTF-16 code unit as four uppercase hex digits, so a surrogate half is
            // shown on its own.
            return string.Format("U+{0:X4}", (ushort) c);
        }

        /// <summary>
        /// BaseLogger is read on every call, so a logger that the container rebuilds after the
        /// consistency service's logger changes is picked up.
        /// </summary>
        internal interface IServices
        {
            Mode Mode { get; }
            [NotNull]
            IBaseLogger BaseLogger { get; }
        }
    }
}
