/*
 * Wraps a function list object in a device proxy that publishes fixed per-type settings as static
 * properties, next to instance properties and events that pass straight through to the wrapped
 * object. The main computed value is AllowedSystemFunctions: GetAllowedSystemFunctionsRaw builds a
 * fixed array of system function GUIDs, then appends the arrays that loaded add-in types expose
 * through a static property of the same name, found by AddIn_AllowedSystemFunctions and joined by
 * appendGuidListArray. The result is held through a WeakReference, so it is rebuilt only after the
 * garbage collector has reclaimed it. GetTargetType registers the type name once before resolving
 * it.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using Siemens.Welrator.Hmi.Common;
  using Siemens.Welrator.Hmi.Common.UI;
  using Siemens.Welrator.Hmi.GraphX.Controls.Interfaces;
  using Siemens.Welrator.Hmi.GraphX.Controls.InterfacesUI;
  using Siemens.Welrator.Hmi.GraphX.Controls.Managers.Scan;
  using Siemens.Welrator.Hmi.GraphX.Controls.PropertyView;
  using Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan;
  using Siemens.Welrator.Hmi.GraphX.GraphXScreen;
  using Siemens.Welrator.Hmi.GraphX.Interfaces;
  using Siemens.Welrator.Hmi.GraphX.InterfacesUI;
  using Siemens.Welrator.Hmi.Globals;
  using Siemens.Welrator.Hmi.Device.DeviceManagers.Scan;
  using Siemens.Welrator.Hmi.Device.DeviceServices.Scan;
  using Siemens.Welrator.Hmi.Device.Interfaces;
  using Siemens.Welrator.Hmi.Scripting.Interfaces;
  using Siemens.Welrator.Hmi.Scripting.Managers.Scan;
  using Siemens.Welrator.Hmi.Tag.Interfaces.Geo;
  using Siemens.Welrator.Hmi.Communication.Managers.Scan;
  using Siemens.Welrator.Hmi.GraphX.Controls.SysDiagViewer;
  using Siemens.Welrator.Hwcn.Itf;
  using Siemens.Automation;
  using Siemens.Welrator.Hmi.Utah.Common.Base;
  using Siemens.Welrator.Hmi.Utah.Common;
  using Siemens.Welrator.Hmi.Utah.Curve;
  using Siemens.Welrator.Hmi.Utah.Scripting;

  [ComparisonStyle(ComparisonStyles.None, "")]
  [NonReusable()]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList : DeviceProxy
  {
    /// <summary>
    /// Typed reference to the same object the base class holds; every instance property and both
    /// events below read or forward through it.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList baseHmiObject;
    /// <summary>
    /// Holds the last computed allowed-function array weakly, so it can be reclaimed under memory
    /// pressure and is then rebuilt; stays null until the first read of AllowedSystemFunctions.
    /// </summary>
    private static WeakReference cacheAllowedSystemFunctions;
    /// <summary>
    /// Starts true; GetTargetType clears it after the first registration, so later calls skip
    /// RegisterType and only resolve.
    /// </summary>
    private static bool IsNotRegistered = true;
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList(Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList BaseHmiObject) : 
        base(BaseHmiObject)
    {
      this.baseHmiObject = BaseHmiObject;
    }
    public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
    {
        get
        {
            return base.BaseHmiObject;
        }
        set
        {
            base.BaseHmiObject = value;
            // When value is not an HmiFunctionList, the as cast stores null here while the base
            // class still holds value.
            this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList;
        }
    }
    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      // The explicit cast throws InvalidCastException if hmiObject is not an HmiFunctionList.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList(((Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList)(hmiObject)));
    }
    /// <summary>
    /// Registers the function list type name under the scripting scan namespace on the first call
    /// only, then resolves the name to a Type on every call; new hides the base class's static
    /// method of the same name.
    /// </summary>
    public static new Type GetTargetType()
    {
      if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.IsNotRegistered)
      {
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList", "Siemens.Welrator.Hmi.Scripting.Managers.Scan");
        DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList");
    }
    #region Properties
    /// <summary>
    /// Returns the cached array while the weak reference still has a live target; otherwise it
    /// rebuilds the list through GetAllowedSystemFunctionsRaw and caches the new array. Callers
    /// receive the cached array instance itself, so all callers between two rebuilds share one
    /// array.
    /// </summary>
    public static Guid[] AllowedSystemFunctions
    {
        get
        {
            // Target is read once into this local, so a collection between the null check and the
            // return cannot turn the result into null.
            Guid[] cachedValue = null;
            if ((DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions != null))
            {
                cachedValue = ((Guid[])(DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions.Target));
            }
            // Reached on the first call, when the weak reference is still unset, and again
            // whenever the collector has cleared its target.
            if ((cachedValue == null))
            {
                cachedValue = DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.GetAllowedSystemFunctionsRaw();
                // The first rebuild creates the WeakReference; later rebuilds only set its Target,
                // so the holder object is allocated once.
                if ((DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions == null))
                {
                    DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions = new WeakReference(cachedValue);
                }
                else
                {
                    DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions.Target = cachedValue;
                }
            }
            return cachedValue;
        }
    }
    /// <summary>
    /// Builds the allowed list in two parts: a fixed local array grouped by function area, and the
    /// extra GUIDs that add-in types for one device name contribute. The add-in entries go after
    /// the local ones, so the local order is kept at the front of the result.
    /// </summary>
    private static Guid[] GetAllowedSystemFunctionsRaw()
    {
      //Dynamization
        Guid[] returnValue = new System.Guid[] {
                new Guid("{DB8E2A77-EE8D-4FD8-AA75-7BF63EEBF1AD}"),//..4.1...SetVar
                new Guid("{BE740847-CF31-4C82-9238-9F0D1B68E626}"),//..4.2...ModVar
                new Guid("{EFD93A16-2665-4B85-BCB9-25EDDCB7B6F3}"),//..4.3...SetBit
                new Guid("{BEC8F1E5-2AB1-45F6-AD91-1D37C469EB91}"),//..4.4...ResBit
                new Guid("{ACD163FA-EE86-4170-88DA-C8D9EC58660C}"),//..4.5...InvBit
                new Guid("{D9204949-984C-48D2-91CB-B7459C6627E2}"),//..4.7...BitPAiF
                new Guid("{DF3472B5-71BB-475A-98E4-7C3A3DE7F87F}"),//..4.8...StBitPAi
                new Guid("{D651F514-D321-4048-92A3-386FFEA466AB}"),//..4.9...WrBitPA
        //Miscellaneous
                new Guid("{EE5B8808-8ED1-4E16-885B-61BD1A07F157}"),//..7.1...Call
                new Guid("{F101FD67-A5C7-4288-94FD-D77A9C4C8ED1}"),//..7.2...Beep 
                new Guid("{BC3E350C-339B-4596-B568-9ECC0D9F715C}"),//..7.3...SetUpdTim
                new Guid("{A0EC91C2-A4F4-435A-A7F3-770AB6ED260C}"),//..7.6...GetRecN
        //Screens
                new Guid("{E14CD482-9204-4000-9343-32C37C49FB2B}"),//..6.1...ScrStack
                new Guid("{DCC94856-2D3D-4B64-87BB-A8A9EB0EB88E}"),//..6.2...OpenDlg
                new Guid("{FF1151D2-8231-4BEC-A368-85925C453614}"),//..6.3...GetScNum
                new Guid("{EFD5FB8C-E901-419B-BC1E-08A47A763DD7}"),//..6.4...GetScX  
                new Guid("{B586F04A-CA39-4876-B300-967A8A8A1149}"),//..6.5...GetScY 
                new Guid("{B9B71300-3D7C-4EA7-A8DA-A34453F93D40}"),//..6.6...GetDlgX
                new Guid("{CBBC2FC1-4696-421A-97B4-46A748B4D57F}"),//..6.7...GetDlgY
                new Guid("{BF8A3C87-D3EA-4CD0-95BE-9EF65825493E}"),//..6.8...ScrCopy
        //Communication                                                                      
                new Guid("{F53C7611-4674-473A-B95C-8DEBF4A65E61}"),//..5.1...GetTagValue           
                new Guid("{B456AAD1-67FB-4DCF-B0EA-25BE387511EC}"),//..5.2...SetTagValue           
                new Guid("{E1AB61DE-E5A2-437B-97C4-ABDA991A3A2E}"),//..5.5...ReadDirect   
                new Guid("{E0FB1B3A-BE37-4C95-A4BE-D179819EE462}"),//..5.6...WriteDirect             
                new Guid("{C655A98F-D3D0-4307-BD6D-D30657389A1F}"),//..5.10...CIST     
        //Alarms
                new Guid("{F41C6F6C-971D-4734-9362-16D81AC70597}"),//..3.1...AlRst
                new Guid("{D44FC2C3-0E99-497E-B06C-F5C1233F8DFD}"),//..3.2...AlChgSta
                new Guid("{D07D1D9A-8F3A-4AC0-88F5-D7F385EBD09F}"),//..3.3...AlPrint
                new Guid("{FC54AF7A-C2EE-4772-9AB0-D60412A70E10}"),//..3.4...AlFiltr
                //Screen 'Alarms' provides these system functions  (Customer needs licence)
                new Guid("{DD21B452-1F19-4D0E-A51A-DE6B38EE1367}"), //..8.3...AlClE
                new Guid("{A01E434C-FD94-421D-884B-28B79908BA72}"), //..8.5...AlChgS
                //Screen 'Alarm window' provides these system functions (Customer needs licence)
                new Guid("{CD43EF6D-4AF9-40C6-AA76-7BAAF5848E36}"), //..8.4...AlNext
                new Guid("{C82F6F27-C560-49F9-90E8-01E0A088B2A2}"), //..8.2...AlPrev
                new Guid("{DBE01993-061A-4AB6-8649-507B0FB29A42}"), //..8.8...AlClC*
                new Guid("{B431313B-D6B5-4A28-B630-23A386EF7180}"), //..8.9...AlClR*
                new Guid("{F23EF4C9-C646-4629-BC3A-B05A43100A43}"), //..8.10..AlClU*
        //Reporting
        //Screen 'Reporting' has no SysFuncs -> licence not part of KTP
        //Screens 'Recipe view...' provide these SysFuncs via controls (customer needs licence)
                new Guid("{A9B89908-C625-4370-AD53-4EBFB8D097D7}"), //..8.6...RecLd*
                new Guid("{ABCFBA0D-57C3-44FE-B5ED-8A9EFC47E69D}"), //..8.7...RecLdNam*
        //Trend
        //Screens 'Trend view' (screen or popup screen) provides  these SysFuncs via controls (Customer needs licence)
                new Guid("{BB0ABC73-AEC8-40D0-9880-0280A6A3DE42}"), //..132b adChNa*
                new Guid("{D46637D8-C844-4BD3-8243-CA8B32BD91C4}"), //..132R  adCleA* 
                new Guid("{D200D4DF-A669-40B9-845D-A755505B5AE2}"), //..125b  adCurT*
                new Guid("{E70C17C5-71C6-4CC0-B2AC-80948CAC1AB4}"), //..125r  adDraw*
                new Guid("{BE763222-7655-4BFD-B47C-404C20E3FADA}"), //..133b  adEndT*
                new Guid("{B9843780-1346-4E68-B811-7EBC9A83D4BF}"), //..124b  adFwV* 
                new Guid("{A042F326-4E20-49B2-B9F9-B94D7C930F34}"), //..122b  adHstH* ADR72378
                new Guid("{E44ADF99-1073-4D67-96D8-BC62E9C2B574}"), //..120R  adMvD*
                new Guid("{C44EBD25-724E-4BA9-8CA1-D1BFC94BF621}"), //..128R  adPrD*
                new Guid("{D30D1640-315E-4FC9-BFF8-1C538D37E2B2}"), //..129R  adPrTr*
                new Guid("{F5CDEC3F-FC55-46BF-83F3-1B88191A2BBD}"), //..121R  adRngD*
                new Guid("{DFD4DB11-21DF-46CE-9EB1-39D943637244}"), //..131b  adSetC*
                new Guid("{AC24277F-C04C-42F0-AD33-378773A052CE}"), //..127b  adShV* 
                new Guid("{D55D51D1-9C93-469F-973E-78AE207AD85D}"), //..130b  adStaCu*
                new Guid("{BA4A540D-53B0-4AC1-B936-9246BADA9F70}"), //..126R  adTA*  
        //Trend Toolbar provides these SysFuncs via controls (customer needs licence)
                new Guid("{F753A70D-C0E0-4B7F-AD41-06626B1F67A1}"), //..123b  adTBFw*
                new Guid("{A9B64E44-CF37-45EF-AFDC-C4664F65DCD8}"), //..119b  adTBMov*
                new Guid("{F38BA6B2-0C13-4A6F-ACAB-73F2FDE9BAEA}"), //..135R  adTrTim*
        //Customer needs licence 
                new Guid("{A6665627-4200-498A-B001-EC4161BE01BA}"), //..ADR68142 RecDos*
                new Guid("{F26567F4-9C92-4E0E-A154-F97BBAB3B53B}"), //..ADR68142 RecDoU*
                new Guid("{B8B2EBE3-0D59-448D-8DBD-60E20EBBD487}"), //..ADR68142 RecDoA*
        //Report views
                new Guid("{B22ACB07-2295-4E6D-8011-9975C249A1B7}"), //ADR45015 alNex*
                new Guid("{DB265680-6104-4A2A-BB94-41FFDC16BE82}"), //ADR45015 alPre*
        //Report view buttons
        //Report selection
                new Guid("{B3F726E6-29A4-42BE-94C9-18D0293921BA}"), //ADR45015 rePaSeO*
                new Guid("{B14E0DD5-D5AC-4851-B162-F881B0D95344}"), //ADR45015 rePaSeN*
                new Guid("{E4C2BB66-D114-4215-9F74-4E7E992FB119}"), //ADR45015 rePaSeP*
                new Guid("{FA7AA378-4A35-4E14-9F78-ABAB793E6FF7}"), //ADR45015 rePaSeA*
                new Guid("{BBF3FE93-B767-4371-B131-79CE6C3BC56C}"), //ADR45015 rePaSeI*
                new Guid("{EBA64363-2936-407C-9A7C-00964FB48E05}"), //ADR45015 rePaSeU*
                new Guid("{BB44B551-0C52-43AC-8962-769397EE9E2F}"), //ADR45015 rePaSeE*
        //Report buffer
                new Guid("{FB9197E8-A610-468B-B8CE-8B860FB05564}"), //ADR45015 reAaClC*
                new Guid("{F249594B-BC76-4F24-B07A-02B619F57D4B}"), //ADR45015 reBuClR*
        //Report Config
                new Guid("{CBF290FD-91A9-4EBC-90C0-DEAAA4582975}"), //ADR45015 reClRe*
                new Guid("{EAAFF9D1-BE35-4523-8C06-CCFF46DEE399}"), //ADR45015 reStDNO*
                new Guid("{B21D3EAF-4E31-425C-AD1A-BA4E4002CACC}"), //ADR45015 reStDPa*
                new Guid("{F039C483-432F-4B7B-9D14-BB78CA56E7E4}"), //ADR45015 reStDPr*
                new Guid("{EF3F5D25-2B76-4CDA-87A8-ABD73C366D16}"), //ADR45015 reStRPN*
                new Guid("{A2A04561-0BA7-4F96-B746-01A85C22997C}"), //ADR45015 reStTr*
                new Guid("{F66BB5B7-377F-43CA-BDD7-EA9FB8A8AC90}"), //ADR45015 reStTrg*
        //Report view
                new Guid("{B67C2017-F463-4570-BE9B-55B9378C6FC6}"), //ADR45015 reVNex*
                new Guid("{F9C01323-3804-4392-ADF9-C9B93FDAE677}"), //ADR45015 reVPre*
                new Guid("{FD9437ED-C09F-45A2-BBCF-D542009DCC27}"), //ADR46956 VBS alDisE*
                new Guid("{B6526003-1E6C-4105-B1C3-8571BAD56740}"), //ADR46956 VBS alDisS*
                new Guid("{EA2E0C7C-99DB-47D0-86FA-57D3F372998D}"), //ADR54099 JscAlArM*
                new Guid("{BAF0EDFE-B1C6-4090-9622-CE053F1F30F9}"), //ADR54099 JscAlArN*
                new Guid("{FA202464-500F-4A25-A586-1EA40C7F9BFD}"), //ADR54099 JscAlArP*
                new Guid("{C804BFAA-DB3E-495D-8905-6E464EF071C1}"), //ADR54099 JscAlArS*
                new Guid("{DE9337DA-6D66-4F05-8045-A054064F8E7C}"), //ADR54099 JscAlArE*
                new Guid("{B4E726F8-18C1-4BCF-B377-DA99C5B05BD6}"), //ADR54099 JscAlArAc*          
        //Locked System Functions
                new Guid("{B22ECFCD-F982-4A7B-8DB0-02265CA493DC}"),
                new Guid("{F48C2799-3DA5-49A0-81BA-88317CDABAEB}"),
                new Guid("{A16A7CB4-0D51-4128-84AD-11AC6027E01D}"),
                new Guid("{C7513061-714E-4036-BDAC-9F3A0BFCBC09}"),
                new Guid("{C2CE674D-5FCB-438D-B6F9-DDFF147C47BD}"),
                new Guid("{F26FF0EC-6B6C-4F2D-B973-BE44B4499EBC}"),
                new Guid("{A3FBDC78-5E74-4413-8590-36271F57FC9C}"),
                new Guid("{E0F5D53A-3877-4A89-84BF-795A9CC02EE1}"),
                new Guid("{F5E3716B-6466-4F38-9179-607727CBD1BB}")
            };

        // ADR47291 Available for KTP900 with KTP900 AddIn
        Guid[] comp = AddIn_AllowedSystemFunctions(String.Empty,"DeviceProxy_Siemens_Welrator_Hmi_Utah_AllowedSystemFunctions", "AllowedSystemFunctions", "KTP900BasicPlusPN_PE1305");

        // comp comes from AddIn_AllowedSystemFunctions, which returns an empty array rather than
        // null when no add-in contributes; in that case the copy below gives an array with the
        // same content as returnValue.
        Guid[] retValue = null;
        if (comp != null)
        {
            // Append the values from the add-ins to the local values
            retValue = new Guid[returnValue.Length + comp.Length];
            // Example: with 90 local entries and 3 from add-ins, retValue has 93 slots; the local
            // GUIDs fill indices 0 to 89 and the add-in GUIDs fill 90 to 92.
            returnValue.CopyTo(retValue, 0);
            comp.CopyTo(retValue, returnValue.Length);
        }
        else
        {
            // Uses the local array as is, without copying it.
            retValue = returnValue;
        }


        // Duplicates are not removed, so a GUID that appears both locally and in an add-in array
        // shows up twice in the result.
        return retValue;
    }
    
    /// <summary>
    /// Asks ProxyManager for the types loaded for the given device, class and property names, reads
    /// the named static property from each, and joins all non-null Guid arrays in list order. The
    /// result starts as an empty array, so it is empty, not null, when nothing matches.
    /// </summary>
    private static Guid[] AddIn_AllowedSystemFunctions(string assemblyName,string className, string propertyName, string deviceName)
    {
        // Initial value is empty
        Guid[] retValue = new Guid[0];
        Guid[] getValue = new Guid[0];

        // A null list means no matching types were reported; the loop is skipped and the empty
        // array is returned.
        List<Type> proxyTypeList = ProxyManager.GetLoadedTypeList(deviceName, className, propertyName);
        if (proxyTypeList != null)
        {
            foreach (Type proxytype in proxyTypeList)
            {
                // Reads the property by reflection; for a static property the target argument is
                // ignored. The as cast turns a value of any other type into null, and that type is
                // then skipped.
                getValue = proxytype.GetProperty(propertyName).GetValue(proxytype, null) as Guid[];
                if (getValue != null)
                {
                    // Each append allocates a new array of the combined length, so entries keep
                    // the order of proxyTypeList and of each type's own array.
                    retValue = appendGuidListArray(retValue, getValue);
                }
            }
        }
        return retValue;
    }

    /// <summary>
    /// Returns a new array holding initArray followed by appendArray, leaving both inputs
    /// unchanged; for example {a, b} joined with {c} gives {a, b, c}, and two empty inputs give an
    /// empty array.
    /// </summary>
    private static Guid[] appendGuidListArray(Guid[] initArray, Guid[] appendArray)
    {
        // Define array value and initialise with empty values
        Guid[] retValue = new Guid[0];

        // Sized to the exact combined length, so the two CopyTo calls below fill it with no gaps.
        retValue = new Guid[initArray.Length + appendArray.Length];
        initArray.CopyTo(retValue, 0);
        appendArray.CopyTo(retValue, initArray.Length);
        return retValue;
    }

    /// <summary>
    /// This and the next static properties return fixed values for the type and never read the
    /// wrapped object, so they can be read without an instance.
    /// </summary>
    public static bool CheckShiftAndMask
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Returns null for every caller; no event mapping table is supplied for this type.
    /// </summary>
    public static System.Collections.Hashtable ES2RT_Event
    {
        get
        {
            return null;
        }
    }
    public static bool IsConvertableToScript
    {
        get
        {
            return false;
        }
    }
    public static bool IsEnabledOnCurrentDevice
    {
        get
        {
            return false;
        }
    }
    /// <summary>
    /// Fixed limit of 16, returned for every caller.
    /// </summary>
    public static int MaxNrOfInstances
    {
        get
        {
            return 16;
        }
    }
    /// <summary>
    /// Paired with RangeOfRecipeMinimum, this gives the bounds 1 and 999 for recipe numbers.
    /// </summary>
    public static int RangeOfRecipeMaximum
    {
        get
        {
            return 999;
        }
    }
    public static int RangeOfRecipeMinimum
    {
        get
        {
            return 1;
        }
    }
    public static bool ValidateConnection
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Read-only pass-through; the proxy offers no setter, so the value can be changed only through
    /// the wrapped object.
    /// </summary>
    [NotCloned()]
    public Siemens.Welrator.Hmi.Utah.Scripting.FunctionListConvertedTypes ConvertedTypeForRdp
    {
        get
        {
            return this.baseHmiObject.ConvertedTypeForRdp;
        }
    }
    /// <summary>
    /// Reads Device through the HmiObject view of the wrapped object rather than through the typed
    /// field's own members.
    /// </summary>
    public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject Device
    {
        get
        {
            return ((HmiObject)(this.baseHmiObject)).Device;
        }
    }
    public bool DisableChanges
    {
        get
        {
            return this.baseHmiObject.DisableChanges;
        }
    }
    /// <summary>
    /// Read and write both go straight to the wrapped object; the proxy keeps no copy of its own.
    /// </summary>
    public string EventName
    {
        get
        {
            return this.baseHmiObject.EventName;
        }
        set
        {
            this.baseHmiObject.EventName = value;
        }
    }
    public string EventTrigger
    {
        get
        {
            return this.baseHmiObject.EventTrigger;
        }
    }
    public Siemens.Welrator.Hmi.Utah.Scripting.IFunctionBrowserRestriction FunctionBrowserRestriction
    {
        get
        {
            return this.baseHmiObject.FunctionBrowserRestriction;
        }
        set
        {
            this.baseHmiObject.FunctionBrowserRestriction = value;
        }
    }
    public Siemens.Welrator.Hmi.Utah.Scripting.IFunctionListRestriction FunctionListRestriction
    {
        get
        {
            return this.baseHmiObject.FunctionListRestriction;
        }
        set
        {
            this.baseHmiObject.FunctionListRestriction = value;
        }
    }
    /// <summary>
    /// Read and write both go straight to the wrapped object, so a value set here is seen at once
    /// by anyone reading the wrapped object.
    /// </summary>
    public string FunctionListString
    {
        get
        {
            return this.baseHmiObject.FunctionListString;
        }
        set
        {
            this.baseHmiObject.FunctionListString = value;
        }
    }
    public bool IsConvertableToC
    {
        get
        {
            return this.baseHmiObject.IsConvertableToC;
        }
    }
    public bool IsConvertableToVB
    {
        get
        {
            return this.baseHmiObject.IsConvertableToVB;
        }
    }
    public bool IsDirectConnection
    {
        get
        {
            return this.baseHmiObject.IsDirectConnection;
        }
    }
    [NotCloned()]
    [NoCompare()]
    public bool IsES2RTWarning
    {
        get
        {
            return this.baseHmiObject.IsES2RTWarning;
        }
    }
    public System.Collections.IList LinkedObjects
    {
        get
        {
            return this.baseHmiObject.LinkedObjects;
        }
    }
    [NotCloned()]
    [NoCompare()]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiLanguageString MultilingualEventName
    {
        get
        {
            return this.baseHmiObject.MultilingualEventName;
        }
    }
    /// <summary>
    /// Read-only; the proxy offers no way to set the count, which is kept by the wrapped object.
    /// </summary>
    [NotCloned()]
    [NoCompare()]
    public int NumberOfFunctionListEntries
    {
        get
        {
            return this.baseHmiObject.NumberOfFunctionListEntries;
        }
    }
    public System.Collections.IList OrderedLinkedObjectsForEs2Rt
    {
        get
        {
            return this.baseHmiObject.OrderedLinkedObjectsForEs2Rt;
        }
    }
    /// <summary>
    /// Marked Obsolete, so any code that reads this property gets a compiler warning.
    /// </summary>
    [NotCloned()]
    [Obsolete()]
    public byte[] PCodeForRdp
    {
        get
        {
            return this.baseHmiObject.PCodeForRdp;
        }
    }
    public string PropertyName
    {
        get
        {
            return this.baseHmiObject.PropertyName;
        }
        set
        {
            this.baseHmiObject.PropertyName = value;
        }
    }
    /// <summary>
    /// Read-only pass-through; the proxy offers no setter for the referenced objects.
    /// </summary>
    public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.LinkedHmiObjects ReferencedObjects
    {
        get
        {
            return this.baseHmiObject.ReferencedObjects;
        }
    }
    public string Signatures
    {
        get
        {
            return this.baseHmiObject.Signatures;
        }
        set
        {
            this.baseHmiObject.Signatures = value;
        }
    }
    [NotCloned()]
    public string SourceCodeForRdp
    {
        get
        {
            return this.baseHmiObject.SourceCodeForRdp;
        }
    }
    #endregion
    #region Events
    /// <summary>
    /// Handlers are attached to the wrapped object's event and are not stored in the proxy. If
    /// BaseHmiObject is replaced after subscribing, remove runs against the new object, not the one
    /// the handler was added to.
    /// </summary>
    public event Siemens.Automation.Basics.Events.RecordDelayEventHandler DelayedRebuildEvent
    {
      add
      {
        baseHmiObject.DelayedRebuildEvent += value;
      }
      remove
      {
        baseHmiObject.DelayedRebuildEvent -= value;
      }
    }
    /// <summary>
    /// Forwards add and remove to the wrapped object in the same way as DelayedRebuildEvent.
    /// </summary>
    public event Siemens.Automation.Basics.Events.RecordDelayEventHandler DelayedRedrawEvent
    {
      add
      {
        baseHmiObject.DelayedRedrawEvent += value;
      }
      remove
      {
        baseHmiObject.DelayedRedrawEvent -= value;
      }
    }
    #endregion
  }
}
