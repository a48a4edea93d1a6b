/*
 * Lists the ids of changed objects; for each id it gives the change details and resolves the id to
 * a core object instance.
 */
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile
{
    internal interface IInstructionProfileModelChanges
    {
        IEnumerable<ObjectId> GetChangedObjects();
        IObjectChanges GetObjectChanges(ObjectId objectId);
        ICoreObject LookupInstance(ObjectId objectId);
    }
}
