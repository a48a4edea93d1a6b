/*
 * Shows the image version of an IPdsFile as a read-only string property. Instead of reading from
 * the file directly, it builds a parser for the file once, in the constructor, and takes Version
 * from that parser on every read. Writes throw InvalidOperationException.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using System;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This is the PropertyAdater for the Compiled Version of Fwc File Object.
    /// </summary>
    internal class ImageVersionPropertyAdapter : IPropertyAdapter
    {
        #region Constructor

        /// <summary>
        /// Creates an instance of this class
        /// </summary>
        public ImageVersionPropertyAdapter(IPdsFile file)
        {
            m_file = file;
            // This must run after m_file is set, because the factory receives m_file; the parser
            // stays bound to this file for the adapter's lifetime.
            m_fileParser = FileParserFactory.Create(m_file);
        }

        #endregion

        #region IPropertyAdapter Members

        bool IPropertyAdapter.Browsable
        {
            get { return true; }
        }

        bool IPropertyAdapter.Enable
        {
            get { return true; }
        }

        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add
            {
                m_propChangedHandler += value;
            }
            remove
            {
                m_propChangedHandler -= value;
            }
        }

        string IPropertyAdapter.PropertyName
        {
            get { return "Siemens.Welrator.Hmi.Transfer.Browsing.ImageVersion.Name"; }
        }

        object IPropertyAdapter.PropertyOwner
        {
            // The owner reported to the framework is the file, not the parser.
            get { return m_file; }
        }

        System.Type IPropertyAdapter.PropertyType
        {
            get { return typeof(string); }
        }

        object IPropertyAdapter.PropertyValue
        {
            get { return m_fileParser.Version; }
            set { throw new InvalidOperationException("This is a readonly PA!"); }
        }

        bool IPropertyAdapter.ReadOnly
        {
            get { return true; }
        }

        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            // The path that writes without a command refuses writes as well, which matches
            // ReadOnly returning true.
            throw new System.InvalidOperationException("This is a readonly PA!");
        }

        TypeConverter IPropertyAdapter.TypeConverter
        {
            // Uses plain string conversion, and TypeEditor supplies no custom editor.
            get { return TypeDescriptor.GetConverter(typeof(string)); }
        }

        System.Object IPropertyAdapter.TypeEditor
        {
            get { return null; }
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            // Returns null for every requested service type.
            return null;
        }
        #endregion

        #region Private Members

        /// <summary>
        /// This is a reference to the PdsFile Object owning this PA.
        /// </summary>
        private IPdsFile m_file;

        private EventHandler<PropertyAdapterUpdateEventArgs> m_propChangedHandler;

        /// <summary>
        /// Created by FileParserFactory from m_file; it is the only source of the displayed
        /// version.
        /// </summary>
        IFileParser m_fileParser;

        #endregion
    }
}
