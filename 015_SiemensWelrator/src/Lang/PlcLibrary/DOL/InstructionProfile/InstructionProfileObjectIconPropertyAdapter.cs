/*
 * Supplies the Icon property of an instruction profile object as an ImageResource. That is the
 * base profile icon, merged with an active-profile icon when the profile's Default attribute is
 * set. The resource type and the icon service are loaded lazily on first use and cached in fields.
 * The property is read-only and hidden from browsing, and assigning a value only raises
 * PropertyChanged so that listeners read the icon again.
 */
using System;
using System.ComponentModel;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile
{
  public sealed class InstructionProfileObjectIconPropertyAdapter : IPropertyAdapter, IServiceProvider
  {
    private const string s_IconPropertyName = "Icon";

    readonly ICoreObject m_CoreObject;
    IIconService m_IconService;
    Type m_InstructionProfileResources;

    IIconService IconService
    {
      // Loaded by name through the owner object's DLC locator on first use; later reads reuse that
      // instance.
      get { return m_IconService ?? (m_IconService = m_CoreObject.DlcLocater().LoadDlc<IIconService>("Siemens.Automation.CommonServices.IconService")); }
    }

    Type InstructionProfileResourcesType
    {
      get
      {
        // Resolved once, by file and type name. If the assembly or type is missing,
        // InvalidOperationException is thrown on every read, because the field stays null until a
        // lookup succeeds.
        if (m_InstructionProfileResources == null)
        {
          var assembly = AssemblyHelper.LoadAssemblyByFileName("Siemens.Welrator.Lang.BlockEditorFrame.dll");
          if (null == assembly)
            throw new InvalidOperationException("Assembly 'Siemens.Welrator.Lang.BlockEditorFrame.dll' not found.");

          m_InstructionProfileResources = assembly.GetType("Siemens.Welrator.PlcLanguages.BlockEditorFrame.Resources.InstructionProfileResources");
          if (null == m_InstructionProfileResources)
            throw new InvalidOperationException("Type 'Siemens.Welrator.PlcLanguages.BlockEditorFrame.Resources.InstructionProfileResources' not found.");
        }
        return m_InstructionProfileResources;
      }
    }

    public InstructionProfileObjectIconPropertyAdapter(ICoreObject propertyOwner)
    {
      if (propertyOwner == null)
        throw new ArgumentNullException("propertyOwner");

      m_CoreObject = propertyOwner;
    }

    #region IPropertyAdapter Members

    public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

    bool IPropertyAdapter.Browsable { get { return false; } }

    bool IPropertyAdapter.Enable { get { return true; } }

    string IPropertyAdapter.PropertyName { get { return s_IconPropertyName; } }

    object IPropertyAdapter.PropertyOwner { get { return m_CoreObject; } }

    public Type PropertyType { get { return typeof (ImageResource); } }

    object IPropertyAdapter.PropertyValue
    {
      get
      {
        // A fresh ImageResource is built on each read, so a change of Default shows on the next
        // read.
        var objectIcon = new ImageResource(InstructionProfileResourcesType, "InstructionProfileObjectIcon");

        var instructionProfileAttributes = m_CoreObject.GetAttributeSet<IInstructionProfileAttributes>();
        if (instructionProfileAttributes.Default)
        {
          var activeProfileIcon = new ImageResource(InstructionProfileResourcesType, "InstructionProfileActiveIcon");
          objectIcon = IconService.Merge(objectIcon, activeProfileIcon);
        }

        return objectIcon;
      }
      set
      {
        // The assigned value is ignored; the event only tells listeners that the icon may have
        // changed.
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyAdapterUpdateEventArgs(PropertyChangedReason.OtherPropertyChanged, true, true));
        }
      }
    }

    bool IPropertyAdapter.ReadOnly { get { return true; } }

    void IPropertyAdapter.SetValueWithoutCommand(object value)
    {
    }

    TypeConverter IPropertyAdapter.TypeConverter { get { return null; } }

    object IPropertyAdapter.TypeEditor { get { return null; } }

    #endregion

    #region IServiceProvider Members

    object IServiceProvider.GetService(Type serviceType)
    {
      // No services are offered; every request returns null.
      return null;
    }

    #endregion
  }
}
