/*
 * Wraps one DataRow as a browsable grid object that can be copied, cut and dragged. The
 * constructors build an ItemPropertyContainer from the row, and Properties and the string indexer
 * read the row's column values through it. GetService hands out that container, the item itself
 * for the clipboard service, the default clipboard target loaded through the working context, or
 * the optional core object. The item is also its own type info, and its names come from the row
 * index formatted in en-US. Copying, cutting and dragging all register the item in the formatter
 * cache's writable independent formatter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics;
using System.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.Events;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    /// <summary>
    /// Represents an item.  
    /// An item is an object that contains a set of columns.
    /// </summary>
   
    public class BrowsableItem : IServiceProvider, IPropertyContainer, IClipboardSource, IClipboardFormattable, IBrowsable, IBrowsableTypeInfo
    {
        /// <summary>
        /// Leaves the property container, working context and core object null, so Properties, the
        /// indexer and the IClipboardTarget branch of GetService need one of the other
        /// constructors.
        /// </summary>
        public BrowsableItem()
        {
        }
        /// <summary>
        /// The caller's index becomes the item's display name. No core object is kept, so
        /// GetService returns null for ICoreObject.
        /// </summary>
        public BrowsableItem(DataRow rowData, int indexer, IWorkingContext workingContext)
        {
            m_PropertyContainer = new ItemPropertyContainer(rowData);
            m_Index = indexer;
            m_WorkingContext = workingContext;
        }
        /// <summary>
        /// Same as the three-argument form, but it also keeps a core object that GetService returns
        /// when asked for ICoreObject.
        /// </summary>
        public BrowsableItem(DataRow rowData, int indexer, IWorkingContext workingContext,ICoreObject coreObj)
        {
            m_PropertyContainer = new ItemPropertyContainer(rowData);
            m_Index = indexer;
            m_WorkingContext = workingContext;
            m_CoreObject = coreObj;
        }
       

        IWorkingContext m_WorkingContext;
        ICoreObject m_CoreObject;
        /// <summary>
        /// container for all properties of an item
        /// </summary>
        ItemPropertyContainer m_PropertyContainer;
        /// <summary>
        /// The position behind both the localized type name and the name attribute, so changing it
        /// renames the item.
        /// </summary>
        int m_Index;

        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }


        #region IClipboardSource Member

        /// <summary>
        /// Both CanCopy and CanCut are constant true, so DoBeginDrag always offers every effect it
        /// knows.
        /// </summary>
        bool IClipboardSource.CanCopy
        {
            get { return true; }
        }

        bool IClipboardSource.CanCut
        {
            get { return true; }
        }
        /// <summary>
        /// Builds the effects from CanCopy and CanCut. With both true the result is Copy|Move|Link,
        /// and the clipboard data is registered before the method returns. A None result would skip
        /// that registration.
        /// </summary>
        DragDropEffects IClipboardSource.DoBeginDrag(IFormatterCache formatterCache)
        {
            DragDropEffects result = DragDropEffects.None;
            
            if (((IClipboardSource)this).CanCopy)
            {
                result |= DragDropEffects.Copy;
            }

            if (((IClipboardSource)this).CanCut)
            {
                result |= DragDropEffects.Move | DragDropEffects.Link;
            }

            if (result != DragDropEffects.None)
            {
                ProvideClipboardData(formatterCache);
            }

            return result;
        }

        /// <summary>
        /// Copy and cut ignore byref and register identical data through ProvideClipboardData.
        /// </summary>
        void IClipboardSource.ProvideCopyData(IFormatterCache formatterCache, bool byref)
        {
            ProvideClipboardData(formatterCache);
        }

        void IClipboardSource.ProvideCutData(IFormatterCache formatterCache, bool byref)
        {
            ProvideClipboardData(formatterCache);
        }
        #endregion

        #region IClipboardFormattable Member

        string IClipboardFormattable.ObjectResolver
        {
            get { return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.DragingBrowsableObjectResolver"; }
        }

        /// <summary>
        /// Writes one attribute, named after the resolver type, with a constant session value, so
        /// every rendered item carries the same description.
        /// </summary>
        void IClipboardFormattable.Render(XmlWriter objectDescription)
        {
            string dragSessionIdntification = "somesession";
            objectDescription.WriteAttributeString("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.DragingBrowsableObjectResolver", dragSessionIdntification);
        }

        /// <summary>
        /// GetBrowsableType returns the item itself, so this yields TypeName, the runtime type's
        /// full name.
        /// </summary>
        string IClipboardFormattable.Type
        {
            get
            {
                IBrowsableTypeInfo typeInfo = ((IBrowsable)this).GetBrowsableType();
                if (typeInfo != null)
                {
                    return typeInfo.TypeName;
                }

                return null;
            }
        }

        #endregion

        #region private methodes
        /// <summary>
        /// Returns without effect when the cache is null or offers no writable
        /// IIndependentFormatter. Otherwise it adds the item in the draggable role with a null
        /// third argument.
        /// </summary>
        private void ProvideClipboardData(IFormatterCache formatterCache)
        {
            if (formatterCache == null)
            {
                return;
            }

            // Get or create the writable format of the cache and fill it with content
            IIndependentFormatter frontFormatter = formatterCache.GetWritableFormatter(typeof(IIndependentFormatter)) as IIndependentFormatter;
            if (frontFormatter == null)
            {
                return;
            }

            // Now we got it
            frontFormatter.Add((IClipboardFormattable)this, ClipboardObjectRoles.Dragable, null);
        }

        #endregion 

        #region IBrowsable Member


        /// <summary>
        /// Returns this item, so the IBrowsableTypeInfo members further down describe the item
        /// itself.
        /// </summary>
        public IBrowsableTypeInfo GetBrowsableType()
        {
            return this;      
        }

       

        /// <summary>
        /// Returns null for every relation query, whatever names, filter or sorter are passed.
        /// </summary>
        public IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            return null;
        }

        /// <summary>
        /// These are fixed answers: the item is never deleted, is never a link, and does not
        /// support multi-relation queries.
        /// </summary>
        public bool IsDeleted
        {
            get { return false; }
        }

        public bool IsLink
        {
            get { return false; }
        }

        public bool SupportsMultiRelationQuery
        {
            get { return false; }
        }

        #endregion
        #region IServiceProvider Member

        /// <summary>
        /// Checks the requested type in order. The clipboard target is resolved on every call by
        /// loading the clipboard service through the working context's DlcManager. Any other type,
        /// a failed load, or ICoreObject with no stored core object yields null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return m_PropertyContainer;
            }
            else if (serviceType == typeof(IClipboardService))
            {
               return this;
            }
            else if (serviceType == typeof(IClipboardTarget))
            {
                IClipboardService clSrv = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ClipboardService.Clipboard") as IClipboardService;
                if (clSrv != null)
                {
                    return clSrv.DefaultClipboardTarget;
                }
            }
            else if ((serviceType == typeof(ICoreObject))&& (m_CoreObject !=null))
            {
                return m_CoreObject;
            }
            return null;
        }

        #endregion

        #region IBrowsableTypeInfo Member


        /// <summary>
        /// Returns an empty array rather than null, so callers can enumerate base types without a
        /// null check.
        /// </summary>
        public IBrowsableTypeInfo[] GetBaseTypes()
        {
            return new IBrowsableTypeInfo[0];
        }

        public ImageResource GetIcon()
        {
            return null;
        }

        /// <summary>
        /// The attribute name is shown exactly as given, with no resource lookup.
        /// </summary>
        public MultiLanguageString GetLocalizedAttributeName(string attributeName)
        {
            return new MultiLanguageString(attributeName);
        }

        public MultiLanguageString GetLocalizedTypeName(bool plural)
        {
            // Index 12 becomes "12" whatever the user's locale is. The plural flag is ignored, so
            // singular and plural names are the same.
            return new MultiLanguageString(Index.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) );
        }

        public string GetNameOfNameAttribute()
        {
             // Uses the same index text as the localized type name, so the name attribute and the
             // type name always match.
             return Index.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
        }

        public string TypeName
        {
          get { return GetType().ToString();}
        }

        #endregion

        #region IPropertyContainer Member

        /// <summary>
        /// Subscriptions are thrown away, so a handler added through the item is never called.
        /// </summary>
        public event EventHandler ObjectChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Delegates to the container, which rebuilds the list of column names from the row's table
        /// on each read.
        /// </summary>
        public IList<string> Properties
        {
            get { return m_PropertyContainer.Properties ; }
        }

        /// <summary>
        /// A name that is not a column yields null from the container's Hashtable lookup.
        /// </summary>
        public IPropertyAdapter this[string name]
        {
            get { return m_PropertyContainer[name]; }
        }

        #endregion
    }
}
