using System;
using System.Collections.Generic;
using s = Siemens.Automation.Basics.Services;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
  /// <summary>
  /// Unlike ExtenderBase, it lists no properties, but it still returns its adapter when asked for
  /// that adapter's name.
  /// </summary>
  public class ForwarderBase : IPropertyContainerForwarder
       {
           #region Member Variables

           /// <summary>
           /// May be null; the indexer then always returns null.
           /// </summary>
           private IPropertyAdapter m_PropAdapter;

           #endregion

           #region Portected Methods
           /// <summary>
           /// Gets or sets the Property Adapter.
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
           public ForwarderBase()
           {
           }
           /// <summary>
           /// To construct an IPropertyAdapter.
           /// </summary>
           /// <param name="propAdap">name of the propAdap</param>
           public ForwarderBase(IPropertyAdapter propAdap)
           {
               PropAdapter = propAdap;
           }
           #endregion

           /// <summary>
           /// The handler for an event that is received when an object has been changed.
           /// </summary>
          public event EventHandler ObjectChanged;

           #region IPropertyContainerForwarder Members

           /// <summary>
           /// The properties of the forwarder.
           /// </summary>
           public virtual IList<string> Properties
           {
               get
               {
                   // Always empty, so callers that enumerate Properties never discover the
                   // adapter; subclasses override this to publish it.
                   return new List<string>();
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
                   // The lookup works by exact name even though the name is absent from
                   // Properties.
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
