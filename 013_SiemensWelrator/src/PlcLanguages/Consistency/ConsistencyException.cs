/*
 * Exception carrying only a message; SplObjectInfo throws it when it cannot determine a type
 * category.
 */
using System;
using System.Security.Permissions;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    [Serializable()]
    internal sealed class ConsistencyException
        : Exception
    {
        internal ConsistencyException(String s) : base(s)
        {
        }
    }
}
