/*
 * Serializable exception that has only default and serialization constructors, so it carries
 * nothing beyond the base Exception.
 */
using System;
using System.Runtime.Serialization;
namespace CrtImplementationDetails
{
	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : Exception
	{
		protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public OpenMPWithMultipleAppdomainsException()
		{
		}
	}
}
