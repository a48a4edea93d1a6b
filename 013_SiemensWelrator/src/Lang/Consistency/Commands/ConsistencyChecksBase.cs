/*
 * Each selection handler expands a selected object into the objects to check and sets a logging
 * name.
 */
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    public abstract class ConsistencyChecksBase
    {
        internal abstract string LoggingName { get; set; }

        internal abstract IList<ICoreObject> HandleSelectedObject(ICoreObject selectedObject);
    }
}
