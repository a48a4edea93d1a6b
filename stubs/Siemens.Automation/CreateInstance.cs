// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): a model type's object created as its create parameters say.
using System;
using System.Collections;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        /// <summary>A new object of the model class below the parent, with the values the create parameters' initializer gives per attribute set
        /// (by property; the core attributes' name is the object's name) and derived from their custom initializer (the type it is made from).</summary>
        public static ICoreObject CreateInstance(ICoreContext context, Type modelClass, ICoreObject parent, CreateParams createParams)
        {
            var typeId = (TypeId)modelClass.GetField("TypeId").GetValue(null);
            if (!ModelRegistry.TypeClasses.ContainsKey(typeId.Value)) DeclareType(typeId, modelClass);
            ICoreObject obj = ((StandInCoreContext)StandInProxy.TargetOf(context)).CreateObject(typeId, parent);
            if (createParams != null && createParams.Initializer != null)
            {
                foreach (DictionaryEntry set in createParams.Initializer)
                {
                    var setType = (Type)set.Key;
                    foreach (DictionaryEntry value in (IDictionary)set.Value)
                    {
                        if (setType == typeof(ICoreAttributes))
                        {
                            if ((string)value.Key == "Name") obj.SetName((string)value.Value);
                            continue;
                        }
                        StandInAttributeValues.Attach(obj, setType);
                        var property = setType.GetProperty((string)value.Key);
                        if (property == null) throw new ArgumentException("The attribute set " + setType.FullName + " has no attribute " + value.Key);
                        property.SetValue(obj.GetAttributeSet(setType), value.Value, null);
                    }
                }
            }
            if (createParams != null && createParams.CustomInitializer != null) obj.AddLink(CoreObject.IsDerivedFrom, createParams.CustomInitializer);
            return obj;
        }
    }
}
