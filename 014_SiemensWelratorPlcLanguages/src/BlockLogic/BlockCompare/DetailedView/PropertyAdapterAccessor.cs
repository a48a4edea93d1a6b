using System;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// Implementation of the interface <see cref="IPropertyAdapterAccess" />
    /// This implementation enables accessing of properties from multiple containers. The containers are read in
    /// the order they were passed to the constructor.
    /// <para />
    /// If only the property container is passed the function is forwarded to the provided container object.
    /// If additional container objects are included, we try to read it from the main container. If not found or main container
    /// is NULL we try each additional container until the property could be resolved.
    /// </summary>
    internal sealed class PropertyAdapterAccessor : IPropertyAdapterAccess
    {
        /// <summary>
        /// Searched first on every lookup; only the private constructor used by Default leaves it
        /// null, so the indexer reads it with a null-conditional.
        /// </summary>
        private readonly IPropertyAdapterAccess m_MainContainer;
        /// <summary>
        /// Tried in array order only when the main container yields null; a null array means there
        /// are no fallbacks.
        /// </summary>
        private readonly IPropertyAdapterAccess[] m_AdditionalContainers;

        /// <summary>
        /// We restrict the visibility on this constructor to not allow
        /// creation of an instance without arguments.
        /// </summary>
        private PropertyAdapterAccessor()
        {}

        /// <summary>
        /// Constructor which with the minimum of required information to implement the entire
        /// semantic of <see cref="IPropertyAdapterAccess" />.
        /// </summary>
        /// <param name="mainContainer">The only mandatory parameter which is required to allocate an instance
        /// of <see cref="PropertyAdapterAccessor" />.</param>
        public PropertyAdapterAccessor(IPropertyContainer mainContainer)
        {
            // Rejected here so that the wrapper is never built around a null container.
            if (mainContainer == null)
            {
                throw new ArgumentNullException(nameof(mainContainer), $@"The parameter must not be NULL!");
            }
            // Wrapping lets plain property containers share the same lookup path as
            // IPropertyAdapterAccess instances.
            m_MainContainer = new PropertyAdapterAccessorWrapper(mainContainer);
        }

        /// <summary>
        /// Alternative constructor to work with <see cref="IPropertyAdapterAccess" /> instances versus <see cref="IPropertyContainer" />.
        /// </summary>
        /// <param name="mainContainer">The main container must not be NULL.</param>
        public PropertyAdapterAccessor(IPropertyAdapterAccess mainContainer)
        {
            if (mainContainer == null)
            {
                throw new ArgumentNullException(nameof(mainContainer), $@"The parameter must not be NULL!");
            }
            // Stored as given, with no wrapper and no fallback containers.
            m_MainContainer = mainContainer;
        }

        /// <summary>
        /// Constructor which receives an array of <see cref="IPropertyAdapterAccess" /> instances.
        /// <para />
        /// The property search will be performed checking first the main container and
        /// falling back for a match in the additional property accessors. First match wins.
        /// </summary>
        /// <param name="mainContainer">The main container which is searched first.</param>
        /// <param name="additionalPropertyAccessors">Array of <see cref="IPropertyAdapterAccess" /> instances.</param>
        public PropertyAdapterAccessor(IPropertyAdapterAccess mainContainer,
                                       IPropertyAdapterAccess[] additionalPropertyAccessors)
        {
            if (mainContainer == null)
            {
                throw new ArgumentNullException(nameof(mainContainer), $@"The parameter must not be NULL!");
            }
            m_MainContainer = mainContainer;
            // The array is neither copied nor checked, so a null array or null entries are
            // allowed; the indexer skips null entries and treats a null array as no fallbacks.
            m_AdditionalContainers = additionalPropertyAccessors;
        }

        /// <summary>
        /// Constructor which receives two instances of <see cref="IPropertyContainer" />.
        /// </summary>
        /// <param name="mainContainer">The main container which is searched first.</param>
        /// <param name="addContainer1">The property container which will be used if the search was
        /// not successful using the main container.</param>
        public PropertyAdapterAccessor(IPropertyContainer mainContainer, IPropertyContainer addContainer1)
            : this(mainContainer)
        {
            // The main container is already checked and wrapped by the chained constructor before
            // this runs.
            if (addContainer1 == null)
            {
                throw new ArgumentNullException(nameof(addContainer1), $@"The parameter must not be NULL!");
            }
            m_AdditionalContainers = new IPropertyAdapterAccess[]
            {
                new PropertyAdapterAccessorWrapper(addContainer1)
            };
        }

        /// <summary>
        /// Constructor which receives three instances of <see cref="IPropertyContainer" />.
        /// </summary>
        /// <param name="mainContainer">The main container which is searched first.</param>
        /// <param name="addContainer1">The first container which will be used in case of no match in the
        /// main container.</param>
        /// <param name="addContainer2">The second container which will be used in case of no match in the
        /// main container and the first additional container.</param>
        public PropertyAdapterAccessor(IPropertyContainer mainContainer,
                                       IPropertyContainer addContainer1,
                                       IPropertyContainer addContainer2)
            : this(mainContainer)
        {
            if (addContainer1 == null)
            {
                throw new ArgumentNullException(nameof(addContainer1), $@"The parameter must not be NULL!");
            }
            if (addContainer2 == null)
            {
                throw new ArgumentNullException(nameof(addContainer2), $@"The parameter must not be NULL!");
            }
            // The order here sets the lookup order: addContainer1 is asked before addContainer2.
            m_AdditionalContainers = new IPropertyAdapterAccess[]
            {
                new PropertyAdapterAccessorWrapper(addContainer1),
                new PropertyAdapterAccessorWrapper(addContainer2)
            };
        }

        /// <summary>
        /// Constructor which allows the specification of multiple containers. Looking up properties will
        /// happen in the order the instances are provided.
        /// <para />
        /// If the ordering of the arguments is not correct, we may run into the situation of 
        /// a performance degradation or in the wrong situation on providing wrong property values.
        /// <para />
        /// Restriction: TypeEditor and TypeConverter are always resolved from the main container.
        /// This impacts The <see cref="DataConfigWrapper" /> and the <see cref="CompareStatusIconRegular" /> which provide
        /// properties of other objects. So be careful.
        /// </summary>
        /// <param name="mainContainer">Required argument. We will always try to the resolve a property
        /// via this container.</param>
        /// <param name="additionalContainers">Array of <see cref="IPropertyContainer" />.</param>
        public PropertyAdapterAccessor(IPropertyContainer mainContainer, params IPropertyContainer[] additionalContainers) : this(mainContainer)
        {
            // Null entries are dropped rather than rejected, unlike the two- and three-argument
            // constructors.
            var accessors = additionalContainers
                .Where(a => a != null)
                .Select(a => new PropertyAdapterAccessorWrapper(a))
                .ToArray();
            // An empty result is stored as null so the indexer skips the fallback loop entirely.
            // For example, passing (main, null, null) behaves like passing main alone.
            m_AdditionalContainers = 0 == accessors.Length ? null : accessors;
        }
        
        /// <summary>
        ///     Indexer to get access to the data container.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>An <see cref="IPropertyAdapter" /> of the property container that belongs to the given property.</returns>
        public IPropertyAdapter this[string propertyName]
        {
            get
            {
                // The main container always wins. A fallback container is asked only when this
                // returns null, and the first non-null adapter found is returned.
                var adapter = m_MainContainer?[propertyName];
                if (null == adapter && null != m_AdditionalContainers)
                {
                    foreach (var container in m_AdditionalContainers)
                    {
                        adapter = container?[propertyName];
                        if (null != adapter)
                        {
                            break;
                        }
                    }
                }
                // Null when no container knows the name. Default always ends here, because its
                // main container and fallbacks are null.
                return adapter;
            }
        }

        /// <summary>
        /// Built with the private constructor, so it has no containers and returns null for every
        /// property name.
        /// </summary>
        public static readonly IPropertyAdapterAccess Default = new PropertyAdapterAccessor();
    }
}
