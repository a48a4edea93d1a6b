/*
 * Value type bundling a parent core object with a weakly referenced collection.
 */
using System;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    internal struct Payload
    {
        public ICoreObject Parent;
        /// <summary>
        /// Weak, so holding a payload does not keep the collection from being garbage collected.
        /// </summary>
        public WeakReference CollectionReference;
    }
}
