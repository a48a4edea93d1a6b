/*
 * Keeps stored function definitions in line with what the type and config-index layer reports, and
 * turns function changes into per-element update records, back-reference events and alert-config
 * writes. FunctionVerify dispatches by kind: type functions have their properties aligned with a
 * type-derived Function and their mappers checked against the semantic functions they name,
 * semantic functions have their fallback mapper checked, and the rest are aligned with a config
 * index. FunctionTypeToInstanceProperties and FunctionSemanticChange work out an old and a new
 * view per property and pass each pair to FunctionToInstanceProperty, which queues UpdateProperty
 * entries on the caller's dropper. ConsiderMasterReplica keeps per-level XML snapshots on the
 * caller's operation object and rebuilds the function by applying DeltaFunction objects level by
 * level. Callers own the Function, Mapper and list arguments, and several methods change them in
 * place.
 */
using Siemens.Gms.ErrorFramework;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Trace;
using Siemens.Pvss.PvssMgrFacade;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Siemens.Pvss.Mgr.Intern
{
    internal partial class HelperFunc
    {
        #region HelperFunc

        /// <summary>
        /// The instance constructor sets nothing; every method below is static.
        /// </summary>
        public HelperFunc()
        {
        }

        /// <summary>
        /// Resolves the type Function of an instance from the cache by building a type FunctionId
        /// from dpId and its type name. fiType is set to that built id before the lookup and
        /// replaced by the cached Function's own id on a hit, so afterwards it names the id the
        /// result carries. When dpId has no type name, fiType is left as the caller passed it and
        /// null is returned.
        /// </summary>
        public static Function ResolveTypeFunctionForInstance(Siemens.Pvss.Types.DpIdentifier dpId, ref FunctionId fiType)
        {
            Function RETURN = null;
            // The guard reads the raw _nameDpType field, so an instance whose type name was never
            // filled skips the lookup entirely instead of building an id from a null name.
            if (!object.ReferenceEquals(null, dpId._nameDpType))
            {
                FunctionId fiTypeCached = new FunctionId(dpId, dpId.NameDpType, FunctionId.eFunction.Type);
                fiType = fiTypeCached;
                RETURN = Cache.InternalGetFunction(fiTypeCached, false);
                if (!object.ReferenceEquals(null, RETURN))
                {
                    // On a hit the id stored on the cached Function replaces the locally built
                    // one; on a miss fiType keeps the built id, so it is non-null whenever the
                    // type name was present.
                    fiType = RETURN.FunctionId;
                }
            }
            return RETURN;
        }

        /// <summary>
        /// Same resolution as ResolveTypeFunctionForInstance, but the lookup goes to the
        /// reduced-function cache through InternalGetReducedFunction. fiType follows the same
        /// rules: built id first, cached id on a hit, untouched when dpId has no type name.
        /// </summary>
        public static ReducedFunction ResolveReducedTypeFunctionForInstance(Siemens.Pvss.Types.DpIdentifier dpId, ref FunctionId fiType)
        {
            ReducedFunction RETURN = null;
            if (!object.ReferenceEquals(null, dpId._nameDpType))
            {
                FunctionId fiTypeCached = new FunctionId(dpId, dpId.NameDpType, FunctionId.eFunction.Type);
                fiType = fiTypeCached;
                RETURN = Cache.InternalGetReducedFunction(fiTypeCached);
                if (!object.ReferenceEquals(null, RETURN))
                {
                    fiType = RETURN.FunctionId;
                }
            }
            return RETURN;
        }

        /// <summary>
        /// Fills pe with what is needed to read one property of an instance and reports problems as
        /// client messages on pe instead of throwing. A name starting with '@' is resolved through
        /// the instance's semantic function and a mapper, setting pe.m_Function, pe.m_Mapper and
        /// pe.m_PropertyNameCut. Any other name is left as a plain property of funcType and, when
        /// considerBackreferences is true, may also gain the m_Br fields that describe a
        /// back-referenced semantic property.
        /// </summary>
        public static void ResolveSemanticSyntax(IInvCascadeServer invSrv, Function funcType, Siemens.Pvss.Types.AttributesBase2 attr2, PropertyExtend pe, [MarshalAs(UnmanagedType.U1)] bool considerBackreferences)
        {
            // TRUE_ only spells out boolean tests; TRUE_ == x behaves exactly as x here and in the
            // other methods that declare it.
            const bool TRUE_ = true;
            string s1, s2;
            Mapper mapper;
            ReducedFunction rFunc2;
            Function function2;
            string s3, s4, s5;
            Siemens.Pvss.Types.ClientMessageImpl lpCliMsg2 = null;
            FunctionId fi1 = null;
            s3 = null;
            s5 = null;
            // s1 is the working property name; pe.m_PropertyName is written only when the type
            // default is substituted below.
            s1 = pe.m_PropertyName;
            // An empty name falls back to the type's default property, which pe then names; with
            // neither, pe is left unchanged.
            if (TRUE_ == string.IsNullOrEmpty(s1))
            {
                s1 = funcType.m_DefaultProperty;
                if (TRUE_ == string.IsNullOrEmpty(s1))
                {
                    return ;
                }
                pe.m_PropertyName = s1;
            }
            // s1 is non-empty at this point because the fallback above returned on empty, so
            // reading s1[0] cannot go out of range.
            if ('@' == s1[0])
            {
                Match openFunctionMatch;
                // The name must match Engine.s_RegexOpenFunction to count as a semantic reference;
                // otherwise pe gets PERIPHERY_READ_OM with the raw name and the DP name joined to
                // it, and nothing else on pe changes.
                openFunctionMatch = Engine.s_RegexOpenFunction.Match(s1);
                if (!openFunctionMatch.Success)
                {
                    pe.SetClientMessageEx(ReturnCode.PERIPHERY_READ_OM, new object[]
                    {
                        s1,
                        attr2.DpIdentifier.Name + s1
                    });
                }
                else
                {
                    // m_PropertyNameCut receives only the PropertyName group, which may be empty;
                    // an empty value is resolved to the semantic default further down.
                    pe.m_PropertyNameCut = openFunctionMatch.Groups["PropertyName"].Value;
                    // The semantic function name comes from attr2, not from pe or funcType. A null
                    // name leads to PERIPHERY_READ_NO_SEMOM in the else branch, with null in the
                    // message's first slot.
                    s2 = attr2.NameSemanticFunction;
                    if (!object.ReferenceEquals(null, s2))
                    {
                        function2 = Cache.InternalGetFunction(new FunctionId(attr2.DpIdentifier, s2, FunctionId.eFunction.Semantic), false);
                        // pe.m_Function is assigned before the null test, so a failed lookup
                        // leaves pe.m_Function null next to the PERIPHERY_READ_NO_SEMOM message.
                        pe.m_Function = function2;
                        if (object.ReferenceEquals(null, function2))
                        {
                            pe.SetClientMessageEx(ReturnCode.PERIPHERY_READ_NO_SEMOM, new object[]
                            {
                                s2,
                                attr2.DpIdentifier.Name + s1
                            });
                        }
                        else
                        {
                            // Mapper choice: the type's own mapper for this semantic name first,
                            // the semantic function's m_MapperFallback second. If both are null,
                            // PERIPHERY_READ_MAP is recorded but the default-property step below
                            // still runs.
                            mapper = funcType.mapperGet(s2);
                            pe.m_Mapper = mapper;
                            if (object.ReferenceEquals(null, mapper))
                            {
                                pe.m_Mapper = pe.m_Function.m_MapperFallback;
                            }
                            if (object.ReferenceEquals(null, pe.m_Mapper))
                            {
                                pe.SetClientMessageEx(ReturnCode.PERIPHERY_READ_MAP, new object[]
                                {
                                    s2,
                                    funcType.Name,
                                    attr2.DpIdentifier.Name + s1
                                });
                            }
                            // An empty cut name selects the semantic function's DefaultProperty. A
                            // null default records PERIPHERY_READ_ELEMENT_DEF and leaves
                            // m_PropertyNameCut null.
                            if (TRUE_ == string.IsNullOrEmpty(pe.m_PropertyNameCut))
                            {
                                s3 = pe.m_Function.DefaultProperty;
                                pe.m_PropertyNameCut = s3;
                                if (object.ReferenceEquals(null, s3))
                                {
                                    pe.SetClientMessageEx(ReturnCode.PERIPHERY_READ_ELEMENT_DEF, new object[]
                                    {
                                        s2,
                                        attr2.DpIdentifier.Name + s1
                                    });
                                }
                            }
                        }
                    }
                    else
                    {
                        pe.SetClientMessageEx(ReturnCode.PERIPHERY_READ_NO_SEMOM, new object[]
                        {
                            s2,
                            attr2.DpIdentifier.Name + s1
                        });
                    }
                }
            }
            else
            {
                // Plain names only look for a back reference when considerBackreferences is true;
                // otherwise the method ends with pe changed at most by the default-name fallback.
                if (TRUE_ == considerBackreferences)
                {
                    s4 = null;
                    s5 = null;
                    // resolveBackReference reports success through its bool result; on success s5
                    // and s4 are filled, s5 is joined behind funcType.NameSystem and s4 ends up in
                    // m_BrPropertyNameCut.
                    if (TRUE_ == attr2.resolveBackReference(s1, ref s5, ref s4))
                    {
                        // The two strings are joined with no separator, so 'A' and 'B' give 'AB';
                        // any separator must already be part of NameSystem or s5.
                        string s6 = string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
                        {
                            funcType.NameSystem,
                            s5
                        });
                        object[] lenContext = new object[0];
                        Siemens.Pvss.Types.DpIdentifier dpId = Engine.resolveName(s6, lenContext);
                        // An empty identifier means the joined name did not resolve; the back
                        // reference is then dropped without any message on pe.
                        if (!dpId.IsEmpty)
                        {
                            fi1 = null;
                            // fi1 only serves as the out slot here; it is rebuilt as the semantic
                            // id a few lines below.
                            rFunc2 = HelperFunc.ResolveReducedTypeFunctionForInstance(dpId, ref fi1);
                            if (!object.ReferenceEquals(null, rFunc2))
                            {
                                Cache.Dict1GenConfig ptrOfv = null;
                                lpCliMsg2 = null;
                                // ptrOfv is passed as null. A message placed in lpCliMsg2 means
                                // the attributes are not used, and that message is handed to
                                // pe.Assign in the else branch.
                                Siemens.Pvss.Types.Attributes attributes = HelperFunc.GetAttributesFromCache(rFunc2.m_ManagedType, rFunc2.m_DefaultProperty, dpId, ptrOfv, ref lpCliMsg2);
                                if (object.ReferenceEquals(null, lpCliMsg2))
                                {
                                    s2 = attributes.NameSemanticFunction;
                                    if (!object.ReferenceEquals(null, s2))
                                    {
                                        // The semantic id uses funcType.System, the system of the
                                        // type being resolved, rather than anything taken from the
                                        // back-referenced DP.
                                        fi1 = new FunctionId(funcType.System, s2, FunctionId.eFunction.Semantic);
                                        Function function = Cache.InternalGetFunction(fi1, false);
                                        if (!object.ReferenceEquals(null, function))
                                        {
                                            // Mapper choice repeats the '@' path, but the type
                                            // consulted is the back-referenced DP's reduced type:
                                            // its mapper for s2 first, then the semantic
                                            // function's fallback.
                                            mapper = rFunc2.mapperGet(s2);
                                            if (object.ReferenceEquals(null, mapper))
                                            {
                                                mapper = function.m_MapperFallback;
                                            }
                                            // The four m_Br fields are set together or not at all,
                                            // so within this method a non-null
                                            // m_BrNameDpIdAndAbove implies m_BrFunction is set;
                                            // ResolveDpProperty reads m_BrFunction only after
                                            // testing m_BrNameDpIdAndAbove. A missing semantic
                                            // name, function or mapper on this path leaves pe
                                            // unchanged and silent.
                                            if (!object.ReferenceEquals(null, mapper))
                                            {
                                                pe.m_BrNameDpIdAndAbove = s6;
                                                pe.m_BrPropertyNameCut = s4;
                                                pe.m_BrFunction = function;
                                                pe.m_BrMapper = mapper;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // On the back-reference path only the attributes lookup
                                    // reports an error to pe, by passing its message to pe.Assign.
                                    pe.Assign(lpCliMsg2);
                                }
                            }
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Aligns a config-index Function with the groups its CiInternal defines for the function's
        /// system. Matching properties take the group's Index as m_PvssElementId, properties with
        /// no group are removed, and each group with no property yet gets one from
        /// CreateIndexedProperty. Matching is by exact key, cii.FormatProp(group.Name) against
        /// PropertyBase.Name, under the dictionary's default ordinal string comparer.
        /// </summary>
        public static void FunctionIndexVerifyProperty(Function funcMeta, Siemens.Pvss.Types.CiInternal cii, int indxLangText)
        {
            List<string> list = null;
            List<Siemens.Pvss.Types.ConfIndexGroup> groups;
            Dictionary<string, Siemens.Pvss.Types.ConfIndexGroup> dictionary;
            Siemens.Pvss.Types.ConfIndexGroup confIndexGroup = null;
            string key;
            PropertyBase value;
            // The sorted group list is enumerated twice, once to build the lookup and once after
            // funcMeta has been pruned, so both passes see the same groups.
            groups = cii.m_CiCollDynamic.UnsafeValuesSorted(funcMeta.SystemNumber);
            dictionary = new Dictionary<string, Siemens.Pvss.Types.ConfIndexGroup>(groups.Count);
            List<Siemens.Pvss.Types.ConfIndexGroup>.Enumerator e = groups.GetEnumerator();
            if (e.MoveNext())
            {
                do
                {
                    Siemens.Pvss.Types.ConfIndexGroup current2 = e.Current;
                    // Dictionary.Add throws ArgumentException if two groups format to the same
                    // key, which ends the verification before funcMeta has been changed.
                    dictionary.Add(cii.FormatProp(current2.Name), current2);
                }
                while (e.MoveNext());
            }
            list = null;
            Dictionary<string, PropertyBase>.ValueCollection.Enumerator e2 = funcMeta.Values.GetEnumerator();
            if (e2.MoveNext())
            {
                do
                {
                    PropertyBase current = e2.Current;
                    confIndexGroup = null;
                    if (!dictionary.TryGetValue(current.Name, out confIndexGroup))
                    {
                        // The removal list is created lazily, so a fully matching function
                        // allocates nothing extra.
                        if (object.ReferenceEquals(null, list))
                        {
                            list = new List<string>();
                        }
                        list.Add(current.Name);
                    }
                    else
                    {
                        // Only the element id is taken from the group; the property's other
                        // settings stay as stored.
                        current.m_PvssElementId = confIndexGroup.Index;
                    }
                }
                while (e2.MoveNext());
            }
            // Removal waits until enumeration of funcMeta.Values has finished, because changing
            // the dictionary during enumeration makes the enumerator throw
            // InvalidOperationException.
            if (!object.ReferenceEquals(null, list))
            {
                List<string>.Enumerator e3 = list.GetEnumerator();
                if (e3.MoveNext())
                {
                    do
                    {
                        string current3 = e3.Current;
                        funcMeta.Remove(current3);
                    }
                    while (e3.MoveNext());
                }
            }
            // Names removed above matched no group key, so this pass cannot bring them back; it
            // only adds groups that had no property at all.
            List<Siemens.Pvss.Types.ConfIndexGroup>.Enumerator e4 = groups.GetEnumerator();
            if (e4.MoveNext())
            {
                do
                {
                    Siemens.Pvss.Types.ConfIndexGroup current4 = e4.Current;
                    key = cii.FormatProp(current4.Name);
                    if (!funcMeta.ContainsKey(key))
                    {
                        // The new property is a clone of cii.Function's entry under this key if
                        // there is one, else of the group's own PropertyBase; when neither exists
                        // the result is null and the group is skipped.
                        value = CreateIndexedProperty(cii, current4, key, Siemens.Pvss.Types.eValid.no, indxLangText);
                        if (!object.ReferenceEquals(null, value))
                        {
                            funcMeta.Add(key, value);
                        }
                    }
                }
                while (e4.MoveNext());
            }
        }

        /// <summary>
        /// Aligns a stored type Function (funcMeta) with one built from the type layout (funcPvss).
        /// Properties missing from funcPvss are removed; kept ones take m_PvssElementId and
        /// m_Storage from it; ones whose m_PvssDataType differs are traced, removed and replaced by
        /// the funcPvss version. Finally each funcPvss property absent from funcMeta is inserted,
        /// and replacements of mismatched ones inherit settings from the removed entry through
        /// takeoverAtTypeChange. Nothing happens if either argument is null or both are the same
        /// object.
        /// </summary>
        public static void FunctionTypeVerifyProperty(Function funcMeta, Function funcPvss)
        {
            PropertyBase propertyBase;
            List<PropertyBase> list = null;
            PropertyBase propertyBase2 = null;
            PropertyBase pvssSimilar;
            PropertyBase propertyBaseMetaStbc;
            if (!object.ReferenceEquals(null, funcMeta) && !object.ReferenceEquals(null, funcPvss) && !object.ReferenceEquals(funcMeta, funcPvss))
            {
                List<string> namesMissing = null;
                Dictionary<string, PropertyBase>.ValueCollection.Enumerator e = funcMeta.Values.GetEnumerator();
                if (e.MoveNext())
                {
                    do
                    {
                        propertyBase = e.Current;
                        propertyBase2 = null;
                        // propertyBase2 is the counterpart in funcPvss, found by exact name.
                        if (!funcPvss.TryGetValue(propertyBase.Name, out propertyBase2))
                        {
                            if (object.ReferenceEquals(null, namesMissing))
                            {
                                namesMissing = new List<string>();
                            }
                            namesMissing.Add(propertyBase.Name);
                        }
                        else
                        {
                            // Element id and storage always come from the type-derived side, even
                            // when the data type matches and the property is kept.
                            propertyBase.m_PvssElementId = propertyBase2.m_PvssElementId;
                            propertyBase.m_Storage = propertyBase2.m_Storage;
                            if (propertyBase.m_PvssDataType != propertyBase2.m_PvssDataType)
                            {
                                // The trace only reports; the property is also queued in list,
                                // which both removes it below and lets its replacement inherit
                                // from it.
                                TrcWrp.ErrNoStack("Mismatching DPE type for {0}.{1} (GMS={2}/{3} vs. WinCC OA={4}).\nSo far, this mismatch has only been detected (reading). In order to also fix it, it either needs an explicit {0}-writing with the Function Editor or an according Library Import.", new object[]
                                {
                                    funcPvss.Name,
                                    propertyBase.Name,
                                    propertyBase.PvssDataType,
                                    propertyBase.GmsDataType,
                                    propertyBase2.PvssDataType
                                });
                                if (object.ReferenceEquals(null, list))
                                {
                                    list = new List<PropertyBase>();
                                }
                                list.Add(propertyBase);
                            }
                        }
                    }
                    while (e.MoveNext());
                }
                if (!object.ReferenceEquals(null, namesMissing))
                {
                    List<string>.Enumerator e2 = namesMissing.GetEnumerator();
                    if (e2.MoveNext())
                    {
                        do
                        {
                            string current = e2.Current;
                            funcMeta.Remove(current);
                        }
                        while (e2.MoveNext());
                    }
                }
                // Mismatched entries are removed so the insertion loop below treats their names as
                // absent and brings in the funcPvss version.
                if (!object.ReferenceEquals(null, list))
                {
                    List<PropertyBase>.Enumerator e3 = list.GetEnumerator();
                    if (e3.MoveNext())
                    {
                        do
                        {
                            PropertyBase current2 = e3.Current;
                            funcMeta.Remove(current2.Name);
                        }
                        while (e3.MoveNext());
                    }
                }
                Dictionary<string, PropertyBase>.ValueCollection.Enumerator e4 = funcPvss.Values.GetEnumerator();
                if (e4.MoveNext())
                {
                    do
                    {
                        // After pruning, the names left in funcMeta are exactly the matched,
                        // type-compatible ones; every other funcPvss entry is inserted.
                        propertyBaseMetaStbc = e4.Current;
                        if (!funcMeta.ContainsKey(propertyBaseMetaStbc.Name))
                        {
                            // clearHostingFunction runs before the funcPvss object is inserted;
                            // the same PropertyBase instance is then held by both funcPvss and
                            // funcMeta.
                            propertyBaseMetaStbc.clearHostingFunction();
                            funcMeta.Add(propertyBaseMetaStbc.Name, propertyBaseMetaStbc);
                            if (!object.ReferenceEquals(null, list))
                            {
                                // Only replacements for mismatched names find a partner in list;
                                // the ordinal search stops at the first one and calls
                                // takeoverAtTypeChange with retainOldProperties. Example: meta
                                // 'Speed' and pvss 'Speed' with different data types: meta 'Speed'
                                // is removed, pvss 'Speed' is inserted and then given the old
                                // entry's retained properties.
                                List<PropertyBase>.Enumerator e5 = list.GetEnumerator();
                                while (e5.MoveNext())
                                {
                                    pvssSimilar = e5.Current;
                                    if (0 != string.CompareOrdinal(pvssSimilar.Name, propertyBaseMetaStbc.Name))
                                    {
                                        continue;
                                    }
                                    propertyBaseMetaStbc.takeoverAtTypeChange(pvssSimilar, PropertyBase.eTypeChanged.retainOldProperties);
                                    break;
                                }
                            }
                        }
                    }
                    while (e4.MoveNext());
                }
            }
        }

        /// <summary>
        /// A semantic Function has only its fallback mapper to check and no type to check rules
        /// against, so FunctionVerifyMapper gets null for funcType and skips its Child-navigation
        /// pass.
        /// </summary>
        public static void FunctionSemanticVerifyMapper(Function funcSemanticToVerify)
        {
            if (!object.ReferenceEquals(null, funcSemanticToVerify.m_MapperFallback))
            {
                Function functionType = null;
                HelperFunc.FunctionVerifyMapper(funcSemanticToVerify.m_MapperFallback, funcSemanticToVerify, functionType);
            }
        }

        /// <summary>
        /// Verifies each mapper of a type Function against the semantic Function it names. The
        /// semantic id is derived from the type's id plus the mapper's FunctionName, its DP name is
        /// resolved and the cache is queried. Mappers whose DP does not resolve or whose semantic
        /// Function is not cached are left untouched.
        /// </summary>
        public static void FunctionTypeVerifyMappers(Function funcTypeToVerify)
        {
            Mapper[] map = funcTypeToVerify.Mappers;
            for (int dot = 0; dot < map.Length; dot++)
            {
                Mapper mapper = map[dot];
                FunctionId fi = new FunctionId(funcTypeToVerify.m_FunctionId, mapper.FunctionName, FunctionId.eFunction.Semantic);
                string ndiaa = fi.NameDpIdAndAbove;
                object[] context = new object[0];
                Siemens.Pvss.Types.DpIdentifier dpId = Engine.resolveName(ndiaa, context);
                if (!dpId.IsEmpty)
                {
                    // The resolved identifier is stored into fi before the cache query, so the
                    // lookup works from the concrete DP id, not just from the name.
                    fi.m_DpIdFunction = dpId;
                    Function function = Cache.InternalGetFunction(fi, false);
                    if (!object.ReferenceEquals(null, function))
                    {
                        FunctionVerifyMapper(mapper, function, funcTypeToVerify);
                    }
                }
            }
        }

        /// <summary>
        /// Prunes and completes one mapper. Rules are removed when their key is not a property of
        /// funcSemantic, or, when funcType is given, when their NavType is Child and their Property
        /// is not a property of funcType. Then each funcSemantic property without a rule gets an
        /// auto-inserted rule with empty strings. Because removal comes first, Child rule 'X' on
        /// Property 'P' with no 'P' in funcType, while 'X' is in funcSemantic, ends as an empty
        /// auto rule 'X'.
        /// </summary>
        public static void FunctionVerifyMapper(Mapper mapper, Function funcSemantic, Function funcType)
        {
            List<string> list = null;
            string key;
            Dictionary<string, Rule>.KeyCollection.Enumerator e = mapper.Keys.GetEnumerator();
            if (e.MoveNext())
            {
                do
                {
                    key = e.Current;
                    if (!funcSemantic.ContainsKey(key))
                    {
                        if (object.ReferenceEquals(null, list))
                        {
                            list = new List<string>();
                        }
                        list.Add(key);
                    }
                }
                while (e.MoveNext());
            }
            // Without funcType the Child-navigation check is skipped entirely, which is the case
            // for a semantic Function's fallback mapper.
            if (!object.ReferenceEquals(null, funcType))
            {
                Siemens.Gms.Mgr.Func.Rule rule;
                Dictionary<string, Siemens.Gms.Mgr.Func.Rule>.ValueCollection.Enumerator e2 = mapper.Values.GetEnumerator();
                if (e2.MoveNext())
                {
                    do
                    {
                        rule = e2.Current;
                        if (!funcType.ContainsKey(rule.Property) && Siemens.Gms.Mgr.Func.Rule.eNavType.Child == rule.NavType)
                        {
                            if (object.ReferenceEquals(null, list))
                            {
                                list = new List<string>();
                            }
                            // The Contains test keeps a name queued by both checks from appearing
                            // twice in the removal list.
                            if (!list.Contains(rule.Name))
                            {
                                list.Add(rule.Name);
                            }
                        }
                    }
                    while (e2.MoveNext());
                }
            }
            // Removal waits until both enumerations have finished, because changing the mapper
            // during enumeration makes its enumerator throw.
            if (!object.ReferenceEquals(null, list))
            {
                List<string>.Enumerator e3 = list.GetEnumerator();
                if (e3.MoveNext())
                {
                    do
                    {
                        string current = e3.Current;
                        mapper.Remove(current);
                    }
                    while (e3.MoveNext());
                }
            }
            Rule ruleAutoRetain;
            Dictionary<string, PropertyBase>.ValueCollection.Enumerator e4 = funcSemantic.Values.GetEnumerator();
            if (e4.MoveNext())
            {
                do
                {
                    PropertyBase pb = e4.Current;
                    // The auto rule is stored under its own Name, which is pb.Name, and
                    // m_AutoInsert is set on each rule created here. Example: semantic properties
                    // {A, B} with mapper {A} leave the mapper as {A, B}, B being an auto rule.
                    if (!mapper.ContainsKey(pb.Name))
                    {
                        string name = pb.Name;
                        string empty = string.Empty;
                        ruleAutoRetain = new Rule(name, empty, empty);
                        ruleAutoRetain.m_AutoInsert = true;
                        mapper.Add(ruleAutoRetain.Name, ruleAutoRetain);
                    }
                }
                while (e4.MoveNext());
            }
        }

        /// <summary>
        /// Brings a Function in line with the current layout; the checks depend on its kind. Type
        /// functions take the internal DPE list from functionTypeIowa and then have properties and
        /// mappers verified; semantic functions get their fallback mapper checked; any other
        /// function is aligned with the config index named by its FunctionId, and a missing index
        /// throws a PvssMgrException carrying CONFIG_INDEX_MISSING.
        /// </summary>
        public static void FunctionVerify(Function functionToVerify, Function functionTypeIowa, int indxLangText)
        {
            const bool TRUE_ = true;
            if (TRUE_ == functionToVerify.IsType)
            {
                List<Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>> internalDpes = functionTypeIowa.m_InternalDpes;
                if (internalDpes != null)
                {
                    // Sort orders the tuples by name, then data type, then storage, which is
                    // Tuple's default comparison. The list is sorted in place on functionTypeIowa
                    // and then shared by reference with functionToVerify, not copied.
                    internalDpes.Sort();
                    functionToVerify.m_InternalDpes = functionTypeIowa.m_InternalDpes;
                }
                // Properties go first so that the mapper checks, which test rule properties
                // against this same Function, see the pruned and completed property set.
                HelperFunc.FunctionTypeVerifyProperty(functionToVerify, functionTypeIowa);
                HelperFunc.FunctionTypeVerifyMappers(functionToVerify);
            }
            else
            {
                if (TRUE_ == functionToVerify.IsSemantic)
                {
                    HelperFunc.FunctionSemanticVerifyMapper(functionToVerify);
                }
                else
                {
                    Siemens.Pvss.Types.CiInternal ptr;
                    // The config index is found by the function's name alone.
                    ptr = Siemens.Pvss.Types.CiInternal.ResolveConfig(functionToVerify.m_FunctionId.m_Name);
                    if (object.ReferenceEquals(null, ptr))
                    {
                        object[] contextErrorMessage = new object[]
                        {
                            functionToVerify.m_FunctionId.Name
                        };
                        throw Siemens.Pvss.Mgr.Types.PvssMgrException.CreateWithClientMessage(null, ReturnCode.CONFIG_INDEX_MISSING, contextErrorMessage);
                    }
                    HelperFunc.FunctionIndexVerifyProperty(functionToVerify, ptr, indxLangText);
                }
            }
        }

        /// <summary>
        /// Builds the PropertyBase for one element of a type layout from its native node. The
        /// element type code chooses the property class and its storage, and the node's def5 short
        /// is widened to int and passed to every constructor. Unsupported codes trace a warning and
        /// return null; created properties are flagged with m_FromPvssType.
        /// </summary>
        private unsafe static PropertyBase PropertyBaseFromDpTypeNode(string propertyName, DpTypeNode* pDpTypeNode, string functionName)
        {
            const bool TRUE_ = true;
            PropertyBase propertyBase = null;
            // Codes come in storage pairs for the same class: 3 to 10 are Config and 19 to 26
            // Online for Char, Uint, Int, Float, Bool, Bit32, Text and Time in that order; then
            // DpId 27 Online and 29 Config, LangText 42/44, Blob 46/48, Bit64 50/51, Int64 54/55
            // and Uint64 58/59, each Online first, then Config.
            switch (pDpTypeNode->elementType.ElementType)
            {
                case 3:
                    {
                        short* pDef5 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssChar(propertyName, (int)(*pDef5), PropertyBase.eStorage.Config);
                        break;
                    }
                case 4:
                    {
                        // The one exception to the table: with MigrateStatProp.s_DoMigration set,
                        // the element named exactly 'StatusPropagation.AggregatedSummaryStatus'
                        // gets Online storage, though code 4 otherwise yields Config.
                        // TuppleFromDpTypeNode has no such exception.
                        if (TRUE_ == MigrateStatProp.s_DoMigration && 0 == string.CompareOrdinal("StatusPropagation.AggregatedSummaryStatus", propertyName))
                        {
                            short* pDef6 = &pDpTypeNode->def5;
                            propertyBase = new PropertyPvssUint(propertyName, (int)(*pDef6), PropertyBase.eStorage.Online);
                        }
                        else
                        {
                            short* pDef7 = &pDpTypeNode->def5;
                            propertyBase = new PropertyPvssUint(propertyName, (int)(*pDef7), PropertyBase.eStorage.Config);
                        }
                        break;
                    }
                case 5:
                    {
                        short* pDef8 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssInt(propertyName, (int)(*pDef8), PropertyBase.eStorage.Config);
                        break;
                    }
                case 6:
                    {
                        short* pDef9 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssFloat(propertyName, (int)(*pDef9), PropertyBase.eStorage.Config);
                        break;
                    }
                case 7:
                    {
                        short* pDef10 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBool(propertyName, (int)(*pDef10), PropertyBase.eStorage.Config);
                        break;
                    }
                case 8:
                    {
                        short* pDef11 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBit32(propertyName, (int)(*pDef11), PropertyBase.eStorage.Config);
                        break;
                    }
                case 9:
                    {
                        short* pDef12 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssText(propertyName, (int)(*pDef12), PropertyBase.eStorage.Config);
                        break;
                    }
                case 10:
                    {
                        short* pDef13 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssTime(propertyName, (int)(*pDef13), PropertyBase.eStorage.Config);
                        break;
                    }
                case 19:
                    {
                        short* pDef14 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssChar(propertyName, (int)(*pDef14), PropertyBase.eStorage.Online);
                        break;
                    }
                case 20:
                    {
                        short* pDef15 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssUint(propertyName, (int)(*pDef15), PropertyBase.eStorage.Online);
                        break;
                    }
                case 21:
                    {
                        short* pDef16 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssInt(propertyName, (int)(*pDef16), PropertyBase.eStorage.Online);
                        break;
                    }
                case 22:
                    {
                        short* pDef17 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssFloat(propertyName, (int)(*pDef17), PropertyBase.eStorage.Online);
                        break;
                    }
                case 23:
                    {
                        short* pDef18 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBool(propertyName, (int)(*pDef18), PropertyBase.eStorage.Online);
                        break;
                    }
                case 24:
                    {
                        short* pDef19 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBit32(propertyName, (int)(*pDef19), PropertyBase.eStorage.Online);
                        break;
                    }
                case 25:
                    {
                        short* pDef20 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssText(propertyName, (int)(*pDef20), PropertyBase.eStorage.Online);
                        break;
                    }
                case 26:
                    {
                        short* pDef21 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssTime(propertyName, (int)(*pDef21), PropertyBase.eStorage.Online);
                        break;
                    }
                case 27:
                    {
                        short* pDef22 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssDpId(propertyName, (int)(*pDef22), PropertyBase.eStorage.Online);
                        break;
                    }
                case 29:
                    {
                        short* pDef23 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssDpId(propertyName, (int)(*pDef23), PropertyBase.eStorage.Config);
                        break;
                    }
                case 42:
                    {
                        short* pDef24 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssLangText(propertyName, (int)(*pDef24), PropertyBase.eStorage.Online);
                        break;
                    }
                case 44:
                    {
                        short* pDef25 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssLangText(propertyName, (int)(*pDef25), PropertyBase.eStorage.Config);
                        break;
                    }
                case 46:
                    {
                        short* pDef26 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBlob(propertyName, (int)(*pDef26), PropertyBase.eStorage.Online);
                        break;
                    }
                case 48:
                    {
                        short* pDef27 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBlob(propertyName, (int)(*pDef27), PropertyBase.eStorage.Config);
                        break;
                    }
                case 50:
                    {
                        short* pDef28 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBit64(propertyName, (int)(*pDef28), PropertyBase.eStorage.Online);
                        break;
                    }
                case 51:
                    {
                        short* pDef29 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssBit64(propertyName, (int)(*pDef29), PropertyBase.eStorage.Config);
                        break;
                    }
                case 54:
                    {
                        short* pDef30 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssInt64(propertyName, (int)(*pDef30), PropertyBase.eStorage.Online);
                        break;
                    }
                case 55:
                    {
                        short* pDef31 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssInt64(propertyName, (int)(*pDef31), PropertyBase.eStorage.Config);
                        break;
                    }
                case 58:
                    {
                        short* pDef32 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssUint64(propertyName, (int)(*pDef32), PropertyBase.eStorage.Online);
                        break;
                    }
                case 59:
                    {
                        short* pDef33 = &pDpTypeNode->def5;
                        propertyBase = new PropertyPvssUint64(propertyName, (int)(*pDef33), PropertyBase.eStorage.Config);
                        break;
                    }
            }
            // Codes outside the table leave propertyBase null; the warning names the function,
            // property and code, and the caller receives null.
            if (object.ReferenceEquals(null, propertyBase))
            {
                object[] obj = new object[]
                {
                    functionName,
                    propertyName,
                    pDpTypeNode->elementType.ElementType
                };
                TrcWrp.WarUncond("Object Model={0}, Property={1}: => no support for mapping DpElementType={2}", obj);
            }
            else
            {
                // m_FromPvssType is set on properties built here; RetainChangedProperties lists a
                // new property as changed when its old counterpart carries this flag.
                propertyBase.m_FromPvssType = true;
            }
            return propertyBase;
        }

        /// <summary>
        /// Maps the same element type codes to a (name, eGmsDataType, storage) tuple for an
        /// internal DPE list. The table matches PropertyBaseFromDpTypeNode case for case, except
        /// that code 4 is always Config here; unsupported codes return null without a warning.
        /// </summary>
        private unsafe static Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage> TuppleFromDpTypeNode(string dpeName, DpTypeNode* pDpTypeNode)
        {
            switch (pDpTypeNode->elementType.ElementType)
            {
                case 3:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Char, PropertyBase.eStorage.Config);
                case 4:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Uint32, PropertyBase.eStorage.Config);
                case 5:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Int32, PropertyBase.eStorage.Config);
                case 6:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Float, PropertyBase.eStorage.Config);
                case 7:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Bool, PropertyBase.eStorage.Config);
                case 8:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Bit32, PropertyBase.eStorage.Config);
                case 9:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Text, PropertyBase.eStorage.Config);
                case 10:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Time, PropertyBase.eStorage.Config);
                case 19:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Char, PropertyBase.eStorage.Online);
                case 20:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Uint32, PropertyBase.eStorage.Online);
                case 21:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Int32, PropertyBase.eStorage.Online);
                case 22:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Float, PropertyBase.eStorage.Online);
                case 23:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Bool, PropertyBase.eStorage.Online);
                case 24:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Bit32, PropertyBase.eStorage.Online);
                case 25:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Text, PropertyBase.eStorage.Online);
                case 26:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Time, PropertyBase.eStorage.Online);
                case 27:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.DpId, PropertyBase.eStorage.Online);
                case 29:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.DpId, PropertyBase.eStorage.Config);
                case 42:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.LangText, PropertyBase.eStorage.Online);
                case 44:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.LangText, PropertyBase.eStorage.Config);
                case 46:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Blob, PropertyBase.eStorage.Online);
                case 48:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Blob, PropertyBase.eStorage.Config);
                case 50:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Bit64, PropertyBase.eStorage.Online);
                case 51:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Bit64, PropertyBase.eStorage.Config);
                case 54:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Int64, PropertyBase.eStorage.Online);
                case 55:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Int64, PropertyBase.eStorage.Config);
                case 58:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Uint64, PropertyBase.eStorage.Online);
                case 59:
                    return new Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>(dpeName, Siemens.Pvss.Types.eGmsDataType.Uint64, PropertyBase.eStorage.Config);
            }
            return null;
        }

        /// <summary>
        /// Looks up a semantic Function and mapper that the instance's own configuration assigns,
        /// for use as an override of funcType. The attributes are built from the DP alias,
        /// funcType's managed type and default property, and the instance's GenConfig; the type's
        /// mapper for the semantic name wins over the semantic function's fallback. With no
        /// GenConfig or no semantic name both outputs are left as passed.
        /// </summary>
        public static void GetSemanticOverride(Siemens.Pvss.Types.DpIdentifier dpId, Function funcType, ref Function funcSemOverride, ref Mapper mapperOverride)
        {
            Siemens.Pvss.Types.GenConfig genConfig = Cache.InternalGetGenConfig(dpId);
            if (!object.ReferenceEquals(null, genConfig))
            {
                uint mangedType = funcType.m_ManagedType;
                string default_ = funcType.m_DefaultProperty;
                Siemens.Pvss.Types.Attributes attributes = new Siemens.Pvss.Types.Attributes(Engine.getDpAlias(genConfig.DpIdentifier), mangedType, default_, genConfig);
                string nameSemanticFunction = attributes.NameSemanticFunction;
                if (!object.ReferenceEquals(null, nameSemanticFunction))
                {
                    Function function = Cache.InternalGetFunction(new FunctionId(dpId, nameSemanticFunction, FunctionId.eFunction.Semantic), false);
                    // funcSemOverride is overwritten even when the cache has no such Function,
                    // leaving it null while mapperOverride keeps the caller's value; only a found
                    // Function updates mapperOverride.
                    funcSemOverride = function;
                    if (!object.ReferenceEquals(null, function))
                    {
                        Mapper mapper = funcType.mapperGet(nameSemanticFunction);
                        mapperOverride = mapper;
                        if (object.ReferenceEquals(null, mapper))
                        {
                            mapperOverride = funcSemOverride.m_MapperFallback;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the property an instance showed for dpeName under funcType, allowing for a
        /// semantic override. Without a matching rule it is funcType's own entry, returned
        /// uncopied, so changing it changes funcType. A rule whose Property equals dpeName
        /// ordinally, whose m_Navigation is empty and whose Name is a property of funcSemOverride
        /// wins instead; only the first such rule in enumeration order counts. A null funcType
        /// yields the semantic property alone or null.
        /// </summary>
        public static PropertyBase GetMetaProperty(string dpeName, Function funcType, Function funcSemOverride, Mapper mapperOverride)
        {
            const bool TRUE_ = true;

            // -------------------------------------------------------------
            // Fetch property from function Type
            // -------------------------------------------------------------
            PropertyBase pbCloned = null;
            Rule rule;
            PropertyBase pbType = null;
            PropertyBase pbOvr = null;
            if (!object.ReferenceEquals(null, funcType))
            {
                funcType.TryGetValue(dpeName, out pbType);
                pbCloned = pbType;
            }
            if (!object.ReferenceEquals(null, mapperOverride))
            {
                Dictionary<string, Rule>.ValueCollection.Enumerator e = mapperOverride.Values.GetEnumerator();
                while (e.MoveNext())
                {
                    rule = e.Current;
                    // funcSemOverride is only dereferenced after a rule matches;
                    // GetSemanticOverride sets a mapper only together with a non-null semantic
                    // Function.
                    if (0 == string.CompareOrdinal(rule.Property, dpeName) && 0 == rule.m_Navigation.Length && TRUE_ == funcSemOverride.TryGetValue(rule.Name, out pbOvr))
                    {
                        if (!object.ReferenceEquals(null, pbType))
                        {
                            // Cloning first keeps mergeIn from altering the semantic Function's
                            // stored property; the type's entry is merged into the copy.
                            pbCloned = pbOvr.Clone();
                            pbCloned.mergeIn(pbType);
                        }
                        else
                        {
                            pbCloned = pbOvr;
                        }
                        break;
                    }
                }
            }
            return pbCloned;
        }

        /// <summary>
        /// Carries a change of an instance's semantic Function into back-reference events and
        /// update records. The first pass walks the old rules, deleting their back references and
        /// writing old-to-new or old-to-removed changes; the second walks the new rules, forcing
        /// their back references and writing only rules the old semantic Function lacked. Each rule
        /// runs in its own try block, so one failing rule is traced and the rest continue. The
        /// method always returns null.
        /// </summary>
        public static Siemens.Pvss.Types.ClientMessageImpl FunctionSemanticChange(IInvCascadeServer invSrv, Siemens.Pvss.Types.eContext context, Function funcSemOld, Mapper mapperOld, Function funcSemNew, Mapper mapperNew, Function funcType, string nameDpAa, DropperHlwaUpdateProperty dropperUpdateProperty, HndlString01 hndlString01)
        {
            const bool TRUE_ = true;
            PropertyBase propertyBase = null;
            string nameDpeAa = null;
            object[] context2;
            Rule rule;
            string nameDpeAa2;
            PropertyBase propertyBase3;
            PropertyBase propertyBase4 = null;
            PropertyBase pbTypeFallbackOld;
            Dictionary<string, string> userData44Outer;
            Dictionary<string, string> userData44Outer2;
            PropertyBase propertyBase5 = null;
            PropertyBase propertyBase6;
            // Either semantic Function may be null; the ids mirror that and are passed on as null.
            FunctionId fiOld = (funcSemOld == null) ? null : funcSemOld.m_FunctionId;
            FunctionId fiNew = (funcSemNew == null) ? null : funcSemNew.m_FunctionId;
            if (!object.ReferenceEquals(null, funcSemOld) && !object.ReferenceEquals(null, mapperOld))
            {
                Dictionary<string, Rule>.ValueCollection.Enumerator e = mapperOld.Values.GetEnumerator();
                while (e.MoveNext())
                {
                    rule = e.Current;
                    propertyBase = null;
                    // Rules whose name is not a property of funcSemOld are skipped without a
                    // message.
                    if (TRUE_ == funcSemOld.TryGetValue(rule.Name, out propertyBase))
                    {
                        try
                        {
                            nameDpeAa = null;
                            pbTypeFallbackOld = null;
                            // UpdateBackReference sets nameDpeAa only for rules that need a back
                            // reference; for other rules it stays null and no update record is
                            // made. pbTypeFallbackOld is filled by the mapping and is used as the
                            // fallback below.
                            HelperFunc.UpdateBackReference(invSrv, funcType, funcSemOld, nameDpAa, ref nameDpeAa, rule, propertyBase, Siemens.Pvss.Types.AttributesBase1.UpdateBackptr.eOperation.Delete, hndlString01, ref pbTypeFallbackOld);
                            if (!object.ReferenceEquals(null, nameDpeAa))
                            {
                                // userData44Outer is always null, so FunctionToInstanceProperty
                                // skips its ConfigFunction-flag step for these calls.
                                userData44Outer = null;
                                // With no new semantic Function, or one lacking this rule, the
                                // change is written as old-to-null with 256 added to context;
                                // otherwise the old and new semantic properties are compared
                                // directly.
                                if (object.ReferenceEquals(null, funcSemNew))
                                {
                                    HelperFunc.FunctionToInstanceProperty(invSrv, context + 256, propertyBase, null, pbTypeFallbackOld, nameDpeAa, fiOld, null, userData44Outer, dropperUpdateProperty);
                                }
                                else
                                {
                                    propertyBase3 = null;
                                    if (TRUE_ == funcSemNew.TryGetValue(rule.Name, out propertyBase3))
                                    {
                                        HelperFunc.FunctionToInstanceProperty(invSrv, context, propertyBase, propertyBase3, pbTypeFallbackOld, nameDpeAa, fiOld, fiNew, userData44Outer, dropperUpdateProperty);
                                    }
                                    else
                                    {
                                        HelperFunc.FunctionToInstanceProperty(invSrv, context + 256, propertyBase, null, pbTypeFallbackOld, nameDpeAa, fiOld, null, userData44Outer, dropperUpdateProperty);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one rule is traced with the rule name, the DP and the
                            // new function id, and the loop carries on with the next rule.
                            context2 = new object[]
                            {
                                rule.m_Name,
                                nameDpAa,
                                fiNew
                            };
                            TrcWrp.Exc(ex, invSrv, "Failure persisting rule='{0}' on DP='{1}' when saving Function={2}\nBeing properly caught, the business logic continues hereafter with the remaining rules.", context2);
                        }
                    }
                }
            }
            // Rules present in both semantic Functions were already written as old-to-new in the
            // first pass, so here only rules that funcSemOld lacks, or every rule when funcSemOld
            // is null, produce a record.
            if (!object.ReferenceEquals(null, funcSemNew) && !object.ReferenceEquals(null, mapperNew))
            {
                // fiType is passed as the old id because the old side of these records is the
                // type's property.
                FunctionId fiType = funcType.FunctionId;
                Dictionary<string, Rule>.ValueCollection.Enumerator e2 = mapperNew.Values.GetEnumerator();
                while (e2.MoveNext())
                {
                    rule = e2.Current;
                    propertyBase4 = null;
                    if (TRUE_ == funcSemNew.TryGetValue(rule.Name, out propertyBase4))
                    {
                        try
                        {
                            nameDpeAa2 = null;
                            propertyBase6 = null;
                            // ForceUpdate is used here where the first pass used Delete;
                            // propertyBase6 receives the type property from the mapping and is
                            // passed as both the old property and the fallback.
                            HelperFunc.UpdateBackReference(invSrv, funcType, funcSemNew, nameDpAa, ref nameDpeAa2, rule, propertyBase4, Siemens.Pvss.Types.AttributesBase1.UpdateBackptr.eOperation.ForceUpdate, hndlString01, ref propertyBase6);
                            if (!object.ReferenceEquals(null, nameDpeAa2))
                            {
                                userData44Outer2 = null;
                                if (object.ReferenceEquals(null, funcSemOld))
                                {
                                    HelperFunc.FunctionToInstanceProperty(invSrv, context, propertyBase6, propertyBase4, propertyBase6, nameDpeAa2, fiType, fiNew, userData44Outer2, dropperUpdateProperty);
                                }
                                else
                                {
                                    propertyBase5 = null;
                                    if (!funcSemOld.TryGetValue(rule.Name, out propertyBase5))
                                    {
                                        HelperFunc.FunctionToInstanceProperty(invSrv, context, propertyBase6, propertyBase4, propertyBase6, nameDpeAa2, fiType, fiNew, userData44Outer2, dropperUpdateProperty);
                                    }
                                }
                            }
                        }
                        catch (Exception ex2)
                        {
                            context2 = new object[]
                            {
                                rule.m_Name,
                                nameDpAa,
                                fiNew
                            };
                            TrcWrp.Exc(ex2, invSrv, "Failure persisting rule='{0}' on DP='{1}' when saving Function={2}\nBeing properly caught, the business logic continues hereafter with the remaining rules.", context2);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a type Function change into one instance DP. Each property of funcTypeNew, or
        /// only those in pbNewChanged when that is given, is paired with what the instance showed
        /// under funcTypeOld, including any semantic override from the instance's configuration,
        /// and passed to FunctionToInstanceProperty for 'DP.property'. Afterwards, if funcTypeNew
        /// has internal DPEs and listWrite is given, a write of each one's _last_value_storage_off
        /// config is appended.
        /// </summary>
        internal static void FunctionTypeToInstanceProperties(IInvCascadeServer invSrv, Siemens.Pvss.Types.eContext context, Function funcTypeOld, Function funcTypeNew, Dictionary<string, string> dictUserbit14, Dictionary<string, PropertyBase> pbNewChanged, Siemens.Pvss.Types.DpIdentifier dpId, DropperHlwaUpdateProperty dropperUpdateProperty, List<Siemens.Pvss.Types.DpVariant> listWrite)
        {
            const bool TRUE_ = true;
            string nameDp;
            PropertyBase metaProperty;
            string nameDpeAa;
            object[] context2;
            object[] array;
            object[] array2;
            object[] array3;
            object[] array4;
            IEnumerator<PropertyBase> enumerator;
            string nameProperty;
            PropertyBase propertyBase;
            Exception successor;
            nameDpeAa = null;
            successor = null;
            nameDp = dpId._name;
            Function function = null;
            Mapper mapperOverride = null;
            if (!object.ReferenceEquals(null, funcTypeOld))
            {
                // The override is only looked up when there is an old type; with none, function
                // and mapperOverride stay null, GetMetaProperty returns null and each property is
                // treated as new.
                HelperFunc.GetSemanticOverride(dpId, funcTypeOld, ref function, ref mapperOverride);
            }
            FunctionId fiNew = funcTypeNew.FunctionId;
            FunctionId fiOld = (funcTypeOld == null) ? null : funcTypeOld.FunctionId;
            Dictionary<string, PropertyBase>.ValueCollection valueCollection;
            // pbNewChanged, as filled by RetainChangedProperties, limits the work to changed
            // properties; null means all properties of the new type.
            if (!object.ReferenceEquals(null, pbNewChanged))
            {
                valueCollection = pbNewChanged.Values;
            }
            else
            {
                valueCollection = funcTypeNew.Values;
            }
            enumerator = ((IEnumerable<PropertyBase>)valueCollection).GetEnumerator();
            using (enumerator)
            {
                while (enumerator.MoveNext())
                {
                    propertyBase = enumerator.Current;
                    nameProperty = propertyBase.Name;
                    try
                    {
                        metaProperty = HelperFunc.GetMetaProperty(nameProperty, funcTypeOld, function, mapperOverride);
                        // Example: DP name 'D1' and property 'Temp' give 'D1.Temp'; the DP part is
                        // dpId._name as stored.
                        nameDpeAa = nameDp + "." + nameProperty;
                        HelperFunc.FunctionToInstanceProperty(invSrv, context, metaProperty, propertyBase, null, nameDpeAa, fiOld, fiNew, dictUserbit14, dropperUpdateProperty);
                    }
                    catch (InvalidCastException ex)
                    {
                        // An InvalidCastException is traced only as a warning during a library
                        // import that is also an upgrade (both static flags set); otherwise it is
                        // traced as an error, and in both cases the loop continues.
                        if (TRUE_ == CmdLineArgs.s_IsLibraryImport && TRUE_ == HelperResources.s_IsUpgrade)
                        {
                            context2 = new object[]
                            {
                                nameProperty,
                                nameDp,
                                funcTypeNew.m_FunctionId
                            };
                            TrcWrp.War(ex, invSrv, "Failure updating property='{0}' on DP={1} when saving OM={2}\nBeing properly caught, the business logic continues hereafter with the remaining properties.", context2);
                        }
                        else
                        {
                            array = new object[]
                            {
                                nameProperty,
                                nameDp,
                                funcTypeNew.m_FunctionId
                            };
                            TrcWrp.Exc(ex, invSrv, "Failure updating property='{0}' on DP={1} when saving OM={2}\nBeing properly caught, the business logic continues hereafter with the remaining properties.", array);
                        }
                    }
                    catch (Exception ex2)
                    {
                        // Any other exception is traced as an error and the loop moves on to the
                        // next property; successor keeps the last one.
                        successor = ex2;
                        array2 = new object[]
                        {
                            nameProperty,
                            nameDp,
                            funcTypeNew.m_FunctionId
                        };
                        TrcWrp.Exc(successor, invSrv, "Failure updating property='{0}' on DP={1} when saving OM={2}\nBeing properly caught, the business logic continues hereafter with the remaining properties.", array2);
                    }
                }
            }
            // Internal DPEs get their storage switch written each time this runs with a listWrite,
            // whether or not they changed.
            if (!object.ReferenceEquals(null, funcTypeNew.m_InternalDpes) && !object.ReferenceEquals(null, listWrite))
            {
                List<Tuple<string, Siemens.Pvss.Types.eGmsDataType, PropertyBase.eStorage>>.Enumerator e2 = funcTypeNew.m_InternalDpes.GetEnumerator();
                if (e2.MoveNext())
                {
                    do
                    {
                        string item = e2.Current.Item1;
                        // Only the '.StatusPropagation._PropagatedValues' element gets true; all
                        // others get false. Example: DP 'D1' with that item builds an identifier
                        // from 'D1', the item and ':_original.._last_value_storage_off', in that
                        // order, paired with true.
                        if (0 == string.CompareOrdinal(".StatusPropagation._PropagatedValues", item))
                        {
                            array3 = new object[]
                            {
                                nameDp,
                                item,
                                ":_original.._last_value_storage_off"
                            };
                            listWrite.Add(new Siemens.Pvss.Types.DpVariant(new Siemens.Pvss.Types.DpIdentifier("{0}{1}{2}", array3), true));
                        }
                        else
                        {
                            array4 = new object[]
                            {
                                nameDp,
                                item,
                                ":_original.._last_value_storage_off"
                            };
                            listWrite.Add(new Siemens.Pvss.Types.DpVariant(new Siemens.Pvss.Types.DpIdentifier("{0}{1}{2}", array4), false));
                        }
                    }
                    while (e2.MoveNext());
                }
            }
        }

        /// <summary>
        /// Builds one UpdateProperty record for the DPE nameDpeAa from a function-side old and new
        /// property and queues it on dropperUpdateProperty. Each side that is present is first
        /// resolved against the instance with ResolvePropertyBase, which also returns any XML found
        /// through xmlPeek (old) or xmlPeek2 (new). The record pairs an old view with a target,
        /// plus XML when both sides exist. When no target can be formed, a FUNCTION_PROP_IGNORE or
        /// FUNCTION_PROP_NEVER warning is added instead; with both sides null nothing happens.
        /// </summary>
        internal static void FunctionToInstanceProperty(IInvCascadeServer invSrv, Siemens.Pvss.Types.eContext context, PropertyBase pbFuncOld, PropertyBase pbFuncNew, PropertyBase pbFallback, string nameDpeAa, FunctionId functionIdOld, FunctionId functionIdNew, Dictionary<string, string> dictUserbit14, DropperHlwaUpdateProperty dropperUpdateProperty)
        {
            const bool TRUE_ = true;
            PropertyBase pbCompareOld;
            string xmlPeek;
            string xmlPeek2;
            PropertyBase pbCompareNew;
            int indexLangText;
            Siemens.Pvss.Types.eGmsDataType peekXmlForGmsdataType;
            Siemens.Pvss.Types.eGmsDataType gmsDataTypeOld;
            object[] context2;
            object[] value3;
            object[] context3;
            Siemens.Pvss.Types.DpIdentifier dpIdentifier = null;
            xmlPeek = null;
            xmlPeek2 = null;
            // The language-text index of the running operation is passed to both resolutions.
            indexLangText = invSrv.ContOperation.IndexLangText;
            dpIdentifier = null;
            xmlPeek = null;
            xmlPeek2 = null;
            if (!object.ReferenceEquals(null, pbFuncOld))
            {
                // dpIdentifier is passed by ref to both resolutions, so whatever the old-side call
                // leaves in it is the new-side call's input.
                pbCompareOld = HelperFunc.ResolvePropertyBase(nameDpeAa, ref dpIdentifier, indexLangText, pbFuncOld, functionIdOld, ref xmlPeek);
            }
            else
            {
                pbCompareOld = null;
            }
            if (!object.ReferenceEquals(null, pbFuncNew))
            {
                pbCompareNew = HelperFunc.ResolvePropertyBase(nameDpeAa, ref dpIdentifier, indexLangText, pbFuncNew, functionIdNew, ref xmlPeek2);
            }
            else
            {
                pbCompareNew = null;
            }
            // When a userbit dictionary is given, nameDpeAa being a key sets the ConfigFunction
            // usage bit on the old view and its absence clears it; a null dictionary leaves the
            // bit as resolved.
            if (!object.ReferenceEquals(null, pbCompareOld) && !object.ReferenceEquals(null, dictUserbit14))
            {
                if (TRUE_ == dictUserbit14.ContainsKey(nameDpeAa))
                {
                    pbCompareOld.m_Usage |= PropertyBase.eUsage.ConfigFunction;
                }
                else
                {
                    pbCompareOld.m_Usage &= ~PropertyBase.eUsage.ConfigFunction;
                }
            }
            // A new id of a type Function adds bit 512 to context by OR.
            if (!object.ReferenceEquals(null, functionIdNew) && TRUE_ == functionIdNew.IsType)
            {
                context |= (Siemens.Pvss.Types.eContext)512;
            }
            PropertyBase pbCompareOldDelta = null;
            PropertyBase propertyBase;
            PropertyBase propertyBase2;
            // Only a new side: the target is a clone of the function property, and when XML was
            // found for the new side, a clone of its resolved view, validated with
            // validateForFunction(4u), is merged in.
            if (object.ReferenceEquals(null, pbFuncOld) && !object.ReferenceEquals(null, pbFuncNew))
            {
                propertyBase = pbFuncNew.Clone();
                if (!object.ReferenceEquals(null, xmlPeek2))
                {
                    propertyBase2 = pbCompareNew.Clone();
                    propertyBase2.validateForFunction(4u);
                    propertyBase.mergeIn(propertyBase2);
                }
                // An absent property on the resolved new view sets ConfigFunction on the target.
                if (TRUE_ == pbCompareNew.hasPropertyAbsent())
                {
                    propertyBase.m_Usage |= PropertyBase.eUsage.ConfigFunction;
                }
                // For semantic properties an old view is made from a clone of the resolved new
                // view, with ConfigFunction cleared when the target has an absent property and set
                // otherwise; non-semantic new properties keep a null old view.
                if (TRUE_ == pbFuncNew.IsSemanticProperty)
                {
                    pbCompareOldDelta = pbCompareNew.Clone();
                    if (TRUE_ == propertyBase.hasPropertyAbsent())
                    {
                        pbCompareOldDelta.Usage &= ~PropertyBase.eUsage.ConfigFunction;
                    }
                    else
                    {
                        pbCompareOldDelta.Usage |= PropertyBase.eUsage.ConfigFunction;
                    }
                }
            }
            else if (!object.ReferenceEquals(null, pbFuncOld) && object.ReferenceEquals(null, pbFuncNew))
            {
                // Only an old side: the old view is the function property itself, and the target
                // starts from a clone of pbFallback, which must be non-null here, merged with a
                // validated clone of the resolved old view.
                pbCompareOldDelta = pbFuncOld;
                propertyBase = pbFallback.Clone();
                propertyBase2 = pbCompareOld.Clone();
                propertyBase2.validateForFunction(4u);
                propertyBase.mergeIn(propertyBase2);
            }
            else if (!object.ReferenceEquals(null, pbFuncOld) && !object.ReferenceEquals(null, pbFuncNew))
            {
                // Both sides: the resolved views are used directly, and a null resolved new view
                // leads to the warnings below.
                pbCompareOldDelta = pbCompareOld;
                propertyBase = pbCompareNew;
            }
            else
            {
                return;
            }
            if (object.ReferenceEquals(null, propertyBase))
            {
                // With both sides and a new id present, a Map-typed old property gets no warning,
                // a changed data type gives FUNCTION_PROP_IGNORE with both type names, and an
                // unchanged one gives FUNCTION_PROP_IGNORE naming the type peeked from the old XML
                // with ' in XML-persistence '. Any other case gives FUNCTION_PROP_NEVER with the
                // DPE name only.
                if (!object.ReferenceEquals(null, pbFuncOld) && !object.ReferenceEquals(null, pbFuncNew) && !object.ReferenceEquals(null, functionIdNew))
                {
                    gmsDataTypeOld = pbFuncOld.m_GmsDataType;
                    if (Siemens.Pvss.Types.eGmsDataType.Map != gmsDataTypeOld)
                    {
                        if (gmsDataTypeOld != pbFuncNew.m_GmsDataType)
                        {
                            context2 = new object[5];
                            context2[0] = string.Empty;
                            context2[1] = nameDpeAa;
                            context2[2] = functionIdNew;
                            context2[3] = pbFuncOld.m_GmsDataType.ToString();
                            context2[4] = pbFuncNew.m_GmsDataType.ToString();
                            invSrv.addWarning(ReturnCode.FUNCTION_PROP_IGNORE, context2);
                        }
                        else
                        {
                            value3 = new object[5];
                            value3[0] = " in XML-persistence ";
                            value3[1] = nameDpeAa;
                            value3[2] = functionIdNew;
                            value3[3] = PropertyBase.peekXmlForGmsdataType(xmlPeek);
                            value3[4] = pbFuncNew.m_GmsDataType.ToString();
                            invSrv.addWarning(ReturnCode.FUNCTION_PROP_IGNORE, value3);
                        }
                    }
                }
                else
                {
                    context3 = new object[]
                    {
                        nameDpeAa
                    };
                    invSrv.addWarning(ReturnCode.FUNCTION_PROP_NEVER, context3);
                }
            }
            else
            {
                string xmlStored = null;
                // Stored XML prefers the new side's peek over the old one, and a leading '?' is
                // dropped, so '?abc' becomes 'abc'.
                if (!string.IsNullOrEmpty(xmlPeek2))
                {
                    if (0 < xmlPeek2.Length && '?' == xmlPeek2[0])
                    {
                        xmlStored = xmlPeek2.Substring(1);
                    }
                    else
                    {
                        xmlStored = xmlPeek2;
                    }
                }
                else if (!string.IsNullOrEmpty(xmlPeek))
                {
                    if (0 < xmlPeek.Length && '?' == xmlPeek[0])
                    {
                        xmlStored = xmlPeek.Substring(1);
                    }
                    else
                    {
                        xmlStored = xmlPeek;
                    }
                }
                // XML is kept only when both sides exist. Its allowed-for-any flag is rewritten to
                // match the target, and if the target is not allowed for any type and the XML's
                // data type differs, the XML is blanked and bit 256 is added to context by OR.
                if (!object.ReferenceEquals(null, pbFuncOld) && !object.ReferenceEquals(null, pbFuncNew) && !string.IsNullOrEmpty(xmlStored))
                {
                    bool allowedForAnyStored = PropertyBase.peekXmlForAllowedForGmsAny(xmlStored);
                    if (propertyBase.AllowedForAny != allowedForAnyStored)
                    {
                        xmlStored = PropertyBase.pokeXmlAllowedForAny(xmlStored, propertyBase.AllowedForAny);
                    }
                    if (!propertyBase.AllowedForAny)
                    {
                        peekXmlForGmsdataType = PropertyBase.peekXmlForGmsdataType(xmlStored);
                        if (propertyBase.GmsDataType != peekXmlForGmsdataType)
                        {
                            xmlStored = string.Empty;
                            context |= (Siemens.Pvss.Types.eContext)256;
                        }
                    }
                }
                else
                {
                    xmlStored = null;
                }
                // The branch follows xmlPeek2 and xmlPeek, not xmlStored, so XML blanked above still
                // selects the longer constructor. The reference property passed is the side whose
                // XML was read.
                if (!string.IsNullOrEmpty(xmlPeek2))
                {
                    dropperUpdateProperty.Add(new UpdateProperty(nameDpeAa, pbCompareOldDelta, propertyBase, context, xmlStored, pbCompareNew));
                }
                else if (!string.IsNullOrEmpty(xmlPeek))
                {
                    dropperUpdateProperty.Add(new UpdateProperty(nameDpeAa, pbCompareOldDelta, propertyBase, context, xmlStored, pbCompareOld));
                }
                else
                {
                    // With no XML on either side the shorter constructor queues only the name, old
                    // view, target and context.
                    dropperUpdateProperty.Add(new UpdateProperty(nameDpeAa, pbCompareOldDelta, propertyBase, context));
                }
            }
        }

        /// <summary>
        /// Fills pbNewChanged with the properties of functionNew that count as changed and returns
        /// whether the Function changed beyond property values. Bit 8 of context selects the mode
        /// the code calls incremental; without it each new property is listed and the result is
        /// true. In incremental mode a property is listed if CompareTo finds it different, it has
        /// no old counterpart, or the counterpart carries m_FromPvssType; the latter two and an
        /// m_GroupId change also make the result true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool RetainChangedProperties(Function functionOld, Function functionNew, Dictionary<string, PropertyBase> pbNewChanged, Siemens.Pvss.Types.eContext context)
        {
            const bool TRUE_ = true;
            PropertyBase propertyBase = null;
            PropertyBase propertyBase2;
            PropertyBase propertyBase3;
            bool incremental = ((int)context & 8) != 0;
            bool result = !incremental;
            Dictionary<string, PropertyBase>.ValueCollection.Enumerator e = functionNew.Values.GetEnumerator();
            if (e.MoveNext())
            {
                do
                {
                    propertyBase2 = e.Current;
                    if (TRUE_ == incremental && !object.ReferenceEquals(null, functionOld))
                    {
                        propertyBase = null;
                        functionOld.TryGetValue(propertyBase2.Name, out propertyBase);
                        // Example: incremental, old {A in group 1}, new {A changed, still group 1,
                        // and B}: A is listed because CompareTo is nonzero, B because it has no
                        // counterpart, and B alone makes the result true.
                        if (!object.ReferenceEquals(null, propertyBase) && TRUE_ != propertyBase.m_FromPvssType)
                        {
                            if (0 != propertyBase2.CompareTo(propertyBase))
                            {
                                pbNewChanged.Add(propertyBase2.Name, propertyBase2);
                            }
                            result |= propertyBase.m_GroupId != propertyBase2.m_GroupId;
                        }
                        else
                        {
                            pbNewChanged.Add(propertyBase2.Name, propertyBase2);
                            result = true;
                        }
                    }
                    else
                    {
                        // pbNewChanged.Add throws ArgumentException on a name already present, so
                        // the caller's dictionary must not already hold names of functionNew.
                        pbNewChanged.Add(propertyBase2.Name, propertyBase2);
                    }
                }
                while (e.MoveNext());
            }
            if (!object.ReferenceEquals(null, functionOld))
            {
                Dictionary<string, PropertyBase>.ValueCollection.Enumerator e2 = functionOld.Values.GetEnumerator();
                while (e2.MoveNext())
                {
                    propertyBase3 = e2.Current;
                    // One removed property is enough; the scan stops at the first old name missing
                    // from functionNew.
                    if (!functionNew.ContainsKey(propertyBase3.Name))
                    {
                        result = true;
                        break;
                    }
                }
                // Changes to validity, type, subtype, discipline, subdiscipline or managed type
                // also force true; a null functionOld forces true in the else branch.
                result |= functionNew.ValidUInt32 != functionOld.ValidUInt32 || functionNew.m_Type != functionOld.m_Type || functionNew.m_SubType != functionOld.m_SubType || functionNew.m_Discipline != functionOld.m_Discipline || functionNew.m_SubDiscipline != functionOld.m_SubDiscipline || functionNew.m_ManagedType != functionOld.m_ManagedType;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// For rules that need a back reference, maps the rule to a target DPE with MapForRule
        /// under write control, then posts an UpdateBackptr event carrying the operation, source
        /// DP, target DP, mapped property name and rule name to hndlString01 under the target DP
        /// name. nameDpeAa and pbTypeFallback return the mapping's results; for other rules both
        /// are left as passed.
        /// </summary>
        private static void UpdateBackReference(IInvCascadeServer invSrv, Function funcType, Function funcSem, string nameDpAa, ref string nameDpeAa, Rule rule, PropertyBase pbSem, Siemens.Pvss.Types.AttributesBase1.UpdateBackptr.eOperation operation, HndlString01 hndlString01, ref PropertyBase pbTypeFallback)
        {
            const bool TRUE_ = true;
            if (TRUE_ == rule.NeedsBackreference)
            {
                string nameProperty = null;
                Siemens.Pvss.Types.ClientMessageImpl cliMsg = new Siemens.Pvss.Types.ClientMessageImpl();
                nameProperty = null;
                nameDpeAa = HelperFunc.MapForRule(invSrv, eControl.FuncWrite, cliMsg, null, nameDpAa, funcType, funcSem, rule, ref pbTypeFallback, null, ref nameProperty);
                if (!object.ReferenceEquals(null, nameDpeAa))
                {
                    // The target DP is the text before the first '.', so 'D2.A.B' yields 'D2'; a
                    // name without '.' makes Substring throw ArgumentOutOfRangeException.
                    int indxDot = nameDpeAa.IndexOf('.');
                    string nameDestination = nameDpeAa.Substring(0, indxDot);
                    Siemens.Pvss.Types.AttributesBase1.UpdateBackptr evt = new Siemens.Pvss.Types.AttributesBase1.UpdateBackptr(operation, nameDpAa, nameDestination, nameProperty, rule.Name);
                    hndlString01.updateBackreference(nameDestination, evt);
                }
            }
        }

        /// <summary>
        /// Posts the same kind of UpdateBackptr event as UpdateBackReference, but with source,
        /// target and property name supplied by the caller instead of derived by mapping.
        /// </summary>
        private static void UpdateBackReference2(IInvCascadeServer invSrv, Function funcType, Function funcSem, string nameSource, string nameDestination, string nameProperty, Rule rule, PropertyBase pbSem, Siemens.Pvss.Types.AttributesBase1.UpdateBackptr.eOperation operation, HndlString01 hndlString01)
        {
            Siemens.Pvss.Types.AttributesBase1.UpdateBackptr evt = new Siemens.Pvss.Types.AttributesBase1.UpdateBackptr(operation, nameSource, nameDestination, nameProperty, rule.Name);
            hndlString01.updateBackreference(nameDestination, evt);
        }

        /// <summary>
        /// Appends to listDpVariant the DpVariant writes that configure the alert handler of
        /// nameDpeAa and returns ah.Type as int. The order is fixed: _multi_instance,
        /// _discrete_states unless continuous-boolean, the kind-specific entries, _help when a
        /// value exists, _orig_hdl and finally _active. Exactly one of the three detail writers
        /// runs: continuous-boolean first, else discrete, else continuous.
        /// </summary>
        internal static int SetAlertConfig(Siemens.Gms.Mgr.Func.AlertHdl ah, string nameDpeAa, List<Siemens.Pvss.Types.DpVariant> listDpVariant, [MarshalAs(UnmanagedType.U1)] bool doTimestamp, string status64Match)
        {
            const bool TRUE_ = true;
            listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
            {
                nameDpeAa,
                ":_alert_hdl.._multi_instance"
            }), ah.Multi_Instance));
            if (TRUE_ != ah.IsContinousBooleanAlarming)
            {
                listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
                {
                    nameDpeAa,
                    ":_alert_hdl.._discrete_states"
                }), ah.DiscreteStates));
            }
            if (TRUE_ == ah.IsContinousBooleanAlarming)
            {
                HelperFunc.SetAlertConfigContBoolean(ah, nameDpeAa, listDpVariant);
            }
            else if (TRUE_ == ah.DiscreteStates)
            {
                HelperFunc.SetAlertConfigDiscrete(ah, nameDpeAa, listDpVariant, status64Match);
            }
            else
            {
                HelperFunc.SetAlertConfigContinuous(ah, nameDpeAa, listDpVariant);
            }
            Siemens.Pvss.Types.LangText value;
            if (TRUE_ == doTimestamp)
            {
                // ToFileTime gives the current time as 100-nanosecond intervals since 1601 in UTC;
                // it is written as a decimal number.
                ulong fileTime = (ulong)DateTime.Now.ToFileTime();
                if (!object.ReferenceEquals(null, ah.Help))
                {
                    char[] separator = new char[]
                    {
                        '/'
                    };
                    // Stamping keeps the help text up to its first '/' and appends the time, so
                    // 'Note/123' becomes 'Note/' plus the new number, and a help text without '/'
                    // keeps its whole content. With no help the value is just '/' plus the number.
                    string dailyLog = ah.Help.ContentCurrent.Split(separator)[0];
                    value = new Siemens.Pvss.Types.LangText(string.Format(CultureInfo.InvariantCulture, "{0}/{1}", new object[]
                    {
                        dailyLog,
                        fileTime
                    }));
                }
                else
                {
                    value = new Siemens.Pvss.Types.LangText(string.Format(CultureInfo.InvariantCulture, "/{0}", new object[]
                    {
                        fileTime
                    }));
                }
            }
            else
            {
                // Without stamping the help value is written as-is, and a null help writes no
                // _help entry.
                value = ah.Help;
            }
            if (!object.ReferenceEquals(null, value))
            {
                listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
                {
                    nameDpeAa,
                    ":_alert_hdl.._help"
                }), value));
            }
            listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
            {
                nameDpeAa,
                ":_alert_hdl.._orig_hdl"
            }), ah.Orig_Hdl));
            listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
            {
                nameDpeAa,
                ":_alert_hdl.._active"
            }), ah.Active));
            // The return value is ah.Type cast to int, whichever entries were written.
            return (int)ah.Type;
        }

        /// <summary>
        /// Writes the single-class settings of a continuous-boolean handler. The alert class is
        /// resolved from the text before the first ':' in nameDpeAa and ah.Class: 'S:D.E' with
        /// class 'C' resolves 'S:C.:_alert_class'. A nameDpeAa without ':' makes Substring throw
        /// ArgumentOutOfRangeException. _text0 and _text1 are written only when set.
        /// </summary>
        private static void SetAlertConfigContBoolean(Siemens.Gms.Mgr.Func.AlertHdl ah, string nameDpeAa, List<Siemens.Pvss.Types.DpVariant> listDpVariant)
        {
            object[] context;
            string name = nameDpeAa.Substring(0, nameDpeAa.IndexOf(':'));
            string name2 = string.Format(CultureInfo.InvariantCulture, "{0}:{1}.:_alert_class", new object[]
            {
                name,
                ah.Class
            });
            context = new object[0];
            listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
            {
                nameDpeAa,
                ":_alert_hdl.._class"
            }), Engine.resolveName(name2, context)));
            listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
            {
                nameDpeAa,
                ":_alert_hdl.._ok_range"
            }), ah.Ok_Range));
            listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
            {
                nameDpeAa,
                ":_alert_hdl.._hyst_type"
            }), ah.Hyst_Type));
            if (!object.ReferenceEquals(null, ah.Text0))
            {
                listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
                {
                    nameDpeAa,
                    ":_alert_hdl.._text0"
                }), ah.Text0));
            }
            if (!object.ReferenceEquals(null, ah.Text1))
            {
                listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[]
                {
                    nameDpeAa,
                    ":_alert_hdl.._text1"
                }), ah.Text1));
            }
        }

        /// <summary>
        /// Writes one block per discrete detail of ah. Config indices run from 1 while ah is
        /// indexed from 0, so ah[0] goes to '_alert_hdl.1.'. Every entry must be an
        /// AlertHdlDetailDisc, or the cast throws InvalidCastException. An empty Class writes an
        /// empty DpIdentifier instead of resolving a class name, status64Match is written for every
        /// detail when non-null, and texts only when set.
        /// </summary>
        private static void SetAlertConfigDiscrete(Siemens.Gms.Mgr.Func.AlertHdl ah, string nameDpeAa, List<Siemens.Pvss.Types.DpVariant> listDpVariant, string status64Match)
        {
            object[] context;
            string name = nameDpeAa.Substring(0, nameDpeAa.IndexOf(':'));
            // The count check guards the do-while, which would otherwise read ah[0] on an empty
            // handler.
            if (0 < ah.Count)
            {
                int dot = 1;
                do
                {
                    Siemens.Gms.Mgr.Func.AlertHdlDetailDisc alertHdlDetailDisc = (Siemens.Gms.Mgr.Func.AlertHdlDetailDisc)ah[dot - 1];
                    // Example: nameDpeAa 'S:D.E' and class 'C' give 'S:C.:_alert_class'; the name
                    // is built even when Class is empty, but only resolved when it is not.
                    string name2 = string.Format(CultureInfo.InvariantCulture, "{0}:{1}.:_alert_class", new object[]
                    {
                        name,
                        alertHdlDetailDisc.Class
                    });
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._type", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailDisc.Type));
                    if (0 == alertHdlDetailDisc.Class.Length)
                    {
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._class", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), Siemens.Pvss.Types.DpIdentifier.Empty));
                    }
                    else
                    {
                        context = new object[0];
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._class", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), Engine.resolveName(name2, context)));
                    }
                    // MatchSetAttr supplies the last path segment, so detail 2 with attribute 'x'
                    // writes to nameDpeAa plus ':_alert_hdl.2.x'.
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}.{2}", new object[]
                    {
                        nameDpeAa,
                        dot,
                        alertHdlDetailDisc.MatchSetAttr
                    }), alertHdlDetailDisc.MatchSetValue));
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._neg", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailDisc.Neg));
                    if (!object.ReferenceEquals(null, status64Match))
                    {
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._status64_match", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), status64Match));
                    }
                    if (!object.ReferenceEquals(null, alertHdlDetailDisc.Text))
                    {
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._text", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), alertHdlDetailDisc.Text));
                    }
                    if (!object.ReferenceEquals(null, alertHdlDetailDisc.WentText))
                    {
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._went_text", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), alertHdlDetailDisc.WentText));
                    }
                    dot++;
                }
                while (dot - 1 < ah.Count);
            }
        }

        /// <summary>
        /// Writes one block per continuous detail: type, class, both limits with their inclusion
        /// flags, hysteresis type and limits, and texts when set. The index rule, the empty-Class
        /// rule and the cast requirement, AlertHdlDetailCont here, are the same as in
        /// SetAlertConfigDiscrete.
        /// </summary>
        private static void SetAlertConfigContinuous(Siemens.Gms.Mgr.Func.AlertHdl ah, string nameDpeAa, List<Siemens.Pvss.Types.DpVariant> listDpVariant)
        {
            object[] context;
            string name = nameDpeAa.Substring(0, nameDpeAa.IndexOf(':'));
            if (0 < ah.Count)
            {
                int dot = 1;
                do
                {
                    Siemens.Gms.Mgr.Func.AlertHdlDetailCont alertHdlDetailCont = (Siemens.Gms.Mgr.Func.AlertHdlDetailCont)ah[dot - 1];
                    string name2 = string.Format(CultureInfo.InvariantCulture, "{0}:{1}.:_alert_class", new object[]
                    {
                        name,
                        alertHdlDetailCont.Class
                    });
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._type", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.Type));
                    if (0 == alertHdlDetailCont.Class.Length)
                    {
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._class", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), Siemens.Pvss.Types.DpIdentifier.Empty));
                    }
                    else
                    {
                        context = new object[0];
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._class", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), Engine.resolveName(name2, context)));
                    }
                    // Inclusion flags are written before the limits, lower before upper, and each
                    // limit is written even when its flag is false.
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._l_incl", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.L_Incl));
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._u_incl", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.U_Incl));
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._l_limit", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.L_Limit));
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._u_limit", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.U_Limit));
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._hyst_type", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.Hyst_Type));
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._l_hyst_limit", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.L_Hyst_Limit));
                    listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._u_hyst_limit", new object[]
                    {
                        nameDpeAa,
                        dot
                    }), alertHdlDetailCont.U_Hyst_Limit));
                    if (!object.ReferenceEquals(null, alertHdlDetailCont.Text))
                    {
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._text", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), alertHdlDetailCont.Text));
                    }
                    if (!object.ReferenceEquals(null, alertHdlDetailCont.WentText))
                    {
                        listDpVariant.Add(new Siemens.Pvss.Types.DpVariant(string.Format(CultureInfo.InvariantCulture, "{0}:_alert_hdl.{1}._went_text", new object[]
                        {
                            nameDpeAa,
                            dot
                        }), alertHdlDetailCont.WentText));
                    }
                    dot++;
                }
                while (dot - 1 < ah.Count);
            }
        }

        /// <summary>
        /// Clears function data from each DP that ResolveMmiNamesFromDp lists for the type named by
        /// invSrv.m_FunctionId. Each DP is cleared at DP level before its elements.
        /// </summary>
        public static void FunctionTypeDelete(InvSrvFuncDelete invSrv)
        {
            Siemens.Pvss.Types.DpIdentifier dpIdentifier;
            List<Siemens.Pvss.Types.DpIdentifier> list = new List<Siemens.Pvss.Types.DpIdentifier>();
            string name = invSrv.m_FunctionId.Name;
            // The managed Function is resolved once, before any DP is cleared, and the same object
            // is handed to every FunctionClearDpe call.
            Function functionMngd = HelperFunc.FunctionTypeMngd(invSrv.m_FunctionId);
            HelperFunc.ResolveMmiNamesFromDp(invSrv.m_FunctionId.System, name, list, null, null, null, false);
            List<Siemens.Pvss.Types.DpIdentifier>.Enumerator e = list.GetEnumerator();
            if (e.MoveNext())
            {
                do
                {
                    dpIdentifier = e.Current;
                    HelperFunc.FunctionClearDp(invSrv, dpIdentifier);
                    HelperFunc.FunctionClearDpe(invSrv, functionMngd, dpIdentifier);
                }
                while (e.MoveNext());
            }
        }

        /// <summary>
        /// Maps a rule whose target is a plain property: the rule's m_Property becomes nameProperty
        /// and the DPE name is assembled against funcType and nameDpAa. A null m_Property returns
        /// null with nameProperty set to null and no message.
        /// </summary>
        private static string MapForRuleSimple(IInvCascadeServer invSrv, eControl control, Siemens.Pvss.Types.IClientMessageEx cm, string source, string nameDpAa, Function funcType, Function funcSem, Rule rule, ref PropertyBase pbTypeFallback, PropertyBase pbVerify, ref string nameProperty)
        {
            FunctionId fiSem = funcSem.m_FunctionId;
            string property = rule.m_Property;
            nameProperty = property;
            if (object.ReferenceEquals(null, property))
            {
                return null;
            }
            return HelperFunc.MapForRuleAssemble(invSrv, control, cm, source, nameProperty, fiSem, funcType, nameDpAa, ref pbTypeFallback, pbVerify);
        }

        /// <summary>
        /// Builds 'destNameDpIdAndAbove.nameProperty' after checking that funcType has the
        /// property, so 'D1' and 'Temp' give 'D1.Temp'. pbTypeFallback receives funcType's
        /// property, or null on a miss. A given pbVerify with a different GmsDataType rejects the
        /// mapping with PERIPHERY_WRITE_MAP_FIT unless funcType's property is Map-typed; a missing
        /// property gives PERIPHERY_WRITE_MAP_NPROP. Messages go to cm and, when non-null, invSrv;
        /// failures return null. An empty name returns null silently with pbTypeFallback unchanged.
        /// </summary>
        private static string MapForRuleAssemble(IInvCascadeServer invSrv, eControl control, Siemens.Pvss.Types.IClientMessageEx cm, string source, string nameProperty, FunctionId fiSem, Function funcType, string destNameDpIdAndAbove, ref PropertyBase pbTypeFallback, PropertyBase pbVerify)
        {
            const bool TRUE_ = true;
            if (string.IsNullOrEmpty(nameProperty))
            {
                return null;
            }
            if (TRUE_ == funcType.TryGetValue(nameProperty, out pbTypeFallback))
            {
                if (!object.ReferenceEquals(null, pbVerify) && pbTypeFallback.GmsDataType != pbVerify.GmsDataType && Siemens.Pvss.Types.eGmsDataType.Map != pbTypeFallback.GmsDataType)
                {
                    object[] context = new object[]
                    {
                        destNameDpIdAndAbove,
                        nameProperty,
                        pbTypeFallback.GmsDataType,
                        pbVerify.GmsDataType,
                        fiSem.Name,
                        pbVerify.Name,
                        source
                    };
                    cm.SetClientMessageEx(ReturnCode.PERIPHERY_WRITE_MAP_FIT, context);
                    if (!object.ReferenceEquals(null, invSrv))
                    {
                        invSrv.addWarning(ReturnCode.PERIPHERY_WRITE_MAP_FIT, context);
                    }
                    return null;
                }
                return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", new object[]
                {
                    destNameDpIdAndAbove,
                    nameProperty
                });
            }
            else
            {
                object[] context2 = new object[]
                {
                    funcType.FunctionId,
                    nameProperty,
                    destNameDpIdAndAbove,
                    source
                };
                cm.SetClientMessageEx(ReturnCode.PERIPHERY_WRITE_MAP_NPROP, context2);
                if (!object.ReferenceEquals(null, invSrv))
                {
                    invSrv.addWarning(ReturnCode.PERIPHERY_WRITE_MAP_NPROP, context2);
                }
                return null;
            }
        }

        /// <summary>
        /// Overload for a target given as a DP identifier: the type Function is fetched from the
        /// cache by dpId's type name and the work goes to the Function overload with dpId.Name as
        /// destination. An uncached type yields PERIPHERY_WRITE_TYPE_OF_INSTANCE on cm, optionally
        /// on invSrv, and null.
        /// </summary>
        private static string MapForRuleAssemble(IInvCascadeServer invSrv, eControl control, Siemens.Pvss.Types.IClientMessageEx cm, string source, string nameProperty, FunctionId fiSem, Siemens.Pvss.Types.DpIdentifier dpId, ref PropertyBase pbTypeFallback, PropertyBase pbVerify)
        {
            if (string.IsNullOrEmpty(nameProperty))
            {
                return null;
            }
            FunctionId fiType = new FunctionId(dpId, dpId.NameDpType, FunctionId.eFunction.Type);
            Function function = Cache.InternalGetFunction(fiType, false);
            if (!object.ReferenceEquals(null, function))
            {
                return HelperFunc.MapForRuleAssemble(invSrv, control, cm, source, nameProperty, fiSem, function, dpId.Name, ref pbTypeFallback, pbVerify);
            }
            object[] context = new object[]
            {
                fiType,
                dpId.Name,
                nameProperty,
                source
            };
            cm.SetClientMessageEx(ReturnCode.PERIPHERY_WRITE_TYPE_OF_INSTANCE, context);
            if (!object.ReferenceEquals(null, invSrv))
            {
                invSrv.addWarning(ReturnCode.PERIPHERY_WRITE_TYPE_OF_INSTANCE, context);
            }
            return null;
        }

        /// <summary>
        /// Continues a mapping on another DP: fetches that DP's type Function in funcSem's system,
        /// picks the type's mapper for funcSem's name or else funcSem's fallback, and looks up the
        /// rule for nameProperty. A found rule goes to MapForRule with this DP and type,
        /// nameProperty by ref, so the final name comes back through it. Failures return null: no
        /// type gives PERIPHERY_WRITE_TYPE_FOR_SEM_OM, no mapper PERIPHERY_WRITE_MAPPER_OF_TYPE, no
        /// rule PERIPHERY_WRITE_RULE_INCON or PERIPHERY_WRITE_RULE_CONTACT_TYPE.
        /// </summary>
        private static string MapForRuleRecursive(IInvCascadeServer invSrv, eControl control, Siemens.Pvss.Types.IClientMessageEx cm, string source, Siemens.Pvss.Types.DpIdentifier dpId, Function funcSem, ref string nameProperty, ref PropertyBase pbTypeFallback, PropertyBase pbVerify)
        {
            const bool TRUE_ = true;
            int oTag = funcSem.SystemNumber;
            string name = funcSem.Name;
            FunctionId fi = new FunctionId(funcSem.System, dpId.NameDpType, FunctionId.eFunction.Type);
            Function function = Cache.InternalGetFunction(fi, false);
            if (!object.ReferenceEquals(null, function))
            {
                bool fallbackMapper = false;
                Mapper mapper = function.mapperGet(name);
                if (object.ReferenceEquals(null, mapper))
                {
                    fallbackMapper = true;
                    mapper = funcSem.m_MapperFallback;
                }
                if (!object.ReferenceEquals(null, mapper))
                {
                    Rule rule = null;
                    if (TRUE_ == mapper.TryGetValue(nameProperty, out rule))
                    {
                        return HelperFunc.MapForRule(invSrv, control, cm, source, dpId.Name, function, funcSem, rule, ref pbTypeFallback, pbVerify, ref nameProperty);
                    }
                    // fallbackMapper records which mapper was searched; the fallback case gives
                    // PERIPHERY_WRITE_RULE_INCON, the type-mapper case
                    // PERIPHERY_WRITE_RULE_CONTACT_TYPE, whose context also names the type.
                    if (TRUE_ == fallbackMapper)
                    {
                        object[] context = new object[]
                        {
                            nameProperty,
                            name,
                            dpId.Name,
                            source
                        };
                        cm.SetClientMessageEx(ReturnCode.PERIPHERY_WRITE_RULE_INCON, context);
                    }
                    else
                    {
                        object[] context2 = new object[]
                        {
                            nameProperty,
                            name,
                            fi.Name,
                            dpId.Name,
                            source
                        };
                        cm.SetClientMessageEx(ReturnCode.PERIPHERY_WRITE_RULE_CONTACT_TYPE, context2);
                    }
                    // Warnings go to invSrv with the same code and context as the message on cm,
                    // but only when invSrv is non-null.
                    if (!object.ReferenceEquals(null, invSrv))
                    {
                        if (TRUE_ == fallbackMapper)
                        {
                            object[] context3 = new object[]
                            {
                                nameProperty,
                                name,
                                dpId.Name,
                                source
                            };
                            invSrv.addWarning(ReturnCode.PERIPHERY_WRITE_RULE_INCON, context3);
                        }
                        else
                        {
                            object[] context4 = new object[]
                            {
                                nameProperty,
                                name,
                                fi.Name,
                                dpId.Name,
                                source
                            };
                            invSrv.addWarning(ReturnCode.PERIPHERY_WRITE_RULE_CONTACT_TYPE, context4);
                        }
                    }
                }
                else
                {
                    object[] context5 = new object[]
                    {
                        name,
                        fi.Name,
                        dpId.Name,
                        source
                    };
                    cm.SetClientMessageEx(ReturnCode.PERIPHERY_WRITE_MAPPER_OF_TYPE, context5);
                    if (!object.ReferenceEquals(null, invSrv))
                    {
                        object[] context6 = new object[]
                        {
                            name,
                            fi.Name,
                            dpId.Name,
                            source
                        };
                        invSrv.addWarning(ReturnCode.PERIPHERY_WRITE_MAPPER_OF_TYPE, context6);
                    }
                }
            }
            else
            {
                object[] context7 = new object[]
                {
                    fi.Name,
                    dpId.Name,
                    source
                };
                cm.SetClientMessageEx(ReturnCode.PERIPHERY_WRITE_TYPE_FOR_SEM_OM, context7);
                if (!object.ReferenceEquals(null, invSrv))
                {
                    object[] context8 = new object[]
                    {
                        fi.Name,
                        dpId.Name,
                        source
                    };
                    invSrv.addWarning(ReturnCode.PERIPHERY_WRITE_TYPE_FOR_SEM_OM, context8);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds Attributes from the alias of genConfig's DP plus the given managed type and
        /// default property; GetSemanticOverride builds them the same way inline.
        /// </summary>
        public static Siemens.Pvss.Types.Attributes ConstructAttributes(uint managedType, string defaultProperty, Siemens.Pvss.Types.GenConfig genConfig)
        {
            string dpAlias = Engine.getDpAlias(genConfig.DpIdentifier);
            return new Siemens.Pvss.Types.Attributes(dpAlias, managedType, defaultProperty, genConfig);
        }

        /// <summary>
        /// Splits a unit string on a leading '?': preSeparator is always set to null and
        /// postSeparator receives the rest, so '?kg' gives 'kg', 'kg' stays 'kg' and an empty
        /// string stays empty. A null unit throws NullReferenceException.
        /// </summary>
        public static void SplitUnion(string unit, ref string preSeparator, ref string postSeparator)
        {
            preSeparator = null;
            if (0 < unit.Length && '?' == unit[0])
            {
                postSeparator = unit.Substring(1);
                return;
            }
            postSeparator = unit;
        }

        /// <summary>
        /// Builds the DpProperty for reading one property of an instance from a pe prepared by
        /// ResolveSemanticSyntax. A pe that already carries a message is wrapped without resolving
        /// anything. For semantic names the rule for the cut name is mapped to a DPE and resolved
        /// against the semantic Function; plain names resolve 'DP.property' against funcType and,
        /// when pe records a back reference, merge the back-referenced semantic property into the
        /// result. Errors end up as client messages on the returned DpProperty.
        /// </summary>
        public static Siemens.Gms.Mgr.Dp.DpProperty ResolveDpProperty(IInvCascadeServer invSrv, eControl control, string nameDpAa, Function funcType, PropertyExtend pe)
        {
            const bool TRUE_ = true;
            Siemens.Gms.Mgr.Dp.DpProperty dpProperty;
            string nameDpeAa;
            object[] context;
            PropertyBase propertyBase = null;
            Rule rule;
            string nameProperty;
            PropertyBase pbTypeFallback;
            object[] context2;
            PropertyBase propertyBase2;
            object[] context3;
            nameProperty = null;
            propertyBase = null;
            dpProperty = null;
            try
            {
                if (TRUE_ != pe.HasClientMessage)
                {
                    dpProperty = new Siemens.Gms.Mgr.Dp.DpProperty(new Siemens.Pvss.Types.DpIdentifier(nameDpAa));
                    rule = null;
                    if (!object.ReferenceEquals(null, pe.m_Function))
                    {
                        // This relies on pe.m_Mapper being set whenever pe.m_Function is and pe
                        // has no message; ResolveSemanticSyntax records PERIPHERY_READ_MAP when it
                        // finds no mapper.
                        if (TRUE_ == pe.m_Mapper.TryGetValue(pe.m_PropertyNameCut, out rule))
                        {
                            pbTypeFallback = null;
                            nameProperty = null;
                            // dpProperty is also the message target of the mapping, so mapping
                            // failures already sit on it when null comes back.
                            nameDpeAa = HelperFunc.MapForRule(invSrv, control, dpProperty, null, nameDpAa, funcType, pe.m_Function, rule, ref pbTypeFallback, null, ref nameProperty);
                            if (!object.ReferenceEquals(null, nameDpeAa))
                            {
                                dpProperty = HelperFunc.ResolveDpPropertyIntern(invSrv, control, dpProperty, nameDpeAa, true, pe.m_PropertyNameCut, pe.m_Function);
                            }
                            else
                            {
                                context2 = new object[]
                                {
                                    "@" + pe.m_PropertyNameCut,
                                    pe.m_Function.m_FunctionId
                                };
                                dpProperty.SetClientMessageEx(ReturnCode.PERIPHERY_READ_MAP_RULE, context2);
                            }
                        }
                        else
                        {
                            // With no rule for the cut name the identifier is marked empty and
                            // PERIPHERY_READ names the semantic Function, the type and the
                            // property.
                            dpProperty.m_DpIdentifier._isEmpty = true;
                            context = new object[]
                            {
                                pe.m_Function.Name,
                                funcType.m_FunctionId.Name,
                                pe.m_PropertyNameCut
                            };
                            dpProperty.SetClientMessageEx(ReturnCode.PERIPHERY_READ, context);
                        }
                    }
                    else
                    {
                        // Example: 'D1' and 'Temp' give 'D1.Temp'; plain names involve no mapping.
                        nameDpeAa = nameDpAa + "." + pe.m_PropertyName;
                        dpProperty = HelperFunc.ResolveDpPropertyIntern(invSrv, control, dpProperty, nameDpeAa, false, pe.m_PropertyName, funcType);
                        // The back-reference merge only happens when resolution left no message
                        // and the back-referenced semantic Function has the cut name.
                        if (!dpProperty.HasClientMessage && !object.ReferenceEquals(null, pe.m_BrNameDpIdAndAbove))
                        {
                            propertyBase2 = null;
                            if (TRUE_ == pe.m_BrFunction.TryGetValue(pe.m_BrPropertyNameCut, out propertyBase2))
                            {
                                dpProperty.m_PropertyBase.mergeIn(propertyBase2);
                            }
                        }
                    }
                }
                else
                {
                    dpProperty = new Siemens.Gms.Mgr.Dp.DpProperty(new Siemens.Pvss.Types.DpIdentifier(nameDpAa), pe);
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a warning trace naming 'DP.property' and
                // PERIPHERY_NOT_ACCESSIBLE, with the exception text, on dpProperty.
                nameDpeAa = nameDpAa + "." + pe.m_PropertyName;
                context3 = new object[]
                {
                    nameDpeAa
                };
                TrcWrp.War(ex, invSrv, "DPE={0}", context3);
                object[] value = new object[]
                {
                    ex.Message
                };
                dpProperty.SetClientMessageEx(ReturnCode.PERIPHERY_NOT_ACCESSIBLE, value);
            }
            return dpProperty;
        }

        /// <summary>
        /// Returns the PvssDataType of a DPE from its type's reduced properties, looked up by the
        /// element id name; if the reduced type or the element is missing the result is the enum
        /// value 0.
        /// </summary>
        private static Siemens.Pvss.Types.eGmsDataType ResolvePvssDataType(Siemens.Pvss.Types.DpIdentifier dpIdDPE)
        {
            const bool TRUE_ = true;
            Siemens.Pvss.Types.eGmsDataType result = 0;
            FunctionId functionId = new FunctionId(dpIdDPE._systemNumber, dpIdDPE._nameDpType, FunctionId.eFunction.Type);
            ReducedFunction reducedFunction = Cache.GetReducedFunction(functionId);
            if (!object.ReferenceEquals(null, reducedFunction))
            {
                ReducedProperty reducedProperty = null;
                if (TRUE_ == reducedFunction.ReducedProperties.TryGetValue(dpIdDPE.NameElementId, out reducedProperty))
                {
                    result = reducedProperty.PvssDataType;
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the PropertyBase for a config-index group: the config index's own Function entry
        /// under propName is preferred and the group's PropertyBase is the fallback; the chosen one
        /// is cloned and given indxLangText. Returns null when neither exists.
        /// </summary>
        internal static PropertyBase CreateIndexedProperty(Siemens.Pvss.Types.CiInternal cii, Siemens.Pvss.Types.ConfIndexGroup cig, string propName, Siemens.Pvss.Types.eValid validDerived, int indxLangText)
        {
            PropertyBase pbDsc = null;
            if (!object.ReferenceEquals(null, cii.Function))
            {
                cii.Function.TryGetValue(propName, out pbDsc);
            }
            if (object.ReferenceEquals(null, pbDsc))
            {
                pbDsc = cig.PropertyBase;
            }
            if (!object.ReferenceEquals(null, pbDsc))
            {
                pbDsc = pbDsc.Clone();
                pbDsc.setIndexLangText(indxLangText);
            }

            return pbDsc;
        }

        /// <summary>
        /// Converts a value read from an online value config in place. Only DpVariants without a
        /// message whose DP name ends in ':_online.._value' are touched. An AggregatedSummaryStatus
        /// element whose raw data type is 1048576 is handed to MigrateStatProp.migrateRead; every
        /// other value gets a Scaling from upgrade, and the identifier is marked scaled only when
        /// that Scaling exists and reports TrueScaling.
        /// </summary>
        public static void upgradeDpVariantOnlineValue(Siemens.Pvss.Mgr.Types.ContextOperation co, Siemens.Pvss.Types.DpVariant dv)
        {
            const bool TRUE_ = true;
            Siemens.Pvss.Types.DpIdentifier dpId = dv._dpIdentifier;
            if (!dv.HasClientMessage && !object.ReferenceEquals(null, dpId) && !object.ReferenceEquals(null, dpId._name) && dpId._name.EndsWith(":_online.._value", StringComparison.Ordinal))
            {
                Siemens.Pvss.Types.Variant rawVar = dv.Variant;
                // The name test is a substring search, so any DPE name containing
                // '.StatusPropagation.AggregatedSummaryStatus' qualifies, not only one ending
                // there.
                if (1048576 == (int)rawVar.DataType && -1 != dpId._name.IndexOf(".StatusPropagation.AggregatedSummaryStatus", StringComparison.Ordinal))
                {
                    MigrateStatProp.migrateRead(co, dv);
                }
                else
                {
                    dv.Scaling = HelperFunc.upgrade(dpId.IgnoreScaling, dpId, rawVar);
                    bool value;
                    // Equivalent to dv.Scaling != null && dv.Scaling.TrueScaling.
                    value = !object.ReferenceEquals(null, dv.Scaling) ? ((TRUE_ == dv.Scaling.TrueScaling) ? TRUE_ : false) : false;
                    dpId.SetScaledDpVariant(value);
                }
            }
        }

        /// <summary>
        /// Same conversion for alert-handler values: a name qualifies when s_RegexAlertValue
        /// matches, such as 'D1.E:_alert_hdl.2._value' or, since the digits are optional,
        /// 'D1.E:_alert_hdl.._value'. There is no migration branch here.
        /// </summary>
        public static void upgradeDpVariantAlertValue(Siemens.Pvss.Types.DpVariant dv)
        {
            const bool TRUE_ = true;
            Siemens.Pvss.Types.DpIdentifier dpId = dv._dpIdentifier;
            if (!dv.HasClientMessage && !object.ReferenceEquals(null, dpId) && !object.ReferenceEquals(null, dpId._name) && TRUE_ == s_RegexAlertValue.Match(dpId._name).Success)
            {
                dv.Scaling = HelperFunc.upgrade(dpId.IgnoreScaling, dpId, dv.Variant);
                bool value = !object.ReferenceEquals(null, dv.Scaling) ? ((TRUE_ == dv.Scaling.TrueScaling) ? TRUE_ : false) : false;
                dpId.SetScaledDpVariant(value);
            }
        }

        /// <summary>
        /// Prepares a value written to an original value config. Only DpVariants without a message
        /// whose DP name ends in ':_original.._value' are touched. While
        /// MigrateStatProp.s_DoMigration is set, writes to an AggregatedSummaryStatus element are
        /// refused: the variant gets PERIPHERY_MIGRATION_OFF, the message is traced as an error and
        /// the value is replaced by an empty Variant. All other values go through downgrade.
        /// </summary>
        public static void downgradeDpVariantOriginalValue(Siemens.Pvss.Types.DpVariant dv)
        {
            const bool TRUE_ = true;
            Siemens.Pvss.Types.DpIdentifier dpId = dv._dpIdentifier;
            if (!dv.HasClientMessage && !object.ReferenceEquals(null, dpId) && !object.ReferenceEquals(null, dpId._name) && dpId._name.EndsWith(":_original.._value", StringComparison.Ordinal))
            {
                _ = dv.Variant;
                if (TRUE_ == MigrateStatProp.s_DoMigration && -1 != dpId._name.IndexOf(".StatusPropagation.AggregatedSummaryStatus", StringComparison.Ordinal))
                {
                    object[] errorExpandedContext = new object[]
                    {
                        dv
                    };
                    Siemens.Pvss.Types.ClientMessageImpl rCliMsg = new Siemens.Pvss.Types.ClientMessageImpl(ReturnCode.PERIPHERY_MIGRATION_OFF, errorExpandedContext);
                    object[] text = new object[0];
                    TrcWrp.Err(rCliMsg.ErrorExpanded, text);
                    dv.Assign(rCliMsg);
                    dv.Variant = new Siemens.Pvss.Types.Variant();
                }
                else
                {
                    HelperFunc.downgrade(dv);
                }
            }
        }

        /// <summary>
        /// Alert-handler counterpart of downgradeDpVariantOriginalValue: it qualifies by
        /// s_RegexAlertValue and always calls downgrade.
        /// </summary>
        public static void downgradeDpVariantAlertValue(Siemens.Pvss.Types.DpVariant dv)
        {
            const bool TRUE_ = true;
            Siemens.Pvss.Types.DpIdentifier dpId = dv._dpIdentifier;
            if (!dv.HasClientMessage && !object.ReferenceEquals(null, dpId) && !object.ReferenceEquals(null, dpId._name) && TRUE_ == s_RegexAlertValue.Match(dpId._name).Success)
            {
                HelperFunc.downgrade(dv);
            }
        }

        /// <summary>
        /// Derives a Scaling for a DPE from its type Function: only an element whose property has
        /// GmsDataType Real yields one, built from that property's m_Resolution. A missing type
        /// name, an uncached type or a missing element returns null.
        /// </summary>
        public static Siemens.Pvss.Types.Scaling consultCache(Siemens.Pvss.Types.DpIdentifier dpId)
        {
            const bool TRUE_ = true;
            PropertyBase propertyBase = null;
            Function function;
            Siemens.Pvss.Types.Scaling result = null;
            if (!object.ReferenceEquals(null, dpId._nameDpType))
            {
                function = Cache.InternalGetFunction(new FunctionId(dpId, dpId._nameDpType, FunctionId.eFunction.Type), false);
                if (!object.ReferenceEquals(null, function))
                {
                    propertyBase = null;
                    if (TRUE_ == function.TryGetValue(dpId.NameElementId, out propertyBase) && Siemens.Pvss.Types.eGmsDataType.Real == propertyBase.GmsDataType)
                    {
                        // The cast holds as long as each Real-typed property is a PropertyGmsReal;
                        // another class would throw InvalidCastException.
                        result = new Siemens.Pvss.Types.Scaling(((PropertyGmsReal)propertyBase).m_Resolution);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Appends one PropertyExtend per semantic property name to list, all sharing the same
        /// semantic Function and mapper. The semantic id is built from funcType's id and
        /// functionName, and the mapper is the type's for that name or the semantic fallback. A
        /// missing mapper adds a PERIPHERY_READ_MAP warning; a missing semantic Function adds
        /// nothing and no warning.
        /// </summary>
        public static void AddAllPropertyExtendSemantic(IInvCascadeServer invSrv, Function funcType, string functionName, List<PropertyExtend> list, PropertyBase.eUsage filterUsage, string nameDpAa, Siemens.Pvss.Mgr.Types.ContextOperation contOperation)
        {
            Function function = Cache.InternalGetFunction(new FunctionId(funcType.m_FunctionId, functionName, FunctionId.eFunction.Semantic), false);
            if (!object.ReferenceEquals(null, function))
            {
                Mapper mapper = funcType.mapperGet(functionName);
                if (object.ReferenceEquals(null, mapper))
                {
                    mapper = function.m_MapperFallback;
                }
                if (!object.ReferenceEquals(null, mapper))
                {
                    string name;
                    List<string>.Enumerator e = HelperFunc.GetAllSemanticProperties(invSrv, function, mapper, funcType, filterUsage, nameDpAa, contOperation).GetEnumerator();
                    if (e.MoveNext())
                    {
                        do
                        {
                            name = e.Current;
                            list.Add(new PropertyExtend(name, mapper, function));
                        }
                        while (e.MoveNext());
                    }
                }
                else
                {
                    object[] context = new object[]
                    {
                        functionName,
                        funcType.Name,
                        nameDpAa
                    };
                    invSrv.addWarning(ReturnCode.PERIPHERY_READ_MAP, context);
                }
            }
        }

        /// <summary>
        /// Reconciles a function write with its replica levels. invSrv.m_XmlMaster holds XML
        /// snapshots indexed by level; m_FuncOld and m_FuncNew carry their replica and domicile
        /// levels. Moving up stores the old function as a snapshot, and moving down restores the
        /// function from the snapshot at the new level. Afterwards, when snapshots exist, a
        /// DeltaFunction chain is built level by level, reapplied to one base function, and changed
        /// snapshots are re-serialised with m_XmlMasterDirty set. Inconsistent snapshot states
        /// throw PvssMgrException; the version is incremented unless the level went down.
        /// </summary>
        public static void ConsiderMasterReplica(InvSrvFuncWrite invSrv)
        {
            const bool TRUE_ = true;
            int indexLangText = invSrv.ContOperation.IndexLangText;
            Function ptrOfv = invSrv.m_FuncNew;
            Function functionRefs = invSrv.m_FuncOld;
            string[] list = invSrv.m_XmlMaster;
            Siemens.Pvss.Types.eXmlTarget xmlTarget = ptrOfv.m_FunctionId.XmlTarget;
            Siemens.Pvss.Types.LangText description = ptrOfv.m_Description;
            Siemens.Pvss.Types.DpIdentifier functionDp = ptrOfv.m_FunctionId.m_DpIdFunction;
            int replicaNew = (int)ptrOfv.m_Replica;
            int domicil = (int)ptrOfv.m_Domicile;
            int replicaRefs = (int)functionRefs.m_Replica;
            int domicil2 = (int)functionRefs.m_Domicile;
            string pathIfRenamed = null;
            Siemens.Gms.Mgr.Func.DeltaFunction[] deltaArr = null;
            // Moving up: any level from replicaNew upward that the old function reports as
            // available throws FUNCTION_REPLICA_GHOST, naming that level.
            if (replicaRefs < replicaNew)
            {
                for (int dot = replicaNew; dot < functionRefs.m_ReplicaAvailable.Length; dot++)
                {
                    if (TRUE_ == functionRefs.m_ReplicaAvailable[dot])
                    {
                        object[] context2 = new object[]
                        {
                            (Siemens.Pvss.Types.eReplica)replicaRefs,
                            (Siemens.Pvss.Types.eReplica)replicaNew,
                            functionRefs.m_FunctionId,
                            (Siemens.Pvss.Types.eReplica)dot
                        };
                        throw Siemens.Pvss.Mgr.Types.PvssMgrException.CreateWithClientMessage(null, ReturnCode.FUNCTION_REPLICA_GHOST, context2);
                    }
                }
                // With enough snapshots, the old level must have one, or an exception is thrown,
                // and the new level must not, or FUNCTION_REPLICA_FAULTY is thrown.
                if (null != list && replicaNew <= list.Length)
                {
                    if (!string.IsNullOrEmpty(list[replicaRefs]))
                    {
                        if (replicaNew < list.Length && TRUE_ != string.IsNullOrEmpty(list[replicaNew]))
                        {
                            object[] context3 = new object[]
                            {
                                (Siemens.Pvss.Types.eReplica)replicaRefs,
                                (Siemens.Pvss.Types.eReplica)replicaNew,
                                functionRefs.m_FunctionId
                            };
                            throw Siemens.Pvss.Mgr.Types.PvssMgrException.CreateWithClientMessage(null, ReturnCode.FUNCTION_REPLICA_FAULTY, context3);
                        }
                        // Unless m_Origin is 4, dirty flags are cleared; with origin 4 the change
                        // from old to new is kept as a delta at the new level instead.
                        if ((int)ptrOfv.m_Origin != 4)
                        {
                            ptrOfv.resetAllDirty();
                        }
                        else
                        {
                            // Delta arrays always have one slot per snapshot level plus one for
                            // the top at index list.Length.
                            deltaArr = new Siemens.Gms.Mgr.Func.DeltaFunction[list.Length + 1];
                            deltaArr[replicaNew] = new Siemens.Gms.Mgr.Func.DeltaFunction(functionRefs, ptrOfv);
                        }
                    }
                    else
                    {
                        object[] context4 = new object[]
                        {
                            functionRefs.m_FunctionId,
                            (Siemens.Pvss.Types.eReplica)replicaRefs
                        };
                        throw Siemens.Pvss.Mgr.Types.PvssMgrException.CreateWithClientMessage(null, ReturnCode.FUNCTION_BOTCH_BTQ145061, context4);
                    }
                }
                else
                {
                    // Too few snapshots: the array is recreated with replicaNew entries, up to
                    // replicaRefs old entries are kept, and the old function's XML fills slot
                    // replicaRefs. Example: replicaRefs 1, replicaNew 3 and one stored snapshot
                    // give [snapshot 0, old XML, null].
                    list = new string[replicaNew];
                    if (null != invSrv.m_XmlMaster)
                    {
                        Array.Copy(invSrv.m_XmlMaster, 0, list, 0, Math.Min(invSrv.m_XmlMaster.Length, replicaRefs));
                    }
                    invSrv.m_XmlMaster = list;
                    string temp25 = functionRefs.ToMetaXml();
                    list[replicaRefs] = temp25;
                    if ((int)ptrOfv.m_Origin != 4)
                    {
                        ptrOfv.resetAllDirty();
                    }
                    else
                    {
                        deltaArr = new Siemens.Gms.Mgr.Func.DeltaFunction[list.Length + 1];
                        // Here list.Length equals replicaNew, so this is the same slot the other
                        // branch uses.
                        deltaArr[list.Length] = new Siemens.Gms.Mgr.Func.DeltaFunction(functionRefs, ptrOfv);
                    }
                }
                invSrv.m_XmlMasterDirty = true;
            }
            bool isConsistencyCase5 = true;
            // Moving down: the snapshot at the new level must exist, else FUNCTION_MASTER_MISS is
            // thrown; isConsistencyCase5 false suppresses the version increment at the end.
            if (replicaNew < replicaRefs)
            {
                isConsistencyCase5 = false;
                string temp33 = list[replicaNew];
                if (!string.IsNullOrEmpty(temp33))
                {
                    int xmlArrLen = list.Length;
                    // If the old level equals the snapshot count, the new function is rebuilt from
                    // its snapshot and verified, the list is cut to the levels below, and the
                    // method returns without the delta rebuild. Example: three snapshots,
                    // replicaRefs 3, replicaNew 1: the function comes from snapshot 1 and the list
                    // keeps only snapshot 0.
                    if (replicaRefs == xmlArrLen)
                    {
                        ptrOfv = Function.FromMetaXml(functionDp, description, temp33, xmlTarget);
                        // FunctionVerify runs before the restored function is stored, so m_FuncNew
                        // is a verified function on this path.
                        FunctionVerify(ptrOfv, invSrv.m_FunctionTypeFromPvss, indexLangText);
                        invSrv.m_FuncNew = ptrOfv;
                        list = new string[replicaNew];
                        Array.Copy(invSrv.m_XmlMaster, 0, list, 0, replicaNew);
                        invSrv.m_XmlMaster = list;
                        invSrv.m_XmlMasterDirty = true;
                        invSrv.m_FuncNew.m_Replica = (Siemens.Pvss.Types.eReplica)replicaNew;
                        ptrOfv.setReplicaAvailable(list, ref pathIfRenamed);
                        return;
                    }
                    else
                    {
                        // Otherwise the old level's snapshot is emptied when it exists, and the
                        // rebuild below runs.
                        if (replicaRefs < xmlArrLen)
                        {
                            list[replicaRefs] = string.Empty;
                        }
                        invSrv.m_XmlMasterDirty = true;
                    }
                }
                else
                {
                    object[] context6 = new object[]
                    {
                        (Siemens.Pvss.Types.eReplica)replicaRefs,
                        (Siemens.Pvss.Types.eReplica)replicaNew,
                        functionRefs.m_FunctionId
                    };
                    throw Siemens.Pvss.Mgr.Types.PvssMgrException.CreateWithClientMessage(null, ReturnCode.FUNCTION_MASTER_MISS, context6);
                }
            }
            ptrOfv.setReplicaAvailable(list, ref pathIfRenamed);
            // When only the domicile went down and the replica level equals the old domicile,
            // replica and read level follow the new domicile.
            if (domicil < domicil2 && replicaRefs == replicaNew && replicaRefs == domicil2)
            {
                ptrOfv.m_Replica = (Siemens.Pvss.Types.eReplica)domicil;
                ptrOfv.m_ReadAtLevel = domicil;
            }
            if (null != list && 0 < list.Length)
            {
                Function function = null;
                Dictionary<string, Tuple<Siemens.Pvss.Types.eReplica, List<Siemens.Gms.Mgr.Func.CommandRule>>> dictionary = null;
                StringBuilder stringBuilder = null;
                Function[] array3 = new Function[list.Length + 1];
                int dot = 0;
                // Levels below replicaNew that have a snapshot are parsed and verified. The first
                // one found becomes the base and seeds the dictionary through extractUndefinedCpo;
                // later ones pass through fixUndefinedCpo.
                if (0 < replicaNew)
                {
                    do
                    {
                        if (!string.IsNullOrEmpty(list[dot]))
                        {
                            array3[dot] = Function.FromMetaXml(functionDp, description, list[dot], xmlTarget);
                            array3[dot].setReplicaAvailable(list, ref pathIfRenamed);
                            HelperFunc.FunctionVerify(array3[dot], invSrv.m_FunctionTypeFromPvss, indexLangText);
                            if (null == function)
                            {
                                function = array3[dot];
                                dictionary = HelperFunc.extractUndefinedCpo(function);
                            }
                            else
                            {
                                dictionary = HelperFunc.fixUndefinedCpo(dictionary, array3[dot], ref stringBuilder);
                            }
                        }
                        dot++;
                    }
                    while (dot < replicaNew);
                }
                // deltaArr already exists when an up-move with origin 4 recorded a delta; that
                // slot is then skipped in the loop below.
                if (null == deltaArr)
                {
                    deltaArr = new Siemens.Gms.Mgr.Func.DeltaFunction[list.Length + 1];
                }
                Function addModified;
                if (!object.ReferenceEquals(null, function))
                {
                    addModified = function;
                }
                else
                {
                    addModified = functionRefs;
                }
                // func is the previous level of the chain; each delta runs from it to the next
                // level that has a snapshot, so empty levels are passed over.
                Function func = addModified;
                for (dot = 0; dot < list.Length; dot++)
                {
                    Function function2;
                    if (null == deltaArr[dot] && !string.IsNullOrEmpty(list[dot]))
                    {
                        // At the new level the function being written is used instead of its
                        // stored snapshot.
                        if (dot == replicaNew)
                        {
                            function2 = ptrOfv;
                        }
                        else
                        {
                            function2 = Function.FromMetaXml(functionDp, description, list[dot], xmlTarget);
                        }
                        function2.setReplicaAvailable(list, ref pathIfRenamed);
                        HelperFunc.FunctionVerify(function2, invSrv.m_FunctionTypeFromPvss, indexLangText);
                        if (null == function)
                        {
                            function = function2;
                            dictionary = HelperFunc.extractUndefinedCpo(function2);
                        }
                        else
                        {
                            dictionary = HelperFunc.fixUndefinedCpo(dictionary, function2, ref stringBuilder);
                        }
                        deltaArr[dot] = new Siemens.Gms.Mgr.Func.DeltaFunction(func, function2);
                        func = function2;
                    }
                }
                if (null == deltaArr[list.Length])
                {
                    Function functionTop;
                    // The top delta ends at the function being written if it sits at the top
                    // level, otherwise at invSrv.m_FuncTop; undefined command overrides collected
                    // so far are fixed on it too.
                    if (list.Length == replicaNew)
                    {
                        functionTop = ptrOfv;
                    }
                    else
                    {
                        functionTop = invSrv.m_FuncTop;
                    }
                    if (null != dictionary)
                    {
                        HelperFunc.fixUndefinedCpo(dictionary, functionTop, ref stringBuilder);
                    }
                    deltaArr[list.Length] = new Siemens.Gms.Mgr.Func.DeltaFunction(func, functionTop);
                }
                // Notes gathered by fixUndefinedCpo are traced once, as a single block.
                if (null != stringBuilder)
                {
                    object[] text52 = new object[0];
                    ContextITrace.Context.Trace4(".NET-Wrapper.", Siemens.Pvss.Mgr.Trace.ePrio.P3_LVL_INF, stringBuilder.ToString(), text52);
                }
                // Deltas are applied in level order to one function object, stamping its domicile
                // and replica with each level and saving a new Function built from it per level.
                // When no snapshot exists at all, that object is functionRefs, the old function
                // itself.
                Function applyFunction;
                if (!object.ReferenceEquals(null, function))
                {
                    applyFunction = function;
                }
                else
                {
                    applyFunction = functionRefs;
                }
                if (null != deltaArr)
                {
                    int ptrOfv2 = 0;
                    if (0 < list.Length)
                    {
                        do
                        {
                            if (null != deltaArr[ptrOfv2])
                            {
                                deltaArr[ptrOfv2].ApplyDelta(applyFunction);
                                applyFunction.m_Domicile = (Siemens.Pvss.Types.eReplica)ptrOfv2;
                                applyFunction.m_Replica = (Siemens.Pvss.Types.eReplica)ptrOfv2;
                                array3[ptrOfv2] = new Function(applyFunction);
                            }
                            ptrOfv2++;
                        }
                        while (ptrOfv2 < list.Length);
                    }
                    if (null != deltaArr[list.Length])
                    {
                        deltaArr[list.Length].ApplyDelta(applyFunction);
                        int temp74 = list.Length;
                        applyFunction.m_Domicile = (Siemens.Pvss.Types.eReplica)temp74;
                        applyFunction.m_Replica = (Siemens.Pvss.Types.eReplica)temp74;
                    }
                    // The fully applied function becomes the new function on invSrv.
                    ptrOfv = applyFunction;
                    invSrv.m_FuncNew = applyFunction;
                    applyFunction.setReplicaAvailable(list, ref pathIfRenamed);
                }
                if (null != array3)
                {
                    // The top slot holds the final function so DirtyRemover.Optimize sees every
                    // level; each level's XML is then compared ordinally with the stored one and
                    // replaced only when it differs, which is also when the dirty flag is set.
                    array3[list.Length] = ptrOfv;
                    DirtyRemover.Optimize(array3);
                    int ptrOfv2 = 0;
                    if (0 < list.Length)
                    {
                        do
                        {
                            if (null != array3[ptrOfv2])
                            {
                                string temp = array3[ptrOfv2].ToMetaXml();
                                if (0 != string.CompareOrdinal(list[ptrOfv2], temp))
                                {
                                    list[ptrOfv2] = temp;
                                    invSrv.m_XmlMasterDirty = true;
                                }
                            }
                            ptrOfv2++;
                        }
                        while (ptrOfv2 < list.Length);
                    }
                }
            }
            // The version is incremented for writes at the same level and for up-moves; the early
            // return above skips this too.
            if (TRUE_ == isConsistencyCase5)
            {
                ptrOfv.incrVersion();
            }
        }

        /// <summary>
        /// Maps a library path to a replica level by its segment: HQ 0, ZN 1, RC 2, Project 3,
        /// anything else -1. A segment counts when followed by '.' or at the end, so
        /// 'A.Libraries.ZN.B' and 'A.Libraries.ZN' give 1 while 'A.Libraries.ZNX' gives -1. Checks
        /// run in that order, so a path holding both an HQ and a Project segment gives 0.
        /// </summary>
        public static int PathToReplica(string path)
        {
            const bool TRUE_ = true;
            // false == x >= 0 reads as 'not found', since the comparison binds tighter than the
            // equality test.
            if (false == path.IndexOf(".Libraries.HQ.", StringComparison.Ordinal) >= 0 && TRUE_ != path.EndsWith(".Libraries.HQ", StringComparison.Ordinal))
            {
                if (false == path.IndexOf(".Libraries.ZN.", StringComparison.Ordinal) >= 0 && TRUE_ != path.EndsWith(".Libraries.ZN", StringComparison.Ordinal))
                {
                    if (false == path.IndexOf(".Libraries.RC.", StringComparison.Ordinal) >= 0 && TRUE_ != path.EndsWith(".Libraries.RC", StringComparison.Ordinal))
                    {
                        if (false == path.IndexOf(".Libraries.Project.", StringComparison.Ordinal) >= 0 && TRUE_ != path.EndsWith(".Libraries.Project", StringComparison.Ordinal))
                        {
                            return -1;
                        }
                        return 3;
                    }
                    return 2;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Collects, per property name, the command rules of function that have at least one
        /// parameter override whose m_AffectedPropertyDpe is exactly 'Undefined'. Each entry pairs
        /// function.Replica with the rule list. ConsiderMasterReplica seeds fixUndefinedCpo with
        /// this result from the first level it verifies.
        /// </summary>
        private static Dictionary<string, Tuple<Siemens.Pvss.Types.eReplica, List<Siemens.Gms.Mgr.Func.CommandRule>>> extractUndefinedCpo(Function function)
        {
            Dictionary<string, Tuple<Siemens.Pvss.Types.eReplica, List<Siemens.Gms.Mgr.Func.CommandRule>>> dictionary;
            Siemens.Gms.Mgr.Func.CommandRule commandRule;
            Tuple<Siemens.Pvss.Types.eReplica, List<Siemens.Gms.Mgr.Func.CommandRule>> tuple = null;
            dictionary = new Dictionary<string, Tuple<Siemens.Pvss.Types.eReplica, List<Siemens.Gms.Mgr.Func.CommandRule>>>();
            List<Siemens.Gms.Mgr.Func.CommandRule> list;
            Siemens.Gms.Mgr.Func.CommandParameterOverride commandParameterOverride;
            Dictionary<string, Siemens.Gms.Mgr.Func.CommandParameterOverride>.ValueCollection.Enumerator e3;
            List<Siemens.Gms.Mgr.Func.CommandRule>.Enumerator e4;
            Dictionary<string, Siemens.Gms.Mgr.Func.PropertyBase>.ValueCollection.Enumerator e2 = function.Values.GetEnumerator();
            if (e2.MoveNext())
            {
                do
                {
                    Siemens.Gms.Mgr.Func.PropertyBase propertyBase = e2.Current;
                    if (!object.ReferenceEquals(null, propertyBase.m_CommandRules))
                    {
                        e4 = propertyBase.m_CommandRules.GetEnumerator();
                        if (e4.MoveNext())
                        {
                            do
                            {
                                commandRule = e4.Current;
                                bool hasUndefined = false;
                                e3 = commandRule.Values.GetEnumerator();
                                // The search stops at the first qualifying override, so a rule is
                                // added once even if several of its overrides qualify.
                                while (e3.MoveNext())
                                {
                                    commandParameterOverride = e3.Current;
                                    if (0 == string.CompareOrdinal("Undefined", commandParameterOverride.m_AffectedPropertyDpe))
                                    {
                                        hasUndefined = true;
                                        break;
                                    }
                                }
                                if (hasUndefined)
                                {
                                    tuple = null;
                                    if (!dictionary.TryGetValue(propertyBase.Name, out tuple))
                                    {
                                        list = new List<Siemens.Gms.Mgr.Func.CommandRule>();
                                        dictionary.Add(propertyBase.Name, new Tuple<Siemens.Pvss.Types.eReplica, List<Siemens.Gms.Mgr.Func.CommandRule>>(function.Replica, list));
                                    }
                                    else
                                    {
                                        list = tuple.Item2;
                                    }
                                    list.Add(commandRule);
                                }
                            }
                            while (e4.MoveNext());
                        }
                    }
                }
                while (e2.MoveNext());
            }
            return dictionary;
        }

        /// <summary>
        /// Static, so one map instance is shared by every use of the class.
        /// </summary>
        private static Dictionary<string, Siemens.Pvss.Types.eCnsViewType> s_DictViews = new Dictionary<string, Siemens.Pvss.Types.eCnsViewType>();

        private static uint s_ViewIdResolvingDescription = 0u;

        /// <summary>
        /// Matches names ending in ':_alert_hdl.' plus optional digits plus '._value'; as usual in
        /// .NET, $ also matches before a final newline. Both alert upgrade and downgrade use it.
        /// </summary>
        private static Regex s_RegexAlertValue = new Regex(":_alert_hdl\\.[0-9]*\\._value$", RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.CultureInvariant);

        /// <summary>
        /// Matches names ending in '.general.Data:_' plus lowercase letters, '.', optional digits
        /// and '._value', capturing the digits as indx; 'X.general.Data:_online.3._value' gives
        /// indx '3'. ExplicitCapture keeps unnamed groups from capturing.
        /// </summary>
        private static Regex s_RegexTlMultiple = new Regex("\\.general\\.Data:_[a-z]+\\.(?<indx>[0-9]*)\\._value$", RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.CultureInvariant);

        #endregion HelperFunc
    }
}
