// Stand-in value for the host's plain UI settings (styles, layouts, headers): it takes any member set, returns another such value for any member read, and converts to a default.
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed class StandInBag : DynamicObject
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            if (!m_Values.TryGetValue(binder.Name, out result)) m_Values[binder.Name] = result = new StandInBag();
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value) { m_Values[binder.Name] = value; return true; }
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result) { result = new StandInBag(); return true; }
        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result) { result = new StandInBag(); return true; }
        public override bool TrySetIndex(SetIndexBinder binder, object[] indexes, object value) { return true; }
        public override bool TryBinaryOperation(BinaryOperationBinder binder, object arg, out object result) { result = new StandInBag(); return true; }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            // Every conversion succeeds, whereas DynamicObject's default TryConvert fails and the
            // binder throws. A value type gives its default (int gives 0), string gives empty,
            // other types null.
            result = binder.Type.IsValueType ? Activator.CreateInstance(binder.Type) : binder.Type == typeof(string) ? string.Empty : null;
            return true;
        }
    }
}
