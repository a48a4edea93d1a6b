/*
 * Wraps an HmiFunctionList in a device proxy that forwards instance properties and events to the
 * wrapped object and adds static settings for the type. The constructor and the BaseHmiObject
 * setter store the object both in the base class and in a typed field, and every forwarding member
 * reads that field. Static members return fixed flags and ranges, register and resolve the target
 * type on first use, and build the list of allowed system function identifiers. That list is a
 * built-in GUID table joined with arrays read by reflection from loaded add-in types. The joined
 * list is cached through a weak reference and rebuilt after the collector has reclaimed it.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Events;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Scripting;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Proxy for one HmiFunctionList. Apart from the typed reference, its instance members hold no
    /// state of their own, so reads and writes land on the wrapped object.
    /// </summary>
    [ComparisonStyle(ComparisonStyles.Elements), NonReusable]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList : DeviceProxy
    {
        /// <summary>
        /// Typed copy of the object held by the base class, so forwarding members can read
        /// HmiFunctionList members without a cast. The constructor and the BaseHmiObject setter
        /// keep it equal to base.BaseHmiObject.
        /// </summary>
        private HmiFunctionList baseHmiObject;

        /// <summary>
        /// Shared by all instances and by the static GetTargetType. It starts true and is cleared
        /// after the first registration, so later calls skip RegisterType.
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Passes the object to the base constructor and also keeps it in the typed field. Both
        /// must refer to the same object for the forwarding members to agree with the base class.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList(HmiFunctionList BaseHmiObject) : base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                // Reads back from the base instead of using value, so the field matches whatever
                // the base stored. If that object is not an HmiFunctionList, the as-cast leaves
                // the field null, and every forwarding member below dereferences it.
                this.baseHmiObject = base.BaseHmiObject as HmiFunctionList;
            }
        }

        /// <summary>
        /// Factory that wraps another object. The direct cast throws InvalidCastException for any
        /// object that is not an HmiFunctionList, unlike the as-cast in the setter.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList((HmiFunctionList) hmiObject);
        }

        /// <summary>
        /// On the first call only, guarded by IsNotRegistered, registers the type name against the
        /// second string, then resolves the name. Registration has to come before Resolve so the
        /// name can be found; every later call goes straight to Resolve.
        /// </summary>
        public static System.Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList", "Siemens.Welrator.Hmi.Scripting.Managers.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList");
        }

        /// <summary>
        /// Fixed type-level flag. It takes no instance, so it answers the same for every proxy.
        /// </summary>
        public static bool AllowCustomPrefix
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Holds the joined GUID list weakly, so the collector may reclaim it between calls. The
        /// WeakReference object itself is created once and then reused.
        /// </summary>
        private static WeakReference cacheAllowedSystemFunctions;
        /// <summary>
        /// Returns the cached array while it is still alive; otherwise rebuilds it with
        /// GetAllowedSystemFunctionsRaw and stores it again. Every caller gets the same array
        /// instance for as long as it stays reachable, so a change to its elements is seen by later
        /// callers.
        /// </summary>
        public static Guid[] AllowedSystemFunctions
        {
            get
            {                
                Guid[] array = null;
                if (cacheAllowedSystemFunctions != null)
                {
                    // Target is null once the array has been collected, which sends control into
                    // the rebuild branch below.
                    array = (Guid[])cacheAllowedSystemFunctions.Target;
                }
 
                if (array == null)
                {
                    array = GetAllowedSystemFunctionsRaw();
                    // The first build creates the WeakReference; later rebuilds only retarget it
                    // instead of allocating a new wrapper.
                    if (cacheAllowedSystemFunctions == null)
                    {
                        cacheAllowedSystemFunctions = new WeakReference(array);
                    }
                    else
                    {
                        cacheAllowedSystemFunctions.Target = array;
                    }
                }
                return array;
            }
        }

        /// <summary>
        /// Builds the full list: a fixed table of identifiers followed by any identifiers that
        /// loaded add-in types expose. The built-in entries always come first, in table order, so
        /// their positions do not shift when add-ins contribute more.
        /// </summary>
        private static Guid[] GetAllowedSystemFunctionsRaw()
        {
            // Built-in identifiers, kept as given. Each element is parsed from its braced string
            // form every time this method runs, so a rebuild after collection parses them again.
            Guid[] guidArray = new Guid[] { new Guid("{C1F022F2-802D-4362-BE2D-AACD5D5DAD00}"), new Guid("{AB8595A5-1356-45F5-8106-FCB001BC3689}"), new Guid("{BEC8F1E5-2AB1-45F6-AD91-1D37C469EB91}"), new Guid("{A32C584F-13F6-4669-8D1E-4CFCC1648CE5}"), new Guid("{D3A6C634-DAA2-4982-B2C9-F4CC6419D4F0}"), new Guid("{A2BBDF7D-0A67-4DD5-8BD3-FA933E13F48C}"), new Guid("{A9CF7853-A797-42A3-A005-4110CD9D6E48}"), new Guid("{B9B71300-3D7C-4EA7-A8DA-A34453F93D40}"), new Guid("{F0588E37-169E-4BA0-86AB-C69EEFB6E525}"), new Guid("{E3805DC2-9F70-4FEE-A00C-FE753E993034}"),
                new Guid("{CC7E5851-41D0-4BAA-A96B-2DCD17AFA3EE}"), new Guid("{F1A430B9-38A5-4E77-ADF5-76641F9602A7}"), new Guid("{D72D1B3A-5929-4283-8C62-1F1326A1DE21}"), new Guid("{F8824726-1818-408C-9E88-539AF9F1340A}"), new Guid("{D3DC2612-C874-4649-A25E-44E47DE0FDD5}"), new Guid("{D2658BB6-56B6-4170-A77A-8A4BAC06D3DD}"), new Guid("{AA0F3213-7FE9-466E-9756-D885DF1AA33E}"), new Guid("{F621BB21-289F-4205-B99D-A3A7CC666CC9}"), new Guid("{CAF9D42F-CEA5-44CE-8B4B-30608F774400}"), new Guid("{AE705B55-AE43-4DBD-A0EB-E8002AF6515C}"),
                new Guid("{AE8DF060-57C0-4E9C-ADCF-AF8B02328F0A}"), new Guid("{EE4FFE46-B60B-4BB4-A5B8-5258D4DDA4C2}"), new Guid("{AE9CC014-0F79-4A43-B542-7A21810F19C6}"), new Guid("{DB5CCAAA-0B19-4010-B1E7-4D7C98A59C7F}"), new Guid("{FD906BF4-4111-464C-BE61-B5565742EB39}"), new Guid("{D119C2FE-B6BD-4A1B-9666-22DB342DCD1D}"), new Guid("{C8922B77-099E-462F-8D79-DB00412257AD}"), new Guid("{EEA3C52A-D3A9-439B-BDB4-0131630CBC26}"), new Guid("{DCDDE9A4-3443-490D-907B-92885C078D39}"), new Guid("{D8430054-7844-4E6B-839B-41BC36BBB1BC}"),
                new Guid("{B336F1D7-E055-4CE4-89D9-D7EB65FEA296}"), new Guid("{D969597E-B9A7-431F-800C-66C95B24B102}"), new Guid("{EDF1045F-F820-4190-83BA-4F8FCEBA3B07}"), new Guid("{F1F4A0E5-A6FA-4F36-84D5-B69C71CB8475}"), new Guid("{DF887C43-612B-4CFE-A69E-AA2EE78991CD}"), new Guid("{C5AD196F-64A8-4ABB-BCE0-42EBD8B51E4D}"), new Guid("{F3FF5895-755B-4456-8140-9AE8354490C7}"), new Guid("{BFA3DC86-F446-4EFA-8D46-87BC97F30DC6}"), new Guid("{A628F386-A55F-4513-839B-E5080B3EF727}"), new Guid("{CC09D69D-91F0-4704-9178-6C3B39E887BE}"),
                new Guid("{BD76A95C-7D25-4B02-9972-33D8E23BDF36}"), new Guid("{CCB6997F-177B-4587-AE7C-71A07A356C2B}"), new Guid("{D1943BD7-51E6-48CD-995F-89D0C81CDB9D}"), new Guid("{C955C951-F627-43CA-91E8-A18E0A94AD6F}"), new Guid("{F769EA7D-C800-4F2B-BDA3-FF723789E385}"), new Guid("{B35C6E43-1773-407D-BC3C-B5D460C7D98C}"), new Guid("{E83F8B13-1DC7-4F43-B39E-8FEACA456435}"), new Guid("{D15FDA7A-DF89-41A5-BB7F-838363CFF8E1}"), new Guid("{E4806212-420C-4588-B997-D1EADAA0B54B}"), new Guid("{C189B32E-1048-4AAF-A51B-B491039D1B95}"),
                new Guid("{ACB1C4CD-C067-4C19-A0EF-1CC12DC2CF8B}"), new Guid("{A7156177-EE39-4136-8B9B-85A4AA56D52E}"), new Guid("{D0DFD238-E9ED-4F21-BFE6-409E58710137}"), new Guid("{EB8D4923-346E-4ABD-A2F7-E6C3CA130146}"), new Guid("{B2466DE3-508B-4A17-8707-D322C7FD228C}"), new Guid("{A4CD70FA-86AE-4BB2-A7A6-2B0429AE26CD}"), new Guid("{A1B2F5AB-C0AF-4DA0-B618-3E01DEDFA768}"), new Guid("{E59D7D44-7E92-4C47-81B9-844E02F526FE}"), new Guid("{D19DB797-88C5-462D-8F16-FE808A73DCF5}"), new Guid("{D793C743-9FBA-49F6-A123-A5B2F9C78BC0}"),
                new Guid("{DB044DA1-A457-4BF5-9414-8BDDBC7DA0F8}"), new Guid("{FC8D9AA7-1394-447F-8F8D-F7139B09E1A8}"), new Guid("{AE52CF65-AA8C-4191-90E5-C71D811B6CC0}"), new Guid("{B8BD9269-5540-4D1C-B1F1-F58153FFE158}"), new Guid("{D5635ABE-542D-48F2-BEDD-887961EE60D2}"), new Guid("{A0960272-9EBF-4CB4-B5AB-9909F2F29E94}"), new Guid("{C4C27075-0A3D-4A9C-8D0D-2F1202071DD3}"), new Guid("{BEB74740-9D2B-4CF4-9E67-F3ACF2ACFBAF}"), new Guid("{AA7DF83E-24F6-4845-AC24-3685282B7009}"), new Guid("{BEBA0667-13FC-429B-85FC-D86E8BFC1A8C}"),
                new Guid("{BA97550A-8922-4582-ADA1-10ED1B088B16}"), new Guid("{C6E219C1-7810-4316-9536-E727355DD560}"), new Guid("{EF516A68-6A75-441A-AAD8-5658A41C5B6B}"), new Guid("{D7197C5F-E96A-429F-AD7E-8C08A9638C06}"), new Guid("{CC13C1B9-ACD7-4124-91D4-496A2872C3BA}"), new Guid("{CAC09EAF-D426-4717-A21A-5231E22FF06F}"), new Guid("{B79BCFA3-29DB-4247-B399-5064AC1FDBA0}"), new Guid("{F5BF2C0C-E288-4825-BDCC-0891D86194B0}"), new Guid("{BFC2C712-166D-4D55-844F-053D677C6CB1}"), new Guid("{B6E99226-AD19-47BE-A336-26CD2FD8ACD8}"),
                new Guid("{DE649FE7-43A6-488E-AAC4-13FACAFCC1B2}"), new Guid("{F4B962DA-880C-4D26-81BB-127C08357DB5}"), new Guid("{A30F292E-6309-481A-BAED-A268973B2F20}"), new Guid("{E3617C2A-44B7-42C4-B2BF-59351525B5FA}"), new Guid("{E92526EA-6E7B-4B9C-9BA7-78B99BE0E40C}"), new Guid("{F4F783F6-D0BA-403A-B3EA-328B07ADC5DC}"), new Guid("{AE232346-0AC1-4946-8653-E3882A4DDD77}"), new Guid("{E02E333F-D7FA-4193-8ECF-A3DB011FFAB2}"), new Guid("{D135D3B1-A98F-4A59-830A-25832893F84D}"), new Guid("{FC60750D-16A2-40E1-8E14-1716CDD3D3DF}"),
                new Guid("{E59F95F3-CCAF-4220-9AE8-0F280B8689C0}"), new Guid("{E5419B02-0B63-447F-9D3A-DBC8D632AF4B}"), new Guid("{CC1802EF-78FC-42B1-A337-D3A52704F409}"), new Guid("{AA18E9A6-A122-482D-B8B4-68D9F82BB6D6}"), new Guid("{B15E5AB7-0086-4CE3-9584-50707BE13ADF}"), new Guid("{D8C9E97D-870C-4C81-AD19-601FC68A6D13}"), new Guid("{F0E4AD89-F710-4070-BB15-4DFE0E794F8D}"), new Guid("{EB64DC9F-EFC4-4C69-B7BD-143A782CE1E9}"), new Guid("{B21D2FA8-A25D-4AE2-BC2D-AC317233A796}"), new Guid("{B2429732-3204-483A-A5FF-8BD48B657B2E}"),
                new Guid("{DD21B452-1F19-4D0E-A51A-DE6B38EE1367}"), new Guid("{F7726BE7-4C3D-4F9A-ABCD-746C810F4273}"), new Guid("{A01E434C-FD94-421D-884B-28B79908BA72}"), new Guid("{CD43EF6D-4AF9-40C6-AA76-7BAAF5848E36}"), new Guid("{C82F6F27-C560-49F9-90E8-01E0A088B2A2}"), new Guid("{C03D34A6-D468-4327-956F-C558FD11E211}"), new Guid("{DBE01993-061A-4AB6-8649-507B0FB29A42}"), new Guid("{C37D68D4-EC42-4721-B075-D0B8B462068E}"), new Guid("{F753A70D-C0E0-4B7F-AD41-06626B1F67A1}"), new Guid("{A9B64E44-CF37-45EF-AFDC-C4664F65DCD8}"),
                new Guid("{DB265680-6104-4A2A-BB94-41FFDC16BE82}"), new Guid("{B3F726E6-29A4-42BE-94C9-18D0293921BA}"), new Guid("{FB9197E8-A610-468B-B8CE-8B860FB05564}"), new Guid("{E919DBBF-F12B-49D9-BFEF-AFF15B8F1E60}"), new Guid("{D6C4ABDB-078C-4C92-AFB1-F83D5FFE634C}"), new Guid("{F99222BA-A91C-484E-8D9F-1DA46D7BB0CB}"), new Guid("{AB1A8575-C1F9-4194-9902-F687C871CC2B}"), new Guid("{B0DDC76F-3FEC-45E1-AB55-36903896B2FB}"), new Guid("{CDE37F45-BB5C-450B-AA9C-CCAA7F2D2B4D}"), new Guid("{C00BC162-3C41-4F5B-84F9-B2BAF63AD9EA}"),
                new Guid("{E4EC3865-2C9C-4532-B8C7-54A4DE3C2EAE}"), new Guid("{F1D150EA-E23B-4856-B276-16C9A9CFD30A}"), new Guid("{E8800F6B-B882-4839-878B-CB9FCEE1C6F1}"), new Guid("{A743E938-30B9-4690-987D-A7F67E4580CD}"), new Guid("{F04E76DF-F8D0-4281-957F-8A1D5B587F22}"), new Guid("{E79AEF6F-F4E2-4132-B964-5854971D93B7}"), new Guid("{AD331E8D-4FA5-4455-990B-091CFF3799FD}"), new Guid("{B21D3EAF-4E31-425C-AD1A-BA4E4002CACC}"), new Guid("{EBDB3853-FD9F-4291-8BAF-43E3C41665E2}"), new Guid("{DA370BC9-03A6-4D7D-A711-EF31B1E14975}"),
                new Guid("{C3212A64-A37C-41AC-BBFC-0C37C663D049}"), new Guid("{F52D31CB-5058-436B-B635-6C53024F8B7E}"), new Guid("{D0E69FDD-AA5A-469A-9DC0-F5F69E37B167}"), new Guid("{B28F8568-E5EB-4854-8755-54C05C2F9955}"), new Guid("{B9E50F10-E237-4BE6-B23E-6F24DAC0EF7E}"), new Guid("{FFE897B0-71CC-4736-9FDA-3318C3B66793}"), new Guid("{A47555EB-ECF1-4EC5-B9A0-8F9F63285F51}"), new Guid("{C2D5F1EB-84EA-498A-9C52-72A2FC86A21A}"), new Guid("{B81DFC66-46B9-43AC-922D-6462DBB02908}"), new Guid("{B37C937D-BB8A-4A45-AE95-2AC365100867}"),
                new Guid("{D7DCC68F-1C37-4EE0-BD6F-57EE6CC9A9F0}"), new Guid("{D335B852-BDA9-47EE-B3FA-4D73C9ECA453}"), new Guid("{B2298BB5-753A-4AE3-97EE-8AE33F6E07CB}"), new Guid("{E98FA463-C5FC-4EF3-91F7-E8C70F360978}"), new Guid("{C4B74D8E-A628-4704-A97B-D64B1A4E5D47}"), new Guid("{B930E837-0740-4A96-B53C-59E2B9F98756}"), new Guid("{AC8A2FE7-A7FD-46D2-9FEA-76DFA045FF20}"), new Guid("{EC641016-993A-457E-9DE1-4CB930B9700B}"), new Guid("{B0658EED-1293-4D5D-B5F8-6829B8DC0EC5}"), new Guid("{CCAB9107-91B7-43A8-87AC-CF8DC2258195}"),
                new Guid("{FC56E68E-AABD-4BC6-B235-05F7D9471394}"), new Guid("{FFACAA4E-9619-410D-AE9C-C80B390DC1FA}"), new Guid("{A84181F3-034D-4A96-8987-624B3984153F}"), new Guid("{A03AE051-C714-4597-B273-5F25BB292E79}"), new Guid("{D86AD626-F0B1-4D5B-AE9F-79ABCDF803A3}"), new Guid("{A0C10BB1-2363-40DC-88F3-CE32D84D762D}"), new Guid("{F21838DF-744A-49B2-9C1D-1F2CBF7F2AD0}"), new Guid("{DA19CED4-5DC5-4CF2-B77C-D4A448A3F897}"), new Guid("{D9D1E29B-19EF-46FD-9F5E-294A4A089F7F}"), new Guid("{FEFFD942-D3A7-4DEF-8E95-957297E25D37}"),
                new Guid("{FD28F586-3A43-4894-9FB8-BB08363D0421}"), new Guid("{E9F0FEAD-0957-4083-84C1-45B4E2CD01EA}"), new Guid("{D41F8BCF-4A32-4E04-A842-47D33F5598E6}"), new Guid("{C5093C0A-30E0-4FE7-ABCA-CC94D89A26F7}"), new Guid("{DD2E523B-FED2-4149-84AC-C1036C23B310}"), new Guid("{DC6E1620-601B-4423-B4BE-6F1CDE7B65F9}"), new Guid("{BA2050DF-65F0-4120-B75D-0EDB264F3AA5}"), new Guid("{C1614020-B262-4973-93B2-BBE45861AFB4}"), new Guid("{C5274111-572C-4AE2-8028-09194E733621}"), new Guid("{E9058225-BCE7-4F9C-A93D-BE97FE4D4428}"),
                new Guid("{A22BDF77-E111-41B6-81E8-1F6F18D4EEA1}"), new Guid("{B12A6F3E-68F8-42EB-8E2E-9D65D74300B6}"), new Guid("{CF9B2D7A-6F25-4FD8-BD5A-C90CF5F9AD5D}"), new Guid("{AD3FF76D-7B3C-4A24-A4D9-58B4FDCB453C}"), new Guid("{CF72AA9B-82B1-41BF-87A1-6C0087D924C9}"), new Guid("{F5B41DD4-012E-4D45-A7DF-F6BE70709DB0}"), new Guid("{ACC16BD6-9809-4BBC-A2C8-2782AFAC9F40}"), new Guid("{A8838E45-45F0-4FD5-A9B7-0048D3A22343}"), new Guid("{BAD2BA95-CC26-4825-B5DF-288934676C56}"), new Guid("{E06C1382-AD02-4555-A037-3BF9E0725214}"),
                new Guid("{F2961885-5B69-456F-8337-95E443307090}"), new Guid("{C9469655-7A75-4753-BB35-5A986A16AF8A}"), new Guid("{F13F442B-80FA-4121-9EDE-DC105D5F8460}"), new Guid("{CCAFE066-D891-4979-8D19-EEA7E9591A6C}"), new Guid("{F9CBB7EE-8CDB-4E00-B47B-5D3FBA8C4503}"), new Guid("{C8804C6B-3FB6-4F72-A810-5CAFBB4B7A37}"), new Guid("{A8E649B1-EA93-4632-8049-D5A33CAFEF95}"), new Guid("{A2A04561-0BA7-4F96-B746-01A85C22997C}"), new Guid("{C6B46C35-3E42-435E-AF5A-D349AE8991A4}"), new Guid("{BD5C955B-A3F8-4B88-A442-13B75DA1F02E}"),
                new Guid("{EA2E0C7C-99DB-47D0-86FA-57D3F372998D}"), new Guid("{E484BED4-3D15-4CCB-9AFA-C5FC980075D6}"), new Guid("{D5365776-FFCD-46DD-ACF4-7484DDD33DBF}"), new Guid("{B79AAA78-2488-4220-B9FA-2512FF3D5D3B}"), new Guid("{D2D83862-3B2C-49F5-A2E2-2484715C97A5}"), new Guid("{A7AF7DEB-1F4F-4275-A546-AB599BB38EE6}"), new Guid("{B068F1BD-54E3-4200-B3C7-F3877DC0AFEA}"), new Guid("{AEE592EE-9FF6-4D5F-BC92-2E059652E4E0}"), new Guid("{DAE4B898-2A40-4CFC-8CE9-4057070EEB75}"), new Guid("{A9C310B5-E141-4CAB-8595-454F14FCD2A4}"),
                new Guid("{A3457076-AA13-4709-BF43-1E16668DE904}"), new Guid("{FE8BC907-3E10-42F0-9DDB-966CDA0E87DD}"), new Guid("{C120EB71-B35E-432F-94B6-FE734FF67C3F}"), new Guid("{A57F9C31-CE2D-4B96-981A-21593BBD20D2}"), new Guid("{A9999FE9-370A-4FFA-A6CE-C8B2F151D6F9}"), new Guid("{BB6E2A47-1C5C-49E4-B5B7-88E0DB9BE9AC}"), new Guid("{CF9402FF-9072-4C2A-938A-6C6C6FAF51D7}"), new Guid("{AFE82E56-889F-4285-8302-2788C05E9F16}"), new Guid("{CEF1557F-7402-4568-8CC0-54B5B9C684F6}"), new Guid("{BB369589-0C26-4DC7-B5EE-E70CC4976AA6}"),
                new Guid("{C9DE6ED2-DA1E-4DE6-9DF0-368C2589BABF}"), new Guid("{EB6D3E93-2BD3-4F10-9223-177542A3B0EC}"), new Guid("{CFC5900D-89B8-49F8-A174-646D808D4F89}"), new Guid("{ED315321-E37F-4DE9-82CF-F609BFDAAF1C}"), new Guid("{B0ED596D-C0C0-4260-956E-793E2E4FF2FE}"), new Guid("{E6498D24-6C1E-420A-BF79-94B3C23D9F1A}"), new Guid("{A9E5CBC3-C88E-48EC-826E-51C18CED7C8A}"), new Guid("{EBB2AB0C-2945-479D-9D87-51FFC902E55E}"), new Guid("{E3F6E112-31D0-470C-943B-A716718209E2}"), new Guid("{C74AB2E4-6A27-4280-90E8-A444EADEC7E9}"),
                new Guid("{E426614E-E62E-4965-96EF-484DBB9B6044}"), new Guid("{B0A522A5-2952-4F73-A6E6-708554A728F3}"), new Guid("{BD5A4DC1-37DD-4946-99EA-5F97FED98BDB}"), new Guid("{ED89E6BC-0A60-4000-A809-312341AFDA3C}"), new Guid("{E8874252-CC7F-45F0-81A8-CEB33B637617}"), new Guid("{E1A751E6-E165-4288-87FB-CA43E1329B50}"), new Guid("{ECB8A417-0287-4288-8326-3CA08CF6EA94}"), new Guid("{ED0A48EA-5D3C-4042-A43C-CFD872BFB08A}"), new Guid("{A3BC11C7-FF54-46D8-9D34-AAD0521BB120}"), new Guid("{E809F67D-4278-4D45-A1A3-F82B9139AB45}"),
                new Guid("{D7ADE13D-0F0C-48C3-B73F-F8D68824290C}"), new Guid("{ACC5210B-93CB-4F65-954A-062B568B4344}"), new Guid("{ED64209B-EFD9-44F5-88D1-2D9B6FAA20D6}"), new Guid("{A23787FF-54F2-4752-B2AF-B72E19CBAA7D}"), new Guid("{DFA866AC-C550-4D8B-AFD7-6FBEF06BE1A7}"), new Guid("{AD6D8B8B-6285-4D1C-8FC8-CEEFEA3EC6FF}"), new Guid("{CD7C95ED-3DBD-4D46-A5B1-C00FEC9F9A32}"), new Guid("{DBBD5B70-6625-4A4E-B93B-8115B4165666}"), new Guid("{F4018CB1-37EF-4446-B212-24D79902169A}"), new Guid("{AE04CFBF-4641-494A-B72F-8FB29C2FEBF0}"),
                new Guid("{CF780EA7-3F3E-40D7-A9A9-FB5E83748BCD}"), new Guid("{F5F7D949-21BB-4EA7-AEA0-5FF4A6296E17}"), new Guid("{D2DB776B-C578-47F4-9815-227AA34D35AE}"), new Guid("{CD43C94E-6BFC-44A8-917B-3C512DF1D42B}"), new Guid("{EBA477BE-FA03-4ADC-8F85-4937AC318526}"), new Guid("{E025AD09-7727-49DD-A5B5-7499C3B9F82A}"), new Guid("{E614786A-6B15-4A17-9FF1-0278137769A1}"), new Guid("{D09ACCCF-634B-4DA3-BC7A-C9BA2A3F2593}"), new Guid("{DCBE8DD6-BD25-4EA0-8D60-394ACFEBF722}"), new Guid("{DD32B757-6519-42FE-BF37-7A5C804D6931}"),
                new Guid("{B776CA41-880F-444B-BD12-E722E5E9383E}"), new Guid("{D0A5C8FE-6A70-4A50-BD0E-F7D9BABE2C6A}"),
            };
            
            // Collects GUID arrays exposed under the property name AllowedSystemFunctions by
            // add-in types that ProxyManager lists for the given class and device names.
            Guid[] array = AddIn_AllowedSystemFunctions("", "DeviceProxy_Siemens_Welrator_Hmi_Utah_AllowedSystemFunctions", "AllowedSystemFunctions", "HMIClient_PE1501");
            Guid[] returnArray = null;

            // The helper returns an empty array rather than null when nothing is found, so this
            // branch normally runs; with no add-in entries it yields a fresh copy of the built-in
            // table. Example: add-ins contributing 3 identifiers give a result three entries
            // longer than the table, with those three at the end.
            if (array != null)
            {
                returnArray = new Guid[guidArray.Length + array.Length];
                guidArray.CopyTo(returnArray, 0);
                array.CopyTo(returnArray, guidArray.Length);
            }
            else
            {
                // Uses the built-in table itself, without a copy, when the add-in lookup yields
                // null.
                returnArray = guidArray;
            }
            
            return returnArray;
        }

        /// <summary>
        /// Asks ProxyManager for the loaded types matching the device, class and property names. It
        /// reads the static property named propertyName from each type by reflection and
        /// concatenates every non-null Guid array in list order. Because it starts from an empty
        /// array, it returns an empty array, not null, when the list is null or empty, or when
        /// every value is null or not a Guid array.
        /// </summary>
        private static Guid[] AddIn_AllowedSystemFunctions(string assemblyName, string className, string propertyName, string deviceName)
        {
            Guid[] returnArray = new Guid[0] { };
            Guid[] tempArray = new Guid[0] { };

            List<Type> typeList = ProxyManager.GetLoadedTypeList(deviceName, className, propertyName);

            if (typeList != null)
            {
                foreach (Type type in typeList)
                {
                    // The property is read as static: for a static property PropertyInfo.GetValue
                    // ignores its target argument, so passing the Type object has no effect. The
                    // as-cast turns a value of any other type into null, which is then skipped.
                    tempArray = type.GetProperty(propertyName).GetValue(type,null) as Guid[];
                    if (tempArray != null)
                    {
                        // Each append allocates a new array. Example: contributed arrays of 4, 2
                        // and 3 give intermediate lengths 4 and 6 and a final length of 9.
                        returnArray = appendGuidListArray(returnArray, tempArray);
                    }
                }
            }
            return returnArray;
            
        }
        
        /// <summary>
        /// Returns a new array holding initArray followed by appendArray, and changes neither
        /// input. Example: lengths 3 and 2 give length 5, with appendArray starting at index 3.
        /// Both arguments must be non-null, since both lengths are read.
        /// </summary>
        private static Guid[] appendGuidListArray(Guid[] initArray, Guid[] appendArray)
        {
            Guid[] returnArray = new Guid[0];
            returnArray = new Guid[initArray.Length + appendArray.Length];
            initArray.CopyTo(returnArray, 0);
            appendArray.CopyTo(returnArray, initArray.Length);
            return returnArray;
        }

        /// <summary>
        /// Constant flags and limits for this object type. Being static, they do not depend on the
        /// wrapped instance.
        /// </summary>
        public static bool CheckShiftAndMask
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Returns null, not an empty table, so callers must check for null before reading it.
        /// </summary>
        public static Hashtable ES2RT_Event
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
                return true;
            }
        }
        public static bool IsEnabledOnCurrentDevice
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Returns -1 rather than a positive count.
        /// </summary>
        public static int MaxNrOfInstances
        {
            get
            {
                return -1;
            }
        }
        /// <summary>
        /// 0x5f5e0ff is 99,999,999 in decimal. Together with RangeOfRecipeMinimum this gives the
        /// bounds 1 and 99,999,999.
        /// </summary>
        public static int RangeOfRecipeMaximum
        {
            get
            {
                return 0x5f5e0ff;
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
        /// The only static boolean flag in this class that returns false.
        /// </summary>
        public static bool ValidateRecipeView
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// From here on, instance members forward to the wrapped HmiFunctionList through the typed
        /// field. They reflect that object's current state and hold none of their own; members with
        /// only a getter are read-only through the proxy.
        /// </summary>
        [NotCloned]
        public FunctionListConvertedTypes ConvertedTypeForRdp
        {
            get
            {
                return this.baseHmiObject.ConvertedTypeForRdp;
            }
        }
        public IHmiObject Device
        {
            get
            {
                return this.baseHmiObject.Device;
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
        /// The setter writes straight through to the wrapped object. The proxy keeps no copy, so
        /// the change is visible to anyone holding that object.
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
        /// <summary>
        /// Forwarded in both directions; the proxy itself neither stores nor checks the value.
        /// </summary>
        public IFunctionBrowserRestriction FunctionBrowserRestriction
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
        public IFunctionListRestriction FunctionListRestriction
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
        [NotCloned]
        public string FunctionListStringForRdp
        {
            get
            {
                return this.baseHmiObject.FunctionListStringForRdp;
            }
        }
        /// <summary>
        /// The C and VB conversion flags are instance values taken from the wrapped object, unlike
        /// the static IsConvertableToScript, which returns true for every instance.
        /// </summary>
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
        [NotCloned, NoCompare]
        public bool IsES2RTWarning
        {
            get
            {
                return this.baseHmiObject.IsES2RTWarning;
            }
        }
        /// <summary>
        /// Returns whatever list the wrapped object returns; the proxy makes no copy of its own.
        /// </summary>
        public IList LinkedObjects
        {
            get
            {
                return this.baseHmiObject.LinkedObjects;
            }
        }
        [NotCloned]
        public IList<HmiObjectHandle> LinkedObjectsForRdp
        {
            get
            {
                return this.baseHmiObject.LinkedObjectsForRdp;
            }
        }
        [NotCloned, NoCompare]
        public HmiMultiLanguageString MultilingualEventName
        {
            get
            {
                return this.baseHmiObject.MultilingualEventName;
            }
        }
        [NotCloned, NoCompare]
        public int NumberOfFunctionListEntries
        {
            get
            {
                return this.baseHmiObject.NumberOfFunctionListEntries;
            }
        }
        public IList OrderedLinkedObjectsForEs2Rt
        {
            get
            {
                return this.baseHmiObject.OrderedLinkedObjectsForEs2Rt;
            }
        }
        /// <summary>
        /// Still forwarded. The Obsolete attribute only flags uses at build time and does not
        /// change what the getter returns.
        /// </summary>
        [Obsolete("Not used since V12 SP1"), NotCloned]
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
        public LinkedHmiObjects ReferencedObjects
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
        /// <summary>
        /// Like the other members ending in ForRdp, this is read-only through the proxy and marked
        /// NotCloned.
        /// </summary>
        [NotCloned]
        public string SourceCodeForRdp
        {
            get
            {
                return this.baseHmiObject.SourceCodeForRdp;
            }
        }

        /// <summary>
        /// Subscriptions are stored on the wrapped object, not on the proxy. Add and remove go to
        /// whatever object the typed field holds at that moment, so a handler added before
        /// BaseHmiObject is reassigned stays on the earlier object.
        /// </summary>
        public event RecordDelayEventHandler DelayedRebuildEvent
        {
            add
            {
                this.baseHmiObject.DelayedRebuildEvent += value;
            }
            remove
            {
                this.baseHmiObject.DelayedRebuildEvent -= value;
            }
        }


        /// <summary>
        /// Forwarded the same way as DelayedRebuildEvent, so the same rule about reassigning
        /// BaseHmiObject applies.
        /// </summary>
        public event RecordDelayEventHandler DelayedRedrawEvent
        {
            add
            {
                this.baseHmiObject.DelayedRedrawEvent += value;
            }
            remove
            {
                this.baseHmiObject.DelayedRedrawEvent -= value;
            }
        }
    }
}
