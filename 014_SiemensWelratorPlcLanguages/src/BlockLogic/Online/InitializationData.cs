/*
 * Stores attribute values for a new object, keyed first by attribute-set type and then by
 * attribute name. It also accumulates custom object initializers. The stored values reach an
 * object in one of two ways: GetCreateParams passes the map as a CreateParams initializer, or
 * ApplyInitializerData writes them to an existing core object. Writing resolves each set type
 * against the object's type and sends all values in a single SetAttributes call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <hidden />
  public class InitializationData : IInitializationData
  {
    public InitializationData()
    {
      // The outer map is created once here and, being readonly, is never replaced; every member
      // below works on this same instance.
      m_AttributeInfo = new PEDictionary<Type, PEDictionary<string, object>>();
    }

    #region IInitializationData

    /// <inheritdoc />
    IObjectTypeInfo IInitializationData.ObjectType { get; set; }

    /// <inheritdoc />
    ICoreObject IInitializationData.LibraryInstance { get; set; }

    /// <inheritdoc />
    ICreateParams IInitializationData.GetCreateParams()
    {
      var createParams = new CreateParams();
      // The two-level map is handed over as the initializer.
      createParams.Initializer = m_AttributeInfo;
      return createParams;
    }

    /// <inheritdoc />
    bool IInitializationData.GetAttributeValue<T>(Type attributeSet, string attributeName, out T attributeValue)
    {
      // Get, Set and Delete share this validation. A null name, or a type that does not implement
      // IAttributeSet, throws ArgumentException instead of returning false.
      if ( attributeSet == null ||
           !typeof(IAttributeSet).IsAssignableFrom(attributeSet) ||
           attributeName == null )
      {
        throw new ArgumentException("attributeSet, attributeName");
      }

      // Assigned before any lookup, so every false return leaves attributeValue at default(T).
      attributeValue = default(T);

      PEDictionary<string, object> attributeValues;
      if ( !m_AttributeInfo.TryGetValue(attributeSet, out attributeValues) )
        return false;

      object attrValue;
      if ( !attributeValues.TryGetValue(attributeName, out attrValue) )
        return false;

      // The stored object's runtime type must match T. For example, a boxed int requested as long
      // fails this test and returns false.
      if ( attrValue is T )
      {
        attributeValue = (T) attrValue;
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <inheritdoc />
    void IInitializationData.SetAttributeValue(Type attributeSet, string attributeName, object attributeValue)
    {
      // Null values are rejected, so a stored entry is never null; DeleteAttribute is the way to
      // clear one.
      if ( attributeSet == null ||
           !typeof(IAttributeSet).IsAssignableFrom(attributeSet) ||
           attributeName == null ||
           attributeValue == null )
      {
        throw new ArgumentException("attributeSet, attributeName, attributeValue");
      }

      PEDictionary<string, object> attributeValues;
      if ( !m_AttributeInfo.TryGetValue(attributeSet, out attributeValues) )
      {
        // The inner map for an attribute set is created lazily, on the first value stored for that
        // set.
        attributeValues = new PEDictionary<string, object>();
        m_AttributeInfo.Add(attributeSet, attributeValues);
      }

      attributeValues[attributeName] = attributeValue;
    }

    /// <inheritdoc />
    IEnumerable<ICustomObjectInitializer> IInitializationData.CustomInitializers
    {
      get
      {
        // Being an iterator, this reads the field when enumeration starts, not when the property
        // is fetched.
        if ( m_CustomInitializers == null )
          yield break;

        foreach ( ICustomObjectInitializer customObjectInitializer in m_CustomInitializers )
          yield return customObjectInitializer;
      }
    }

    /// <inheritdoc />
    void IInitializationData.AddCustomInitializers(IEnumerable<ICustomObjectInitializer> addInitializers)
    {
      // Enumerable.Concat is deferred, so the added sequences are enumerated on each read of
      // CustomInitializers. A null on the first call leaves the list empty; a null on a later call
      // makes Concat throw ArgumentNullException.
      if ( m_CustomInitializers != null )
        m_CustomInitializers = Enumerable.Concat(m_CustomInitializers, addInitializers);
      else
        m_CustomInitializers = addInitializers;
    }

    /// <inheritdoc />
    void IInitializationData.ApplyInitializerData(ICoreObject coreObject)
    {
      ApplyInitializerData(coreObject, m_AttributeInfo);
    }

    /// <inheritdoc />
    bool IInitializationData.DeleteAttribute(Type attributeSetType, string attributeName)
    {
      if ( attributeSetType == null ||
           !typeof(IAttributeSet).IsAssignableFrom(attributeSetType) ||
           attributeName == null )
      {
        throw new ArgumentException("attributeSet, attributeName");
      }

      PEDictionary<string, object> attributeValues;
      if ( !m_AttributeInfo.TryGetValue(attributeSetType, out attributeValues) )
      {
        return false;
      }

      // False when either the set or the name is absent. An inner map emptied this way stays in
      // place and contributes no values.
      return attributeValues.Remove(attributeName);
    }

    #endregion

    public static void ApplyInitializerData(ICoreObject coreObject, PEDictionary<Type, PEDictionary<string, object>> initializer)
    {
      IAttributeSetInfoCollection attrSetInfoCollection = coreObject.GetObjectType().AttributeSets;

      List<AttributeValueInfo> attrValueInfo = new List<AttributeValueInfo>(32);
      foreach ( KeyValuePair<Type, PEDictionary<string, object>> kv in initializer )
      {
        // Attribute sets are matched by the type's full name. Sets that the object's type does not
        // define are skipped without error.
        IAttributeSetInfo attrSetInfo = attrSetInfoCollection[kv.Key.FullName];
        if ( attrSetInfo != null )
        {
          attrValueInfo.AddRange(kv.Value.Select(a => new AttributeValueInfo(attrSetInfo, a.Key, a.Value)));
        }
      }

      // All collected values are applied in one call; an empty map yields an empty array.
      coreObject.SetAttributes(attrValueInfo.ToArray());
    }

    /// <summary>
    /// Outer key: attribute-set type. Inner key: attribute name, mapped to its value.
    /// </summary>
    private readonly PEDictionary<Type, PEDictionary<string, object>> m_AttributeInfo;
    private IEnumerable<ICustomObjectInitializer> m_CustomInitializers;
  }
}
