/*
 * Read-only string property adapter that shows a value supplied by compare extension hooks for one
 * core object. The constructor resolves the hook factory from the object's working context and
 * wraps it in a SplCompareExtensionHandler. Each read of PropertyValue asks that handler again,
 * using a document compare entity when the object is a resolvable document and a block compare
 * entity otherwise. When no extension supplies a value, the text "n.a." is shown and Enable turns
 * false. Setting a value throws, change events are never raised, and the property is hidden from
 * browsing.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.Lang.Compare.DOL;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;
using Siemens.Welrator.Lang.Hook;
using Siemens.Automation.CommonServices.Utilities.TwoPhaseContruction;

namespace Siemens.Welrator.PlcLanguages.Compare.DOL
{
    public class SplCompareExtensionDetailedPropertyAdapter : IPropertyAdapterExtend
    {
        private readonly ICoreObject m_CoreObject;
        private readonly SplCompareExtensionHandler m_ExtensionHandler;
        /// <summary>
        /// The fallback returned when no extension delivers a value; Enable compares the resolved
        /// value against this exact text.
        /// </summary>
        private readonly string notAvailableFallbackValue = "n.a.";

        public string AccessPrefix { get; set; } = string.Empty;

        /// <summary>
        /// coreObject must not be null, because the constructor immediately asks it for its working
        /// context to resolve the hook factory.
        /// </summary>
        public SplCompareExtensionDetailedPropertyAdapter(string propertyName, ICoreObject coreObject)
        {
            PropertyName = propertyName;
            m_CoreObject = coreObject;
            // The factory comes from the core object's own working context, so adapters for
            // objects in different contexts use different hook factories.
            var extensionFactory = m_CoreObject.GetWorkingContext().DlcResolver.Get<ISplCompareExtensionHookFactory>();
            m_ExtensionHandler = new SplCompareExtensionHandler(extensionFactory);
        }

        /// <summary>
        /// Resolves the value on every call, with no cache, so each read of PropertyValue and each
        /// read of Enable triggers a separate extension lookup.
        /// </summary>
        private object ResolvePropertyValue()
        {
            // Starts from the fallback so that every path without an extension value returns
            // "n.a.".
            object retVal = notAvailableFallbackValue;

            // special case for safety block
            var name = PropertyName.Contains("InterfaceChecksum") 
                ? "ExtensionProperty.Safety.InterfaceChecksum" 
                : PropertyName;

            // Both conditions must hold for the document path. A document whose compare entity
            // cannot be resolved falls through to the block comparer in the else branch.
            if (DocumentUtilities.IsDocumentCoreObject(m_CoreObject) &&
                DocumentComparer.TryResolveCompareEntity(m_CoreObject, out ISplDocumentCompareEntity coreObjectCompareEntity))
            {
                // The fallback is replaced only when the extension reports success; a false result
                // keeps "n.a." even if r was assigned.
                if (m_ExtensionHandler.TryGetDetailedCompareValueFromExtension(coreObjectCompareEntity, name, out object r))
                    retVal = r;
            }
            else
            {
                // Objects that are not documents are compared as blocks, and BlockComparer
                // supplies the entity passed to the same extension lookup.
                if (m_ExtensionHandler.TryGetDetailedCompareValueFromExtension(BlockComparer.GetCompareEntity(m_CoreObject), name, out object r))
                    retVal = r;
            }

            return retVal;
        }

        #region IPropertyAdapter

        /// <summary>
        /// Controls whether the property appears in UI element or not.
        /// </summary>
        public bool Browsable => false;

        /// <summary>
        /// Enabled only when a value is available
        /// </summary>
        public bool Enable => ((string)PropertyValue) != notAvailableFallbackValue;

        /// <summary>
        /// Returns the name of the property.
        /// </summary>
        public string PropertyName { get; }

        /// <summary>
        /// There is no owner object instance.
        /// </summary>
        public object PropertyOwner => null;

        /// <summary>
        /// Supported data type for given property name.
        /// </summary>
        public Type PropertyType => typeof(string);

        /// <summary>
        /// Always read only
        /// </summary>
        public bool ReadOnly => true;

        /// <summary>
        /// Returns the type converter.
        /// </summary>
        public TypeConverter TypeConverter => TypeDescriptor.GetConverter(PropertyType);

        /// <summary>
        /// Returns the editor for values, e.g. drop down box.
        /// </summary>
        public object TypeEditor => TypeDescriptor.GetEditor(typeof(string), typeof(UITypeEditor));

        /// <summary>
        /// Set and get the value.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown on set, since the property is read only.</exception>
        public object PropertyValue
        {
            get
            {
                // No backing field exists, so the value always reflects the extension's current
                // answer at the moment of reading.
                return ResolvePropertyValue();
            }

            set
            {
                // The setter always throws, matching ReadOnly being true.
                throw new InvalidOperationException("readonly property");
            }
        }

        /// <summary>
        /// Returns the property display name.
        /// </summary>
        public MultiLanguageString Caption => new MultiLanguageString(string.Empty);

        /// <summary>
        /// Both accessors discard the handler, so subscribers are never stored and never notified.
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Follows the same read-only rule as the PropertyValue setter.
        /// </summary>
        public void SetValueWithoutCommand(object value)
        {
            throw new InvalidOperationException("readonly property");
        }

        /// <summary>
        /// Returns this adapter only for the two adapter interfaces it implements and null for any
        /// other service; a null type throws ArgumentNullException.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == null)
                throw new ArgumentNullException(nameof(serviceType), "The parameter must not be NULL!");

            if (serviceType == typeof(IPropertyAdapter) || serviceType == typeof(IPropertyAdapterExtend))
                return this;

            return null;
        }

        /// <summary>
        /// Empty, because there are no stored subscribers to notify.
        /// </summary>
        public void FirePropertyChangedEvent(PropertyAdapterUpdateEventArgs eventArgs = null)
        {
        }

        #endregion

        #region IPropertyAdapterExtend

        /// <summary>
        /// Every access prefix is accepted; the AccessPrefix property is not consulted.
        /// </summary>
        public bool IsAccessValid(string accessPrefix)
        {
            return true;
        }

        /// <summary>
        /// Reports success with no message, since a read-only display value has nothing to check at
        /// compile time.
        /// </summary>
        public bool ValidateOnCompile(Siemens.Automation.CommonServices.IFeedbackContext feedbackContext, out Siemens.Automation.CommonServices.IMessageCell message)
        {
            message = null;
            return true;
        }

        #endregion

    }
}
