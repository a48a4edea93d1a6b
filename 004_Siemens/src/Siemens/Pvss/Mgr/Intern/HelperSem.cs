/*
 * Resolves the datapoint identifiers in a request into a list of Instance entries and later maps
 * each entry back to a resolved DpIdentifier, DpVariant or DpVariantProperty. Each constructor
 * walks its input, turns each item into an Instance through addDpIdentifier or
 * resolveDpIdParaOrCns and the function lookups in HelperFunc, and then calls
 * ctorResolveAttributes once. Items that fail become entries carrying a client message, or null
 * placeholders, depending on the eControl flags. The accessors then read m_Instances by list
 * position through resolveDpProperty, so callers must use the position an item got when it was
 * added.
 */
namespace Siemens.Pvss.Mgr.Intern {
   using System;
   using System.Collections.Generic;
   using System.Text.RegularExpressions;
   using System.Globalization;
   using Siemens.Gms.Comm.RegexLib;
   using Siemens.Gms.Comm.RegexKeys;

   using Siemens.Gms.Mgr.Dp;
   using Siemens.Gms.Mgr.Func;
   using Siemens.Gms.Mgr.Cache;
   using Siemens.Gms.Mgr.Owner;
   using Siemens.Gms.Mgr.Security;
   using Siemens.Gms.Mgr.Tree;
   using Siemens.Gms.Mgr.Sem;
   using Siemens.Gms.Mgr.DpConn;
   using Siemens.Gms.Mgr.Alt;
   using Siemens.Gms.Mgr.Types;
   using Siemens.Gms.Mgr.Trace;
   using Siemens.Gms.Mgr.TypeConv;
   using Siemens.Gms.Mgr.MsgStore;
   using Siemens.Gms.Mgr.Cns;
   using Siemens.Gms.Mgr.DpType;
   using Siemens.Gms.Mgr.Cns.Intern;

   using Siemens.Pvss.Types;
   using Siemens.Pvss.Mgr.Types;
   using Siemens.Pvss.Mgr.Cache;

   /// <summary>
   /// Every normal pass through a constructor's per-item work appends one entry to m_Instances, so
   /// list positions line up with the order in which items were processed.
   /// </summary>
   internal class HelperSem {

      #region class-----------------------------------------------------------------------------------------------------

      /// <summary>
      /// Entries can be null (a missing instance without soft trouble), carry only a client
      /// message, carry a function with property names, or also hold attributes once
      /// ctorResolveAttributes has run.
      /// </summary>
      public List<Instance> m_Instances;

      #region constructors / destructors--------------------------------------------------------------------------------

      /// <summary>
      /// Single identifier: it is recorded with index -1, which addDpIdentifier treats as an
      /// external call rather than a position in an input array.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpIdentifier dpIdentifier) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();
         addDpIdentifier(invSrv, dpIdentifier, -1, ref control);

         // Attribute resolution runs only after all entries exist, because it copies each loaded
         // attribute set to every entry that shares the same datapoint.
         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// Each identifier must be in parameter or CNS form; resolveDpIdParaOrCns marks any other
      /// name empty, so such items end up as entries with message 525.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpIdentifier[] dpIdentifiers, string[] propertyNames) {
         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < dpIdentifiers.Length; i++) {
            DpIdentifier dpIdentifier = dpIdentifiers[i];
            ClientMessageImpl cmi = null;
            // When cmi is set, the returned identifier may be null (CNS lookup returned nothing),
            // so cmi is tested before the result is touched.
            dpIdentifier = resolveDpIdParaOrCns(dpIdentifier, ref cmi);
            if (object.ReferenceEquals(null, cmi)) {
               if (!dpIdentifier.IsEmpty) {
                  FunctionId functionId = null;
                  // functionId is filled even when no function is found, so its name can be used
                  // for message 1004 in the else branch.
                  Function function = HelperFunc.ResolveTypeFunctionForInstance(dpIdentifier, ref functionId);
                  if (!object.ReferenceEquals(null, function)) {
                     // New PropertyExtend objects are built for each identifier from the same name
                     // list, so instances do not share property objects.
                     int lenI = propertyNames.Length;
                     PropertyExtend[] propertiesExtend = new PropertyExtend[lenI];
                     for (int n = 0; n < propertyNames.Length; n++) {
                        propertiesExtend[n] = new PropertyExtend(propertyNames[n]);
                     }
                     this.m_Instances.Add(new Instance(dpIdentifier, i, function, propertiesExtend));
                  } else {
                     object[] arr = new object[2] { functionId.Name, dpIdentifier };
                     addInstanceClientMessage(invSrv, dpIdentifier, i, 1004, arr);
                  }
               } else {
                  object[] arr = new object[1] { dpIdentifier };
                  addInstanceClientMessage(invSrv, dpIdentifier, i, 525, arr);
               }
            } else {
               // The message entry keeps the caller's identifier, because the resolved one may be
               // null at this point.
               dpIdentifier = dpIdentifiers[i];
               this.m_Instances.Add(new Instance(dpIdentifier, i, cmi));
            }
         }

         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// An exception thrown while one item is resolved becomes a message entry for that item, and
      /// the loop goes on with the next one.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpIdentifier[] dpIdentifiers) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < dpIdentifiers.Length; i++) {
            DpIdentifier dpIdentifier = dpIdentifiers[i];
            try {
               addDpIdentifier(invSrv, dpIdentifier, i, ref control);
            }
            catch (PvssMgrException ex) {
               // A PvssMgrException already carries a client message; any other exception is
               // wrapped in message 354 with the exception text as its argument.
               ClientMessageImpl cmi = ex.m_ClientMessage;
               this.m_Instances.Add(new Instance(dpIdentifier, i, cmi));
            }
            catch (Exception ex) {
               object[] args = new object[] { ex.Message };
               ClientMessageImpl cmi = new ClientMessageImpl(354, args);
               this.m_Instances.Add(new Instance(dpIdentifier, i, cmi));
            }
         }

         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// The dictionary keys are not used, and null arrays are skipped. The index i restarts at
      /// zero for every array, so the same indexOrig can appear several times while list positions
      /// keep growing in dictionary enumeration order.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, Dictionary<int, DpIdentifier[]> dictArrDpId) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         foreach (var kvp in dictArrDpId) {

            DpIdentifier[] dpIdentifiers = kvp.Value;
            if (object.ReferenceEquals(null, dpIdentifiers)) {
               continue;
            }

            for (int i = 0; i < dpIdentifiers.Length; i++) {
               DpIdentifier dpIdentifier = dpIdentifiers[i];
               try {
                  addDpIdentifier(invSrv, dpIdentifier, i, ref control);
               }
               catch (PvssMgrException ex) {
                  ClientMessageImpl cmi = ex.m_ClientMessage;
                  this.m_Instances.Add(new Instance(dpIdentifier, i, cmi));
               }
               catch (Exception ex) {
                  object[] args = new object[] { ex.Message };
                  ClientMessageImpl cmi = new ClientMessageImpl(354, args);
                  this.m_Instances.Add(new Instance(dpIdentifier, i, cmi));
               }
            }
         }

         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// There is no exception handling here, so a failure in addDpIdentifier leaves the
      /// constructor and stops the remaining items.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, AlertTimeDpVariants[] alertTimeDpVariantss) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < alertTimeDpVariantss.Length; i++) {
            AlertTimeDpVariants alertTimeDpVariants = alertTimeDpVariantss[i];
            for (int j = 0; j < alertTimeDpVariants.DpVariants.Length; j++) {
               DpVariant dpVariant = alertTimeDpVariants.DpVariants[j];
               // Variants are recorded with their position j inside their own AlertTimeDpVariants,
               // so indexOrig restarts at zero for each outer entry.
               this.addDpIdentifier(invSrv, dpVariant.DpIdentifier, j, ref control);
            }
         }

         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// One addDpIdentifier call per variant, using only its identifier. The position i becomes
      /// indexOrig.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpVariant[] dpVariants) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < dpVariants.Length; i++) {
            DpVariant dpVariant = dpVariants[i];
            this.addDpIdentifier(invSrv, dpVariant.DpIdentifier, i, ref control);
         }

         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// This follows the same path as the property-name constructor, except that each item
      /// supplies at most one property, taken from its own PropertyBase.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpProperty[] dpProperties) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < dpProperties.Length; i++) {
            DpProperty dpProperty = dpProperties[i];
            DpIdentifier dpIdentifier = dpProperty.m_DpIdentifier;
            ClientMessageImpl cmi = null;
            dpIdentifier = resolveDpIdParaOrCns(dpIdentifier, ref cmi);
            if (object.ReferenceEquals(null, cmi)) {
               if (!dpIdentifier.IsEmpty) {
                  FunctionId functionId = null;
                  Function function = HelperFunc.ResolveTypeFunctionForInstance(dpIdentifier, ref functionId);
                  if (!object.ReferenceEquals(null, function)) {
                     // An item whose property is null gets an empty property list, so positions
                     // stay aligned and resolveDpProperty uses the function's default property.
                     if (!object.ReferenceEquals(null, dpProperty.PropertyBase)) {
                        PropertyExtend[] propertiesExtend = new PropertyExtend[] { new PropertyExtend(dpProperty.PropertyBase.Name) };
                        this.m_Instances.Add(new Instance(dpIdentifier, i, function, propertiesExtend));
                     } else {
                        this.m_Instances.Add(new Instance(dpIdentifier, i, function, new PropertyExtend[0]));
                     }
                  } else {
                     object[] arr = new object[2] { functionId.Name, dpIdentifier };
                     addInstanceClientMessage(invSrv, dpIdentifier, i, 1004, arr);
                  }
               } else {
                  object[] arr = new object[1] { dpIdentifier };
                  addInstanceClientMessage(invSrv, dpIdentifier, i, 525, arr);
               }
            } else {
               // The original identifier is stored with the message, because the resolved one may
               // be null.
               dpIdentifier = dpProperty.m_DpIdentifier;
               this.m_Instances.Add(new Instance(dpIdentifier, i, cmi));
            }
         }

         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// Only the element identifier of each smoothing entry is resolved. The rest of the entry is
      /// not read here.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpeSmoothing[] arr) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < arr.Length; i++) {
            this.addDpIdentifier(invSrv, arr[i].m_DpeIdentifier, i, ref control);
         }

         this.ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// As with smoothing, only m_DpeIdentifier of each conversion entry goes through
      /// addDpIdentifier.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpeValueConversion[] arr) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < arr.Length; i++) {
            this.addDpIdentifier(invSrv, arr[i].m_DpeIdentifier, i, ref control);
         }

         this.ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// The text of each DpText is used as the single property name to resolve against the
      /// instance's function.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, DpText[] dpTexts) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < dpTexts.Length; i++) {
            DpText dpText = dpTexts[i];
            DpIdentifier dpIdentifier = dpText.m_DpIdentifier;
            ClientMessageImpl cmi = null;
            dpIdentifier = resolveDpIdParaOrCns(dpIdentifier, ref cmi);
            if (object.ReferenceEquals(null, cmi)) {
               if (!dpIdentifier.IsEmpty) {
                  FunctionId functionId = null;
                  Function function = HelperFunc.ResolveTypeFunctionForInstance(dpIdentifier, ref functionId);
                  if (!object.ReferenceEquals(null, function)) {
                     PropertyExtend[] propertiesExtend = new PropertyExtend[] { new PropertyExtend(dpText.m_Text) };
                     this.m_Instances.Add(new Instance(dpIdentifier, i, function, propertiesExtend));
                  } else {
                     object[] arr = new object[2] { functionId.Name, dpIdentifier };
                     addInstanceClientMessage(invSrv, dpIdentifier, i, 1004, arr);
                  }
               } else {
                  object[] arr = new object[1] { dpIdentifier };
                  addInstanceClientMessage(invSrv, dpIdentifier, i, 525, arr);
               }
            } else {
               dpIdentifier = dpText.m_DpIdentifier;
               this.m_Instances.Add(new Instance(dpIdentifier, i, cmi));
            }
         }

         ctorResolveAttributes(invSrv, control);
      }

      /// <summary>
      /// Each ServiceTexts contributes only its identifier. Exceptions are not caught, so one
      /// failing item aborts construction.
      /// </summary>
      public HelperSem(IInvCascadeServer invSrv, eControl control, ServiceTexts[] serviceTexts) {

         this.m_Instances = null;

         this.m_Instances = new List<Instance>();

         for (int i = 0; i < serviceTexts.Length; i++) {
            this.addDpIdentifier(invSrv, serviceTexts[i].DpIdentifier, i, ref control);
         }

         ctorResolveAttributes(invSrv, control);
      }

      #endregion constructors / destructors-----------------------------------------------------------------------------

      #region accessors-------------------------------------------------------------------------------------------------

      /// <summary>
      /// The property is not resolved (resolveProperty false), so only the identifier mapping is
      /// done. Messages are written into the caller's cmi, and the ignore-scaling setting of the
      /// original is copied onto the result.
      /// </summary>
      public DpIdentifier resolveDpIdentifier(IInvCascadeServer invSrv, eControl control, ClientMessageImpl cmi, int indxInstance, DpIdentifier dpIdOrig) {
         DpProperty dpProperty = this.resolveDpProperty(invSrv, control, cmi, indxInstance, dpIdOrig, false);
         DpIdentifier dpIdentifier = dpProperty.m_DpIdentifier;
         dpIdentifier.TransferIgnoreScaling(dpIdOrig);
         return dpIdentifier;
      }

      /// <summary>
      /// The new DpVariant is passed as the ClientMessageImpl, so any message lands on the returned
      /// variant. resolveProperty is true, so the result also carries the resolved PropertyBase.
      /// </summary>
      public DpVariantProperty resolveDpVariantProperty(IInvCascadeServer invSrv, eControl control, int indxInstance, DpIdentifier dpIdOrig) {
         DpVariant dpVariant = new DpVariant(dpIdOrig);
         DpProperty dpProperty = this.resolveDpProperty(invSrv, control, dpVariant, indxInstance, dpIdOrig, true);
         dpVariant._dpIdentifier = dpProperty.m_DpIdentifier;
         DpVariantProperty dpVariantProperty = new DpVariantProperty(dpVariant, dpProperty.m_PropertyBase);

         return dpVariantProperty;
      }

      /// <summary>
      /// The caller's variant is changed in place and returned: its identifier is replaced by the
      /// resolved one after the original's scaling has been copied across.
      /// </summary>
      public DpVariant resolveDpVariant(IInvCascadeServer invSrv, eControl control, int indxInstance, DpVariant dpVariantOrig) {
         DpProperty dpProperty = this.resolveDpProperty(invSrv, control, dpVariantOrig, indxInstance, dpVariantOrig._dpIdentifier, false);
         DpIdentifier dpIdNew = dpProperty.m_DpIdentifier;
         dpIdNew.TransferScaling(dpVariantOrig._dpIdentifier);
         dpVariantOrig._dpIdentifier = dpIdNew;
         return dpVariantOrig;
      }

      /// <summary>
      /// A new variant is built around dpIdOrig and collects any messages. The resolved identifier
      /// then takes over the original's scaling.
      /// </summary>
      public DpVariant resolveDpVariant(IInvCascadeServer invSrv, eControl control, int indxInstance, DpIdentifier dpIdOrig) {
         DpVariant dpVariant = new DpVariant(dpIdOrig);
         DpProperty dpProperty = this.resolveDpProperty(invSrv, control, dpVariant, indxInstance, dpIdOrig, false);
         DpIdentifier dpId = dpProperty.m_DpIdentifier;
         dpVariant._dpIdentifier = dpId;
         dpId.TransferScaling(dpIdOrig);

         return dpVariant;
      }

      /// <summary>
      /// Only the parameter form and the CNS form are resolved here. For any other name, an empty
      /// clone is returned and cmi is left untouched. On a CNS failure cmi is set, and the result
      /// can be null, so callers check cmi first.
      /// </summary>
      public static DpIdentifier resolveDpIdParaOrCns(DpIdentifier dpIdDp, ref ClientMessageImpl cmi) {
         bool _true = true;
         DpIdentifier dpIdentifier;

         string name = dpIdDp.Name;
         Match match = DpIdentifier.RegexDpId.Match(name);

         // Parameter form: only the system-and-datapoint part is resolved, and any element suffix
         // in the name is dropped at this step.
         if (_true == match.Groups["ParaSysDp"].Success) {
            object[] args = new object[0] {  };
            dpIdentifier = Engine.resolveName(match.Groups["ParaSysDp"].Value, args);
            if (!match.Groups["ParaSystem"].Success) {
               // Without an explicit system in the name, the own system's name is put in front of
               // the internal name so that the identifier is fully qualified.
               dpIdentifier.internalName = SystemLookup.OwnSystem.Name + dpIdentifier.Name;
            }
            dpIdentifier.TransferIgnoreScaling(dpIdDp);
         } else if (_true == match.Groups["CnsSysDp"].Success) {

            // The CNS key is built as system.view:tree; for example groups A, B and C give
            // "A.B:C". The function hierarchy group is passed separately.
            string nnameCns = string.Format(CultureInfo.InvariantCulture,
               "{0}.{1}:{2}",
               match.Groups["CnsSystem"].Value,
               match.Groups["CnsView"].Value,
               match.Groups["CnsTree"].Value);

            string export = null;
            dpIdentifier = Engine.resolveCns(nnameCns, match.Groups["FunctionHierarchy"], ref export, ref cmi);

            // A null result replaces whatever resolveCns put in cmi with message 1168 naming the
            // CNS key, and null is returned.
            if (object.ReferenceEquals(null, dpIdentifier)) {
               object[] args = new object[1] { nnameCns };
               cmi = new ClientMessageImpl(1168, args);
            } else {
               dpIdentifier.TransferIgnoreScaling(dpIdDp);
            }
         } else {
            // A clone is used so that the caller's identifier is not marked empty.
            dpIdentifier = dpIdDp.Clone();
            dpIdentifier._isEmpty = true;
         }

         return dpIdentifier;
      }

      #region resolveDpProperty-----------------------------------------------------------------------------------------

      /// <param name="indxInstance">indxInstance</param>
      /// <param name="dpIdOrig">dpIdentifier</param>
      /// <returns>Internal structure for a returned DpProperty-class</returns>
      private DpProperty resolveDpProperty(IInvCascadeServer invSrv, eControl control, ClientMessageImpl cmi, int indxInstance, DpIdentifier dpIdOrig, bool resolveProperty) {
         // Reads the entry at indxInstance and derives the target identifier: a plain entry gives
         // its own identifier, a property entry maps its first property through the function's
         // rule table, and an entry with no properties uses the function's default property.
         // Failures are reported through cmi, which must not be null whenever a message can be
         // set.
         const bool _true = true;
         DpProperty dpProperty = new DpProperty(dpIdOrig);

         // indxInstance is a position in m_Instances, not indexOrig. An out-of-range value makes
         // the List indexer throw.
         Instance instance = m_Instances[indxInstance];
         if (!object.ReferenceEquals(null, instance)) {
            if (object.ReferenceEquals(null, instance.m_ClientMessageImpl)) {
               // A null property array marks an entry added without function data, for example a
               // plain datapoint.
               if (object.ReferenceEquals(null, instance.m_PropertiesExtend)) {
                  DpIdentifier dpId = instance.m_DpId;
                  dpProperty.m_DpIdentifier = dpId;
                  dpId.TransferIgnoreScaling(dpIdOrig);
                  if (_true == resolveProperty) {
                     Function function = instance.m_FunctionType;

                     // Entries from addDpIdentifier carry no function, so it is looked up here
                     // only when the property itself must be resolved.
                     if (object.ReferenceEquals(null, function)) {
                        FunctionId functionId = null;
                        function = HelperFunc.ResolveTypeFunctionForInstance(dpProperty.m_DpIdentifier, ref functionId);
                     }
                     dpProperty = HelperFunc.ResolveDpPropertyIntern(invSrv, control,
                                                                     dpProperty,
                                                                     dpProperty.m_DpIdentifier.Name,
                                                                     false,
                                                                     dpProperty.m_DpIdentifier.NameElementId,
                                                                     function);
                  }
               }
               else {
                  Function function = instance.m_FunctionType;
                  {
                     PropertyExtend[] propertiesExtend = instance.m_PropertiesExtend;
                     // Only the first property name is mapped, even when the entry holds several.
                     if (0 < propertiesExtend.Length) {
                        PropertyExtend propertyExtend = propertiesExtend[0];

                        // Without a mapper nothing is resolved, and the result keeps dpIdOrig with
                        // no message set.
                        if (!object.ReferenceEquals(null, propertyExtend.m_Mapper)) {
                           Rule rule = null;
                           if (_true == propertyExtend.m_Mapper.TryGetValue(propertyExtend.m_PropertyNameCut, out rule)) {

                              // The rule is applied to the instance's datapoint part. function1To
                              // is the mapped target name, or null, in which case the result keeps
                              // dpIdOrig.
                              string dpFirstMapped = instance.m_DpId.NameDpIdAndAbove;
                              PropertyBase propertyBase = null;
                              string expando = default(string);
                              string function1To = HelperFunc.MapForRule(invSrv, control, cmi, null, dpFirstMapped, function, propertyExtend.m_Function, rule, ref propertyBase, null, ref expando);

                              if (!object.ReferenceEquals(null, function1To)) {
                                 object[] arrArgs;
                                 // The config-and-below part of the requested identifier is
                                 // appended. For example, target "A" with suffix "B" is resolved
                                 // as "A:B". With no suffix, the target name is resolved alone.
                                 string postAddSuffix = dpIdOrig.NameConfigTypeAndBelow;

                                 if (object.ReferenceEquals(null, postAddSuffix)) {
                                    arrArgs = new object[0];
                                    dpProperty.m_DpIdentifier = Engine.resolveName(function1To, arrArgs);
                                 }
                                 else {
                                    arrArgs = new object[] { function1To, postAddSuffix };
                                    dpProperty.m_DpIdentifier = Engine.resolveName("{0}:{1}", arrArgs);
                                 }
                                 dpProperty.m_DpIdentifier.TransferIgnoreScaling(dpIdOrig);

                                 // An empty result is reported as message 525 with the identifier
                                 // as its argument, and property resolution is skipped.
                                 if (_true == dpProperty.m_DpIdentifier.IsEmpty) {
                                    arrArgs = new object[1] { dpProperty.m_DpIdentifier };
                                    cmi.SetClientMessageEx(525, arrArgs);
                                 } else if (_true == resolveProperty) {
                                    dpProperty = HelperFunc.ResolveDpPropertyIntern(invSrv, control,
                                                                                    dpProperty,
                                                                                    function1To,
                                                                                    true,
                                                                                    propertyExtend.m_PropertyNameCut,
                                                                                    propertyExtend.m_Function);
                                 }
                              }
                           } else {
                              // The property name has no rule in the mapper: message 1007 gets the
                              // property's function name, the instance's function name and the cut
                              // property name.
                              object[] args = new object[3] {
                                propertyExtend.m_Function.Name,
                                function.m_FunctionId.Name,
                                propertyExtend.m_PropertyNameCut
                              };
                              cmi.SetClientMessageEx(1007, args);
                           }
                        }
                     } else {
                        // An empty property list means that the function's default property is
                        // used. For example, datapoint "Dp1" with default property "Value"
                        // resolves "Dp1.Value".
                        string defaultProperty = function.DefaultProperty;
                        if (!object.ReferenceEquals(null, defaultProperty)) {
                           object[] args = new object[] { instance.m_DpId.Name, defaultProperty };
                           DpIdentifier dpId = Engine.resolveName("{0}.{1}", args);
                           dpProperty.m_DpIdentifier = dpId;
                           if (_true == dpId.IsEmpty) {
                              object[] args1 = new object[1] { dpProperty.m_DpIdentifier };
                              cmi.SetClientMessageEx(525, args1);
                           } else if (_true == resolveProperty) {
                              dpProperty = HelperFunc.ResolveDpPropertyIntern(invSrv, control,
                                                                              dpProperty,
                                                                              dpProperty.m_DpIdentifier.Name,
                                                                              false,
                                                                              defaultProperty,
                                                                              function);
                              // The ignore-scaling setting is copied only on this
                              // property-resolving path. With resolveProperty false, the
                              // identifier is returned without it.
                              dpProperty.m_DpIdentifier.TransferIgnoreScaling(dpIdOrig);
                           }
                        }
                        else {
                           // A function without a default property cannot be resolved, which gives
                           // message 1006 with the function id.
                           object[] args = new object[1] { function.m_FunctionId };
                           cmi.SetClientMessageEx(1006, args);
                        }
                     }
                  }
               }
            } else {
               // A failure stored at construction is copied into the caller's message, and the
               // result keeps dpIdOrig.
               cmi.Assign(instance.m_ClientMessageImpl);
            }
         } else {
            // A null entry (no instance found) makes the result empty. Its original name is first
            // overwritten with its current name.
            ref readonly string name = ref dpProperty.DpIdentifier._name;
            ref string nameOriginal = ref dpProperty.DpIdentifier._nameOriginal;
            nameOriginal = name; // copy back
            dpProperty.DpIdentifier._isEmpty = true;
         }

         return dpProperty;
      }

      #endregion resolveDpProperty--------------------------------------------------------------------------------------

      /// <param name="indexOrig">Original position within an input-array; -1 denotes an external call</param>
      private void addDpIdentifier(IInvCascadeServer invSrv, DpIdentifier dpId, int indexOrig, ref eControl control) {
         // Classifies one identifier by the RegexDpId groups (parameter, alias, CNS or other) and
         // appends an entry for it. Every normal return adds one entry, which may be a null
         // placeholder. control is passed by reference because the semantic-property path adds a
         // flag that the caller keeps.
         const bool _true = true;
         Match match;
         DpIdentifier dpIdResolved;
         ClientMessageImpl cmi = null;

         // An identifier without a name is first resolved from its id. If it still has no name, it
         // becomes a no-instance entry.
         if (object.ReferenceEquals(null, dpId.Name)) {
            dpId = Engine.resolveDpId(dpId);
            if (object.ReferenceEquals(null, dpId.Name)) {
               addInstanceNoDpId(invSrv, dpId, indexOrig, control);
               return;
            }
         }

         string dpIdName = dpId.Name;
         match = DpIdentifier.RegexDpId.Match(dpIdName);

         // Parameter form with a type-level property part: the whole name is resolved at once, and
         // the CNS or function path below is skipped.
         if (_true == match.Groups["ParaSysDp"].Success) {

            if (_true == match.Groups["PropertyAndBelowType"].Success) {

               string system = match.Groups["ParaSysDp"].Value;
               string dpeAppendix = match.Groups["ParaDpe"].Value;
               string conf = null;
               string details = null;
               string attributes = null;

               int dpeAppendixLen = dpeAppendix.Length;
               // An appendix ending in ']' is matched again with the indexed regex. If that match
               // succeeds, its config, detail and attribute groups replace the ones from the main
               // match.
               if (dpeAppendixLen > 0 && ']' == dpeAppendix[dpeAppendixLen - 1]) {
                  Match matchArrayIndexed = DpIdentifier.__regexParaDpeIndexed.Match(dpeAppendix);
                  if (matchArrayIndexed.Success) {
                     dpeAppendix = matchArrayIndexed.Groups["ParaDpe"].Value;
                     conf = matchArrayIndexed.Groups["ParaConfig"].Value;
                     details = matchArrayIndexed.Groups["ParaDetail"].Value;
                     attributes = matchArrayIndexed.Groups["ParaAttr"].Value;
                  } else {
                     conf = match.Groups["ParaConfig"].Value;
                     details = match.Groups["ParaDetail"].Value;
                     attributes = match.Groups["ParaAttr"].Value;
                  }
               } else {
                  conf = match.Groups["ParaConfig"].Value;
                  details = match.Groups["ParaDetail"].Value;
                  attributes = match.Groups["ParaAttr"].Value;
               }

               // The full name is resolved together with its parts. An empty result becomes a
               // no-instance entry, and nothing else is added.
               dpId = Engine.resolveNameSmart(dpId.Name, system, dpeAppendix, conf, details, attributes);
               if (_true == dpId.IsEmpty) {
                  addInstanceNoDpId(invSrv, dpId, indexOrig, control);
                  return;
               }
               if (!match.Groups["ParaSystem"].Success) {
                  dpId.internalName = SystemLookup.OwnSystem.Name + dpId.Name;
               }
               m_Instances.Add(new Instance(dpId, indexOrig));
               return;
            }

            // A parameter name without a type-level part resolves only its datapoint and continues
            // at the shared checks below.
            object[] args = new object[0] { };
            dpIdResolved = Engine.resolveName(match.Groups["ParaSysDp"].Value, args);
         } else if (_true == match.Groups["AliasSysDpDpe"].Success) {

            // Alias form: the whole name is resolved from the alias and its config parts. No
            // system prefix is added, and the entry is final.
            string alias = match.Groups["AliasSysDpDpe"].Value;
            string conf = match.Groups["ParaConfig"].Value;
            string details = match.Groups["ParaDetail"].Value;
            string attributes = match.Groups["ParaAttr"].Value;

            dpId = Engine.resolveAlias(dpId.Name, alias, conf, details, attributes);

            if (_true == dpId.IsEmpty) {
               addInstanceNoDpId(invSrv, dpId, indexOrig, control);
               return;
            }
            m_Instances.Add(new Instance(dpId, indexOrig));
            return;
         } else if (_true == match.Groups["CnsSysDp"].Success) {

            // CNS form: the key is built as in resolveDpIdParaOrCns, and the function hierarchy
            // group is passed on.
            string nnameCns = string.Format(CultureInfo.InvariantCulture,
               "{0}.{1}:{2}",
               match.Groups["CnsSystem"].Value,
               match.Groups["CnsView"].Value,
               match.Groups["CnsTree"].Value);

            string export = null;
            cmi = null;
            dpIdResolved = Engine.resolveCns(nnameCns, match.Groups["FunctionHierarchy"], ref export, ref cmi);

            // A message from the CNS lookup becomes this item's entry, and the unresolved
            // identifier is kept for reporting.
            if (!object.ReferenceEquals(null, cmi)) {
               m_Instances.Add(new Instance(dpId, indexOrig, cmi));
               return;
            }

            // A null result without a message is reported as message 1168 with the CNS key.
            if (object.ReferenceEquals(null, dpIdResolved)) {
               object[] args = new object[1] { nnameCns };
               cmi = new ClientMessageImpl(1168, args);
               m_Instances.Add(new Instance(dpId, indexOrig, cmi));
               return;
            }
         } else {
            // A name with neither a system nor a config part matches no known form and becomes a
            // no-instance entry.
            if (_true != match.Groups["ParaSystem"].Success && _true != match.Groups["ParaConfig"].Success) {
               addInstanceNoDpId(invSrv, dpId, indexOrig, control);
            }
            else {
               // An identifier that arrives already resolved is kept. Only an empty one is
               // resolved by name.
               if (_true == dpId.IsEmpty) {
                  object[] args = new object[] { };
                  dpId = Engine.resolveName(dpId.Name, args);
               }
               if (_true == dpId.IsEmpty) {
                  addInstanceNoDpId(invSrv, dpId, indexOrig, control);
               } else {
                  if (!match.Groups["ParaSystem"].Success) {
                     dpId.internalName = SystemLookup.OwnSystem.Name + dpId.Name;
                  }
                  m_Instances.Add(new Instance(dpId, indexOrig));
               }
            }
            return;
         }

         // Both the parameter path and the CNS path reach here with dpIdResolved set. An empty
         // result marks the caller's identifier empty before it is reported.
         if (_true == dpIdResolved.IsEmpty) {
            dpId._isEmpty = true;
            addInstanceNoDpId(invSrv, dpId, indexOrig, control);
            return;
         }
         // Only parameter names without an explicit system get the own system prefix. CNS results
         // are kept as the lookup returned them.
         if (!match.Groups["ParaSystem"].Success && !match.Groups["CnsSysDp"].Success) {
            dpIdResolved.internalName = SystemLookup.OwnSystem.Name + dpIdResolved.Name;
         }

         // A type-level part is appended to the resolved datapoint name. For example, "Dp1" with
         // suffix "x" is resolved as "Dp1.x" with its config parts.
         if (_true == match.Groups["PropertyAndBelowType"].Success) {

            string suffix = match.Groups["PropertyAndBelowType"].Value;
            object[] arrArgs = new object[2] { dpIdResolved.Name, suffix };
            string name = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", arrArgs);

            string conf = match.Groups["ParaConfig"].Value;
            string details = match.Groups["ParaDetail"].Value;
            string attributes = match.Groups["ParaAttr"].Value;

            dpId = Engine.resolveNameSmart(name, dpIdResolved.Name, suffix, conf, details, attributes);

            if (_true == dpId.IsEmpty) {
               addInstanceNoDpId(invSrv, dpId, indexOrig, control);
               return;
            }
            m_Instances.Add(new Instance(dpId, indexOrig));
            return;
         }

         // A semantic property part needs a function lookup. The added flag stays set in the
         // caller's control for the remaining items and for the later attribute step.
         if (_true == match.Groups["PropertyAndBelowSem"].Success) {
            control = control | eControl.TroubleOnNoAttributes;
            addDpeIdentifier(invSrv, dpIdResolved, indexOrig, match.Groups["PropertyAndBelowSem"].Value);
            return;
         }

         // With AssertVisibility, the entry is given a function and an empty property list, so
         // resolveDpProperty will go to the default property.
         if (0 != (control & eControl.AssertVisibility)) {
            addDpeIdentifier(invSrv, dpIdResolved, indexOrig, null);
            return;
         }

         // With none of the cases above, the resolved datapoint is stored as a plain entry without
         // function data.
         m_Instances.Add(new Instance(dpIdResolved, indexOrig));
      }

      /// <summary>
      /// Looks up the function type of dpId. A found function gives an entry with one property or
      /// none; otherwise message 1004 is stored and sent as a warning.
      /// </summary>
      private void addDpeIdentifier(IInvCascadeServer invSrv, DpIdentifier dpId, int indexOrig, string propertyName) {
         Function functionType = null;
         FunctionId functionId = null;

         functionType = HelperFunc.ResolveTypeFunctionForInstance(dpId, ref functionId);
         if (!object.ReferenceEquals(null, functionType)) {
            PropertyExtend[] propertiesExtend;
            if (!object.ReferenceEquals(null, propertyName)) {
               propertiesExtend = new PropertyExtend[] { new PropertyExtend(propertyName) };
            } else {
               propertiesExtend = new PropertyExtend[0];
            }
            m_Instances.Add(new Instance(dpId, indexOrig, functionType, propertiesExtend));
         } else {
            object[] args = new object[2] { functionId.Name, dpId };
            addInstanceClientMessage(invSrv, dpId, indexOrig, 1004, args);
         }
      }

      private void addInstanceGenuine(IInvCascadeServer invSrv, DpIdentifier dpId, int indexOrig) {
         this.m_Instances.Add(new Instance(dpId, indexOrig));
      }

      private void addInstanceProperty(IInvCascadeServer invSrv, DpIdentifier dpId, int indexOrig, Function functionType, PropertyExtend[] propertiesExtend) {
         this.m_Instances.Add(new Instance(dpId, indexOrig, functionType, propertiesExtend));
      }

      /// <summary>
      /// Stores the message on the entry and, when a server is given, also sends it to the cascade
      /// as a warning with the same number and arguments.
      /// </summary>
      private void addInstanceClientMessage(IInvCascadeServer invSrv, DpIdentifier dpId, int indexOrig, int gmsErrorNr, params object[] arr) {
         this.m_Instances.Add(new Instance(dpId, indexOrig, gmsErrorNr, arr));
         if (!object.ReferenceEquals(null, invSrv)) {
            ((ICascade)invSrv).addWarning(gmsErrorNr, arr);
         }
      }

      private void addInstanceClientMessageImpl(IInvCascadeServer invSrv, DpIdentifier dpId, int indexOrig, ClientMessageImpl cmi) {
         this.m_Instances.Add(new Instance(dpId, indexOrig, cmi));
      }

      /// <summary>
      /// Adds exactly one entry for a missing instance. It is a message entry only when both
      /// TroubleOnNoInstance and TroubleSoft are set; otherwise it is null. TroubleLog adds a log
      /// entry only under TroubleOnNoInstance.
      /// </summary>
      private void addInstanceNoDpId(IInvCascadeServer invSrv, DpIdentifier dpId, int indexOrig, eControl control) {
         if (0 != (control & eControl.TroubleOnNoInstance)) {
            if (0 != (control & eControl.TroubleSoft)) {
               object[] arr = new object[1] { dpId };
               addInstanceClientMessage(invSrv, dpId, indexOrig, 525, arr);
            }
            else {
               // The null keeps the list position, so later entries still line up with their
               // index.
               this.m_Instances.Add(null);
            }
            if (0 != (control & eControl.TroubleLog)) {
               object[] arr = new object[1] { dpId };
               ((IException)invSrv).addException(Siemens.Pvss.Mgr.Trace.ePrio._warning, null, 525, arr);
            }
         }
         else {
            this.m_Instances.Add(null);
         }
      }

      /// <summary>
      /// Runs only when ResolveAttributes is set. It loads attributes for each valid entry that has
      /// none yet and hands them to every entry with the same datapoint, so each datapoint is
      /// fetched from the cache once.
      /// </summary>
      private void ctorResolveAttributes(IInvCascadeServer invSrv, eControl control) {

         if (0 != (control & eControl.ResolveAttributes)) {
            Dict1GenConfig dpeAttributesGenCfg = null;
            ClientMessageImpl cmi = null;

            foreach (Instance instance in m_Instances) {
               // Entries that are null, failed, or already filled by an earlier pass of the inner
               // loop are skipped.
               if (!object.ReferenceEquals(instance, null)
               && object.ReferenceEquals(null, instance.m_ClientMessageImpl)
               && object.ReferenceEquals(null, instance.m_Attributes)) {
                  DpIdentifier dpId = instance.m_DpId.ToDpId();

                  if (object.ReferenceEquals(null, instance.m_FunctionType)) {
                     FunctionId functionType = null;
                     // The looked-up function is stored on the entry, so resolveDpProperty can use
                     // it later without another lookup.
                     instance.m_FunctionType = HelperFunc.ResolveTypeFunctionForInstance(dpId, ref functionType);
                  }

                  cmi = null;
                  Function function = instance.m_FunctionType;
                  // Entries whose type has no function get no attributes, and no message is set.
                  if (object.ReferenceEquals(null, function)) {
                     continue;
                  }
                  // dpeAttributesGenCfg stays null for every call here, so the cache lookup gets
                  // no generated config.
                  Attributes attributes = HelperFunc.GetAttributesFromCache(function.m_ManagedType,
                                                                            function.m_DefaultProperty,
                                                                            dpId,
                                                                            dpeAttributesGenCfg,
                                                                            ref cmi);
                  if (!object.ReferenceEquals(cmi, null)) {
                     if (0 != (control & eControl.TroubleSoft)) {
                        // Without TroubleSoft the failure is not stored, and the entry keeps null
                        // attributes. It is then logged only when TroubleLog is set.
                        instance.m_ClientMessageImpl = cmi;
                     }
                     if (0 != (control & eControl.TroubleLog)) {
                        ((IException)invSrv).addException(Siemens.Pvss.Mgr.Trace.ePrio._warning, null, cmi);
                     }
                  }
                  else {
                     // The whole list is scanned, including the current entry, so every entry
                     // whose datapoint part matches shares the same attributes object.
                     for (int j = 0; j < m_Instances.Count; j++) {
                        Instance instanceOther = m_Instances[j];
                        if (!object.ReferenceEquals(instanceOther, null) &&
                              DpIdentifier.DpIdAndAboveEquals(instanceOther.m_DpId, dpId)) {
                           instanceOther.m_Attributes = attributes;
                           if (!object.ReferenceEquals(instanceOther.m_PropertiesExtend, null)) {
                              PropertyExtend[] propertiesExtend = instanceOther.m_PropertiesExtend;
                              int i = 0;
                              if (0 < propertiesExtend.Length) {
                                 // With TroubleMakeFalseIfParsedOkay set, each property is parsed
                                 // in non-genuine mode.
                                 bool nonGenuine = 0 != (control & eControl.TroubleMakeFalseIfParsedOkay);
                                 // The do-while is safe only because of the length check above.
                                 // Each property of the matching entry is parsed against the
                                 // shared attributes.
                                 do {
                                    PropertyExtend propertyExtend = propertiesExtend[i];
                                    HelperFunc.ResolveSemanticSyntax(invSrv, instanceOther.m_FunctionType, attributes, propertyExtend, nonGenuine);
                                    ++i;
                                 } while (i < propertiesExtend.Length);
                              }
                           }
                        }
                     }

                  }
               }
            }
         }
      }

      #endregion accessors----------------------------------------------------------------------------------------------

      #endregion class--------------------------------------------------------------------------------------------------
   }
}
