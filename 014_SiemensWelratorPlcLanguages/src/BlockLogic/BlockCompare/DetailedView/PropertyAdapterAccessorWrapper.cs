using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// Wraps an <see cref="IPropertyContainer"/>, simply enabling its use with the indexer syntax. 
    /// Can be used if an <see cref="IPropertyContainer"/> implementation is available, but we need an
    /// <see cref="IPropertyAdapterAccess"/>.
    /// </summary>
    internal sealed class PropertyAdapterAccessorWrapper : IPropertyAdapterAccess
    {
        private readonly IPropertyContainer m_WrappedContainer;

        /// <summary>
        /// Creates an instance of <see cref="PropertyAdapterAccessorWrapper"/>.
        /// </summary>
        /// <param name="wrappedContainer"><see cref="IPropertyContainer"/> to be wrapped.</param>
        /// <exception cref="ArgumentNullException">
        /// If parameter is <c>null</c>.
        /// </exception>
        public PropertyAdapterAccessorWrapper(IPropertyContainer wrappedContainer)
        {
            if (wrappedContainer == null)
            {
                throw new ArgumentNullException("wrappedContainer", "The parameter must not be NULL!");
            }

            // Only the reference is kept, so later changes to the container show through the
            // indexer.
            m_WrappedContainer = wrappedContainer;
        }

        #region IPropertyAdapterAccess member
        /// <inheritdoc />
        IPropertyAdapter IPropertyAdapterAccess.this[string propertyName]
        {
            // Forwards every lookup to the container without caching. A missing name gives
            // whatever the container returns for it.
            get { return m_WrappedContainer[propertyName]; }
        }

        #endregion
    }
}
