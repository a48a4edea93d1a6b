using System;
using System.Collections.Generic;
using s = Siemens.Automation.Basics.Services;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
       /// <summary>
       /// Exposes exactly one property, the wrapped adapter, or none when no adapter is set.
       /// </summary>
       public class ExtenderBase : IPropertyContainerExtender
       {
           #region Member Variables

           /// <summary>
           /// May be null; the members below then report no properties and no adapter.
           /// </summary>
           private IPropertyAdapter m_PropAdapter;

           #endregion

           #region Portected Methods
           /// <summary>
           /// To Get and Set the Property Adapter.
           /// </summary>
           protected IPropertyAdapter PropAdapter
           {
               get
               {
                   return m_PropAdapter;
               }
               set
               {
                   m_PropAdapter = value;
               }
           }
           #endregion
           #region Constructor
           /// <summary>
           /// Default constructor.
           /// </summary>
           public ExtenderBase()
           {
           }

           /// <summary>
           /// To construct an IPropertyAdapter.
           /// </summary>
           /// <param name="propAdap">name of the propAdap</param>
           public ExtenderBase(IPropertyAdapter propAdap)
           {
               PropAdapter = propAdap;
           }
           #endregion


           /// <summary>
           /// The handler for an event that is received when a Wrapped object has been changed.
           /// </summary>
         public event EventHandler ObjectChanged;

           #region IPropertyContainerExtender Members

           /// <summary>
           /// The properties of the extender.
           /// </summary>
           public virtual IList<string> Properties
           {
               get
               {
                   // A new list is built on every call, so callers can change it without affecting
                   // the extender.
                   IList<string> theProp = new List<string>();
                   if (null != PropAdapter)
                   {
                       theProp.Add(PropAdapter.PropertyName);
                   }

                   return theProp;
               }
           }

           /// <summary>
           /// Retrieves the IPropertyAdapter 
           /// </summary>
           /// <param name="name">the name of the property for which the adapter is returned </param>
           /// <returns>IPropertyAdapter</returns>
           public virtual IPropertyAdapter this[string name]
           {
               get
               {
                   // Names are compared with ordinal, case-sensitive string equality; any other
                   // name, or a null adapter, yields null.
                   if (null != PropAdapter && PropAdapter.PropertyName == name)
                   {
                       return PropAdapter;
                   }
                   else
                   {
                       return null;
                   }
               }
           }

           #endregion
       }
    
}
