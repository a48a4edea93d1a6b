// Stand-in for the host framework types of Siemens.Automation.ObjectFrame used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreObject
    {
        IAttributeSet GetAttributeSet(Type type, bool shouldThrow);
        ICoreObject GetLinkedObject(string relationName, GetLinkedObjectsFlags flags);
        ICoreObjectCollection GetLinkedObjects(string relationName, GetLinkedObjectsFlags flags);
    }
    public partial interface ICoreContext { }
    public partial interface ICreateParams { }
    public partial interface ICoreObjectCollection : IEnumerable<ICoreObject> { }
    public partial interface IAttributeSet { }
}
