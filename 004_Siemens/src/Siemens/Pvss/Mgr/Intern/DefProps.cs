/*
 * Caches one default-property string per datapoint identifier for one minute, behind an instance
 * created on first use. Entries expire when they are read and are replaced when they are added
 * again.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using Siemens.Pvss.Types;
  using System;
  using System.Collections.Generic;

  internal class DefPropValue
  {
    internal string m_DefaultProperty;
    internal DateTime m_Stamp;

    internal DefPropValue(string defaultProperty)
    {
      m_DefaultProperty = defaultProperty;
      m_Stamp = DateTime.Now;
    }
  }

  internal class DefProps
  {
    private static DefProps s_Singleton = null;

    internal static DefProps Singleton
    {
      get {
        // Created on first access; later calls return the same instance.
        if (null == s_Singleton) {
          s_Singleton = new DefProps();
        }
        return DefProps.s_Singleton;
      }
    }

    private Dictionary<DpIdentifier, DefPropValue> m_Dictionary;

    private DefProps()
    {
      m_Dictionary = null;
      m_Dictionary = new Dictionary<DpIdentifier, DefPropValue>(new EqualityComparerDpIdentifierDpType());
    }

    internal string resolveDefaultProperty (DpIdentifier dpId)
    {
      DefPropValue defPropValue = null;
      // An entry older than one minute is removed and reported as missing. An entry stored 90
      // seconds ago yields null and is gone, while one stored 30 seconds ago returns its string.
      if (m_Dictionary.TryGetValue(dpId, out defPropValue)) {
        DateTime now = DateTime.Now;
        DateTime check = now.AddMinutes((double)-1);
        if (defPropValue.m_Stamp < check) {
          m_Dictionary.Remove(dpId);
        }
        else {
          return defPropValue.m_DefaultProperty;
        }
      }
      return null;
    }

    internal void addDefaultProperty (DpIdentifier dpId, string defaultProperty)
    {
      // Removing first lets a repeated add replace the value and restart its one-minute age, where
      // Add alone would throw on the duplicate key.
      if (m_Dictionary.ContainsKey(dpId)) {
        m_Dictionary.Remove(dpId);
      }
      m_Dictionary.Add(dpId, new DefPropValue(defaultProperty));
    }
  }
}
