// Stand-in for the HMI object model's script-event attribute: marks an event with its script event id.
using System;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = false)]
    public partial class ScriptEventAttribute : Attribute
    {
        public ScriptEventAttribute(int id) { Id = id; }

        public ScriptEventAttribute(Event id) : this((int)id) { }

        public ScriptEventAttribute(ScriptEvent.EventId id) : this((int)id) { }

        public ScriptEventAttribute(ScriptEventType id) : this((int)id) { }

        public int Id { get; private set; }
    }

    /// <summary>Holds the standard script event ids.</summary>
    public partial class ScriptEvent
    {
    }
}
