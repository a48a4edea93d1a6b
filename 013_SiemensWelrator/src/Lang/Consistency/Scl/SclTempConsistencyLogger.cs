/*
 * Buffers SCL check problems in call order instead of reporting them. HasErrors turns true at the
 * first LogProblem and never resets, so each check needs a fresh instance.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Scl
{
	internal class SclTempConsistencyLogger : ISclConsistencyLogger
	{
		private IList<SclConsistencyMessage> m_ConsistencyMessages = new List<SclConsistencyMessage>();

		public void LogProblem(int netId, int messageId, params Object[] messageParameters)
		{
			var message = new SclConsistencyMessage(netId, messageId, messageParameters);
			m_ConsistencyMessages.Add(message);
			HasErrors = true;
		}

		public IList<SclConsistencyMessage> ConsistencyMessages
		{
			get { return m_ConsistencyMessages; }
		}

		public bool HasErrors { get; private set; }
	}
}
