/*
 * Wraps one core object for the detailed compare view. The constructor captures its target,
 * working context, browsable form, type name and unit membership once. Properties are built lazily
 * on first read and cached. They combine three accessors: the object's own property container, a
 * cultures accessor for the target, and a fingerprint accessor.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;

internal class DetailedViewComparisonElement
{
    private IPropertyAdapterAccess? m_PropertyAdapterAccessBackingField;
    private readonly IFingerprintContainerDiscoveryService m_FingerprintContainerDiscovery;

    /// <summary>
    /// coreObject and helper must be non-null, but fingerprintContainerDiscoveryService may be
    /// null; GetFingerprintPropertyAccessor tolerates that.
    /// </summary>
    public DetailedViewComparisonElement(
        ICoreObject coreObject,
        IFingerprintContainerDiscoveryService fingerprintContainerDiscoveryService,
        IHelper helper)
    {
        if (coreObject == null)
        {
            throw new ArgumentNullException(nameof(coreObject));
        }

        if (helper == null)
        {
            throw new ArgumentNullException(nameof(helper));
        }

        Object = coreObject;
        m_FingerprintContainerDiscovery = fingerprintContainerDiscoveryService;
        Target = coreObject.GetTarget();
        WorkingContext = coreObject.GetWorkingContext();
        // coreObject must also implement IBrowsable, or this cast throws InvalidCastException
        // before construction completes.
        var browsable = (IBrowsable)coreObject;
        Browsable = browsable;
        BrowsableTypeName = browsable.GetBrowsableType().TypeName;
        InsideUnit = helper.IsInsideUnit(coreObject);
    }

    public ICoreObject Object { get; }
    public IBrowsable Browsable { get; }
    public ICoreObject Target { get; }
    public IWorkingContext WorkingContext { get; }
    public bool InsideUnit { get; }

    /// <summary>
    /// Built once, then reused by every later read. With no property container on the object, the
    /// base accessor is PropertyAdapterAccessor.Default.
    /// </summary>
    public IPropertyAdapterAccess Properties => m_PropertyAdapterAccessBackingField ??=
        new PropertyAdapterAccessor(Object.AccessService<IPropertyContainer>() switch
        {
            null => PropertyAdapterAccessor.Default,
            var propertyContainer => new PropertyAdapterAccessor(propertyContainer)
        }, new IPropertyAdapterAccess[]
        {
            new CulturesPropertyAccessor(Object.GetTarget()), GetFingerprintPropertyAccessor()
        });

    private IPropertyAdapterAccess GetFingerprintPropertyAccessor()
    {
        // A missing discovery service falls back to the default discovery result; its null
        // Provider then yields PropertyAdapterAccessor.Default instead of a fingerprint accessor.
        var discoveryResult = m_FingerprintContainerDiscovery?.DiscoverContainer(Object) ?? default;
        var container = discoveryResult.Provider;
        return container switch
        {
            null => PropertyAdapterAccessor.Default,
            var fingerprintContainer => new PropertyAdapterAccessor(
                new FingerprintPropertyContainer(fingerprintContainer))
        };
    }

    public string BrowsableTypeName { get; }
}
