namespace Siemens.Pvss.Mgr.Intern
{
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;


  //  ===================================================================================
  /// <summary>This class collects all changed properties.
  /// It will be processed at the end of CreateObject, DeleteObject or UpdateObject2</summary>
  //SYNCED [UpdateProperty]
  internal class UpdateProperty
  {

    #region Members -------------------------------------------


    /// <summary>Prefixed by the system number: :_alert_hdl.._type </summary>
    public string m_NameDpeAa;

    /// <summary>Possibly null</summary>
    public PropertyBase m_PbOld;

    /// <summary>Can be null: meaning remove the entire Attributes of the helper DP to
    /// cascade-inject</summary>
    public PropertyBase m_PbNew;

    /// <summary>Indicating the cascade-injection as what</summary>
    public eContext m_Context;

    /// <summary>Stringified XML in argument for DP allSystemIntegrity</summary>
    public string m_Xml;


    #region Members solely for --------------
    /// <summary>Needed as second alert-configuration to be removed</summary>
    public PropertyBase m_PbOldForAlarming;

    /// <summary>As computed by HlwaCascadeUpdateAttribute2</summary>
    public bool m_Failed;

    #region For changes ---------------------
    public DpVariant m_DvAlertType;
    public DpVariant m_DvLock;
    public DpVariant m_DvGeneralType;
    public DpVariant m_DvGeneralString01;
    public DpVariant m_DvGeneralBit05;
    public DpVariant m_DvLastValueStorageOff;
    #endregion For changes ------------------


    #endregion Members solely for -----------


    #endregion Members ----------------------------------------


    #region Constructor -----------------------------------------

    //  ---------------------------------------------------------------------------
    /// <summary>Create the record of a changed property</summary>
    /// <param name="nameDpeAa">Prefixed by the system number: :_alert_hdl.._type </param>
    /// <param name="pbOld">Optional</param>
    /// <param name="pbNew">Optional</param>
    /// <param name="context">fOR [HlwaCascadeUpdateAttribute2]</param>
    /// <param name="xml">Stringified XML</param>
    /// <param name="pbOldForAlarming">For [HlwaCascadeUpdateAttribute2]</param>
    public UpdateProperty( 
      string nameDpeAa, 
      PropertyBase pbOld, 
      PropertyBase pbNew, 
      eContext context, 
      string xml,
      PropertyBase pbOldForAlarming )
    {
      // Every "For changes" variant starts as null; it is filled in later.
      m_NameDpeAa = nameDpeAa;
      m_PbOld = pbOld;
      m_PbNew = pbNew;
      m_Context = context;
      m_Xml = xml;

      m_PbOldForAlarming = pbOldForAlarming;
      m_Failed = false;
      m_DvAlertType = null;
      m_DvLock = null;
      m_DvGeneralType = null;
      m_DvGeneralString01 = null;
      m_DvGeneralBit05 = null;
      m_DvLastValueStorageOff = null;

    }//ctor

    //  ---------------------------------------------------------------------------
    /// <summary>Create the record of a changed property</summary>
    /// <param name="nameDpeAa">Prefixed by the system number: :_alert_hdl.._type </param>
    /// <param name="pbOld">Optional</param>
    /// <param name="pbNew">Optional</param>
    /// <param name="context">fOR [HlwaCascadeUpdateAttribute2]</param>
    public UpdateProperty( string nameDpeAa, PropertyBase pbOld, PropertyBase pbNew, eContext context )
    {
      m_NameDpeAa = nameDpeAa;
      m_PbOld = pbOld;
      m_PbNew = pbNew;
      m_Context = context;
      m_Xml = null;

      // This short form uses the old property also as the alarm configuration to remove, and it
      // has no XML.
      m_PbOldForAlarming = pbOld;
      m_Failed = false;
      m_DvAlertType = null;
      m_DvLock = null;
      m_DvGeneralType = null;
      m_DvGeneralString01 = null;
      m_DvGeneralBit05 = null;
      m_DvLastValueStorageOff = null;
    }//ctor

    #endregion ------------------------------------------------------------


  }//UpdateProperty

}//Siemens.Pvss.Mgr.Intern
