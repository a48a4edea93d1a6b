/*
 * Serves the engine's incoming invocation objects: internal manager triggers, native manager
 * setup, user and context checks, tracing, and data point reads, writes, subscriptions, resolution
 * and import or copy continuations. Most bl handlers lock the invocation with increment(true) and
 * resolve the data point identifier, either from the parameter or through CNS. They then take the
 * type function and cached attributes, store the results on the invocation and finish with
 * replyWhenDone or replyOnAbort. Authorization handlers reply through
 * Facade.Singleton.enqueueReply1 instead. The cont methods continue a request after a bl handler
 * or a helper step and are what actually fill the result fields.
 */
namespace Siemens.Pvss.Mgr.Intern {
    using Siemens.Pvss.Mgr.Auth;
    using Siemens.Pvss.Mgr.Mngr;
    using Siemens.Pvss.Mgr.Types;
    using Siemens.Pvss.Mgr.Trace;

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using Siemens.Pvss.Types;

    using Siemens.Gms.Mgr.Dp;
    using Siemens.Gms.Mgr.Func;

    using Siemens.Pvss.Mgr.Dp;

    using Siemens.Gms.Security.PlugIn;
    using System.Globalization;

    public partial class Engine : IPvssMgrEngine
    {
        /// <summary>
        /// Dispatches on m_TriggerEnum to the matching trigger routine. Any exception, including
        /// NotImplementedException for an unlisted trigger, is wrapped, sent via replyOnAbort, and
        /// the method returns before replyWhenDone. AlarmCheckCNS runs in two phases told apart by
        /// m_Strings: when null it starts the queries, otherwise it evaluates their results.
        /// </summary>
        private void blIMngrTriggerInternals(Mngr.InvSrvMngrTriggerInternals invSrv) {
            Boolean onHotlink = false;
            // A fresh Progress object is attached before dispatch, so every trigger routine
            // reports into a new progress rather than one left from an earlier run.
            invSrv.m_Progress = new Progress();

            try {
                switch (invSrv.m_TriggerEnum) {
                case Mngr.eTrigger.AlarmCheckHistoricalDevices:
                    triggerCheckAddressConfig(invSrv);
                    break;
                case Mngr.eTrigger.AlarmCheckCNS:
                    // First phase: the invocation is locked and one read query is issued per
                    // online system.
                    if (invSrv.m_Strings == null) {
                        // first trigger: query the external nodes of all online systems
                        invSrv.increment(true); // lock
                        // Example: with three systems online, three queries are started and
                        // m_CountExternalNodes ends at 3, one count per successfully issued query.
                        foreach (DpIdentifier systemBusy in SystemLookup.AllSystemsOnline) {
                            // initiate query on device GMS_ExternalNodes
                            bool syncSuccess = Facade.Singleton.doIDpReadQuery(invSrv,
                                String.Format(CultureInfo.InvariantCulture, "SELECT '.Nodes:_online.._value' FROM '*' REMOTE '{0}' WHERE _DPT = \"GMS_ExternalNodes\"",
                                systemBusy._name));

                            // A false return from doIDpReadQuery is a synchronous failure. The
                            // throw aborts the whole trigger through the catch below, even though
                            // queries for earlier systems were already issued.
                            if (syncSuccess) {
                                ++invSrv.m_CountExternalNodes;
                            }
                            else {
                                throw new ApplicationException("Synchronous failure calling IDp::ReadQuery()");
                            }
                        }
                        // Copies the function ids of the invocation's own system into a new list
                        // held by the invocation for the later phase.
                        invSrv.m_FunctionIds = new List<FunctionId>(Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, false));
                    }
                    else {
                        // last trigger
                        onHotlink = triggerCheckCns(invSrv);
                    }
                    // The second phase stores the result of triggerCheckCns in onHotlink. It is
                    // the only path that can set it, so every other trigger replies with false.
                    break;
                case Mngr.eTrigger.CheckTypeFunction:
                    triggerCheckTypeFunctions(invSrv);
                    break;
                case Mngr.eTrigger.CheckSemanticFunction:
                    triggerCheckSemanticFunctions(invSrv);
                    break;
                case Mngr.eTrigger.CheckConsistency:
                    triggerCheckConsistency(invSrv);
                    break;
                case Mngr.eTrigger.FixBeforeDplExport:
                    triggerFixBeforeDplExport(invSrv);
                    break;
                case Mngr.eTrigger.ReportFunction:
                    triggerReportFunctions(invSrv);
                    break;
                case Mngr.eTrigger.ReportCustomization:
                    triggerReportCustomization(invSrv);
                    break;
                case Mngr.eTrigger.ReportSessConnSub:
                    triggerReportSessConnSub(invSrv);
                    break;
                case Mngr.eTrigger.UnitTest:
                    triggerUnitTest(invSrv);
                    break;
                case Mngr.eTrigger.CheckMissingDirty:
                    triggerCheckMissingDirty(invSrv);
                    break;
                default:
                    // Reaching here throws, which the catch turns into an abort reply naming the
                    // unsupported trigger.
                    throw new NotImplementedException(invSrv.m_TriggerEnum.ToString());
                }

            }
            catch (Exception ex) {
                PvssMgrException pmEx = PvssMgrException.Create(ex);     // Only to abort if exception was not handled
                invSrv.replyOnAbort(pmEx);
                return;
            }

            // Reached only when no exception occurred.
            invSrv.replyWhenDone(onHotlink); // Simple reply for all triggers
        }

        /// <summary>
        /// Hands the native manager pointer held in Dispatcher.s_pManager to the native layer. The
        /// unsafe context is needed for that pointer, and no reply is produced.
        /// </summary>
        unsafe private void blIMngrSetRunningEvent(InvBaseSetRunningEvent invSrv) {
			
			global::NativeHalf.ConnectManager(Dispatcher.s_pManager);
			// no return
		}

        /// <summary>
        /// Forwards the requested trace level to the native layer without sending a reply.
        /// </summary>
        private void blIMngrSetEtmTraceLevel(InvBaseSetEtmTraceLevel invSrv) {
            NativeHalf.SetEtmTraceLevel(invSrv.m_Level);
            // no return
        }

        /// <summary>
        /// Asks the native layer for the current user id and replies with it and no error. On
        /// failure, the reply carries user id 0 together with the wrapped exception, so the caller
        /// still receives one reply.
        /// </summary>
        private void blIAuthGetUserId(InvSrvAuthGetUserId invSrv) {
            try {
                UInt16 userId = NativeHalf.UserIdCurrent();

                var invRplAuthGetUserId = new InvRplAuthGetUserId(invSrv, userId, null);
                Facade.Singleton.enqueueReply1(invRplAuthGetUserId);
            }
            catch (Exception ex) {
                PvssMgrException pmEx = PvssMgrException.Create(ex);
                var invRpl = new InvRplAuthGetUserId(invSrv, 0, pmEx);
                Facade.Singleton.enqueueReply1(invRpl);
            }
        }

        private void blIAuthIsUserEnabled(InvSrvAuthIsUserEnabled invSrv) {
            try {
                // Only a native result of exactly 1 counts as enabled; any other value, such as 0
                // or 2, yields false.
                Byte sysEnable = NativeHalf.IsUserEnabled(invSrv.m_UserId) == 1 ? (Byte)1 : (Byte)0;

                var invRplAuthIsUserEnabled = new InvRplAuthIsUserEnabled(invSrv, sysEnable != 0, null);
                Facade.Singleton.enqueueReply1(invRplAuthIsUserEnabled);

            }
            catch (Exception ex) {
                PvssMgrException pmEx = PvssMgrException.Create(ex);
                // On failure, the reply reports the user as not enabled and carries the wrapped
                // exception.
                var invRpl = new InvRplAuthIsUserEnabled(invSrv, false, pmEx);
                Facade.Singleton.enqueueReply1(invRpl);
            }
        }

        /// <summary>
        /// Replies whether a context operation may be used. Because valid starts true, the
        /// comparison runs the check only when IncludeCcomStackServer is true; otherwise the reply
        /// is true without examining the context.
        /// </summary>
        private void blIAuthCheckContext(InvSrvAuthCheckContext invSrv) {
            Boolean valid = true;

            // check if the context is signed
            if (valid == Facade.Singleton.IncludeCcomStackServer) {
                ContextOperation contOp = invSrv.m_ContextToCheck;
                // The signature is verified first; the session lookup runs only for a correctly
                // signed context.
                valid = contOp.verifySignature();
                if (valid == true) {
                    Guid sessId;
                    sessId = contOp.SessionId;
                    // check if the requested session is in the list of logged on sessions
                    valid = Facade.Singleton.SessionManager.TryGetSession(sessId) != null;
                }
            }

            var invRplAuthVerifyContext = new InvRplAuthCheckContext(invSrv, valid, null);
            Facade.Singleton.enqueueReply1(invRplAuthVerifyContext);
        }
        
        /// <summary>
        /// Forwards the trace request together with its session name to Trace.
        /// </summary>
        private void blITraceTrace(InvTraceTrace invSrv) {

            Trace(invSrv, invSrv.m_SessionName);
        }
        
        /// <summary>
        /// Reads the attributes of one data point. The request is locked, its identifier resolved
        /// and written back, read access checked, then the reduced type function resolved and the
        /// cached attributes looked up. A CNS problem, an empty identifier or an unknown reduced
        /// type ends in a PvssMgrException, which the catch blocks turn into replyOnAbort.
        /// </summary>
        private void blIDp2ReadAttributes(InvSrvDp2ReadAttributes invSrv) {
            ClientMessageImpl clientMessage = null;
            try {
                invSrv.increment(true); // lock
                const Boolean onHotlink = true;

                clientMessage = null;
                // The resolved identifier replaces the requested one, so authorization, the
                // lookups and the reply all use the resolved data point.
                invSrv.m_DpIdentifier = HelperSem.resolveDpIdParaOrCns(invSrv.m_DpIdentifier, ref clientMessage);
                if (clientMessage != null) { // "from CNS"
                    throw PvssMgrException.CreateWithClientMessage(null, clientMessage);
                }

				DpIdentifier[] dpIdentifier = new DpIdentifier[1];
				dpIdentifier[0] = invSrv.m_DpIdentifier;
                // Authorization takes an array, so the single identifier is wrapped in a
                // one-element array; it runs before the emptiness check below.
                HelperAuthorization.authorizationDpeAccess(invSrv, DPE_AccessType.Read, dpIdentifier);
                if (!invSrv.m_DpIdentifier.IsEmpty) {
                    // Get the reduced type function of the instance
                    ReducedFunction types = HelperFunc.ResolveReducedTypeFunctionForInstance(invSrv.m_DpIdentifier, ref invSrv.m_FunctionId);
                    if ((Object)types != null) {
                        // Looks up the attributes for the data point using the function's managed
                        // type and default property; a returned client message means the lookup
                        // failed.
                        Attributes attributes = HelperFunc.GetAttributesFromCache(types.m_ManagedType, types.m_DefaultProperty, invSrv.m_DpIdentifier, null, ref clientMessage);
                        if (clientMessage != null) { // "from CNS"
                            throw PvssMgrException.CreateWithClientMessage(null, clientMessage);
                        }
                        // Stores the attributes on the request and issues a reply through the
                        // continuation, passing false for onHotlink.
                        contAttrIDp2ReadAttribute(invSrv, false, attributes);

                        PvssMgrException pmEx = null; // only to abort if exception was not handled
                        if (pmEx != null) {
                            invSrv.replyOnAbort(pmEx);
                        }
                        else {
                            invSrv.replyWhenDone(onHotlink);
                        }
                    }
                    else {
                        // Parameters are the function id name followed by the data point
                        // identifier.
                        object[] messageParameters = { invSrv.m_FunctionId.Name, invSrv.m_DpIdentifier }; // DPE '{0}' has reduced type '{1}')
                        throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_INSTANCE_HAS_SOME_UNKNOWN_FUNCTION, messageParameters);
                    }
                }
                else { // invSrv.m_DpIdentifier.IsEmpty, e.g. cns resolves to ""
                    // An empty identifier, for example a CNS name resolving to nothing, is
                    // reported as a missing data point.
                    object[] messageParameters = { invSrv.m_DpIdentifier }; // DP '{0}' does not exist
                    throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_DP_NOT_EXISTING_STATIC_ERROR, messageParameters);
                }
            }
            catch (PvssMgrException ex) {
				// A PvssMgrException already carrying a client message is passed to the abort
				// reply unchanged; other exceptions are wrapped first.
				PvssMgrException pmEx = ex;
                invSrv.replyOnAbort(pmEx);
            }
            catch (Exception ex) {
                PvssMgrException pmEx = PvssMgrException.Create(ex);
                invSrv.replyOnAbort(pmEx);
            }
        }

        /// <summary>
        /// Stores the read attributes on the request, then replies with the given onHotlink flag.
        /// </summary>
        private void contAttrIDp2ReadAttribute(InvSrvDp2ReadAttributes invSrv, Boolean onHotlink, Attributes attributes) {
            PvssMgrException pmEx = null;
            invSrv.m_Attributes = attributes;
            if (pmEx != null) {
                invSrv.replyOnAbort(pmEx);
            }
            else {
                invSrv.replyWhenDone(onHotlink);
            }
        }

        /// <summary>
        /// Writes new attributes of a data point. It validates them, hands them with the old
        /// attributes and function to HelperDp.WriteAttributes, then launches the dropper that
        /// collects the resulting simple data point sets. A failure is both recorded on the request
        /// at ERROR priority and sent as an abort reply.
        /// </summary>
        private void contAttrIDp2WriteAttribute(InvSrvDp2WriteAttributes invSrv, Boolean onHotlink, Function function, Attributes attrOld) {
            PvssMgrException pmEx = null; // write

            var dropper = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
            // The string handler is bound to the dropper, so anything WriteAttributes produces
            // through it is gathered for the launch below.
            var handler = new HndlString01(dropper);
			Attributes attributes = invSrv.m_Attributes;
			// The choice between the two validations depends on all four enum fields. Example: if
			// type, subtype, discipline and subdiscipline are all UInt32.MaxValue, semantic
			// validation runs. If any one field, such as the discipline, holds 5, instance
			// validation runs instead.
			if (UInt32.MaxValue == attributes.TypeUInt && UInt32.MaxValue == attributes.SubTypeUInt && UInt32.MaxValue == attributes.DisciplineUInt && UInt32.MaxValue == attributes.SubDisciplineUInt) {
				// No enum value is known, a file import with new enum values must be possible.
				invSrv.m_Attributes.validateForSemantic();
			}
			else {
				invSrv.m_Attributes.validateForInstance();
			}

            // The last argument passed as false; a non-null result reports the write as failed.
            ClientMessageImpl clientMessage = HelperDp.WriteAttributes(invSrv, function, attrOld, attributes, handler, false);
            if (clientMessage != null) {
                invSrv.addException(ePrio.ERROR, null, clientMessage);
                pmEx = PvssMgrException.CreateWithClientMessage(null, clientMessage);
            }
            VisitFmt visitFmt = null;
            Progress progress = null;
            // The dropper is launched with no format visitor and no progress, and this happens
            // even when the write returned a client message; only the reply then differs.
            dropper.launch(visitFmt, progress);
            if (pmEx != null) {
                invSrv.replyOnAbort(pmEx);
            }
            else {
                invSrv.replyWhenDone(onHotlink);
            }
        }

        /// <summary>
        /// Reads properties of one data point using the full type function of the instance. It
        /// follows the same resolve, check and lookup sequence as the attribute read and passes the
        /// type and attributes on to contAttrIDp2ReadProperties1.
        /// </summary>
        private void blIDp2ReadProperties1(InvSrvDp2ReadProperties1 invSrv) {
            ClientMessageImpl clientMessage = null;
            try {
                invSrv.increment(true); // lock
                const Boolean onHotlink = true;

                clientMessage = null;
                // The resolved identifier is written back to the request before any other step.
                invSrv.m_DpId = HelperSem.resolveDpIdParaOrCns(invSrv.m_DpId, ref clientMessage);
                if (clientMessage != null) { // "from CNS"
                    throw PvssMgrException.CreateWithClientMessage(null, clientMessage);
                }
                if (!invSrv.m_DpId.IsEmpty) {
                    // functionIdHack is filled by the type function lookup and used only to name
                    // the function in the error below.
                    FunctionId functionIdHack = null;
                    Function type = HelperFunc.ResolveTypeFunctionForInstance(invSrv.m_DpId, ref functionIdHack);
                    if ((Object)type != null) {
                        Attributes attributes = HelperFunc.GetAttributesFromCache(type.m_ManagedType, type.m_DefaultProperty, invSrv.m_DpId, null, ref clientMessage);
                        if (clientMessage != null) { // "from CNS"
                            throw PvssMgrException.CreateWithClientMessage(null, clientMessage);
                        }
                        // The continuation resolves the property names and passes the request on
                        // to contIDp2ReadProperties1.
                        contAttrIDp2ReadProperties1(invSrv, type, attributes);

                        PvssMgrException pmEx = null; // only to abort if exception was not handled
                        if (pmEx != null) {
                            invSrv.replyOnAbort(pmEx);
                        }
                        else {
                            invSrv.replyWhenDone(onHotlink);
                        }
                    }
                    else { // no type function for the DPE
                        // Parameters are the function id name followed by the data point
                        // identifier.
                        object[] messageParameters = { functionIdHack.Name, invSrv.m_DpId }; // DPE '{0}' has reduced type '{1}')
                        throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_INSTANCE_HAS_SOME_UNKNOWN_FUNCTION, messageParameters);
                    }
                }
                else { // invSrv.m_DpId.IsEmpty, e.g. cns resolves to ""
                    // An empty identifier, for example a CNS name resolving to nothing, is
                    // reported as a missing data point.
                    object[] messageParameters = { invSrv.m_DpId }; // DP '{0}' does not exist
                    throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_DP_NOT_EXISTING_STATIC_ERROR, messageParameters);
                }
            }
            catch (PvssMgrException ex) {
				PvssMgrException pmEx = ex;
                invSrv.replyOnAbort(pmEx);
            }
            catch (Exception ex) {
                PvssMgrException pmEx = PvssMgrException.Create(ex);
                invSrv.replyOnAbort(pmEx);
            }
        }

        /// <summary>
        /// Stores attributes and type function on the request and builds the list of properties to
        /// read. Missing attributes raise ERR_CACHE_FOR_CNS_ATTRIBUTE_MISSING. A missing function
        /// raises ERR_INSTANCE_HAS_SOME_UNKNOWN_FUNCTION naming the data point type, and is checked
        /// only after the attributes have been stored.
        /// </summary>
        private void contAttrIDp2ReadProperties1(InvSrvDp2ReadProperties1 invSrv, Function function, Attributes attributes) {
            if (attributes == null) {
                object[] messageParameters = { invSrv.m_DpId }; // No attributes for DP '{0}'
                throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_CACHE_FOR_CNS_ATTRIBUTE_MISSING, messageParameters);
            }
            invSrv.m_Attributes = attributes;

            if (function == null) {
                object[] messageParameters = { invSrv.m_DpId.NameDpType, invSrv.m_DpId }; // DPE '{1}' has reduced type '{0}'
                throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_INSTANCE_HAS_SOME_UNKNOWN_FUNCTION, messageParameters);
            }
            invSrv.m_FunctionType = function;

            // Resolve the requested or all property names
            String baseName = invSrv.m_DpId.NameDpIdAndAbove;
            // Explicit names keep their count and order. Example: three requested names give an
            // array of exactly three entries, entry i built from name i.
            if ((Object)invSrv.m_PropertyNamesOriginal != null) {
                String[] propertyNames = invSrv.m_PropertyNamesOriginal;
                Int32 numPaths = propertyNames.Length;
                PropertyExtend[] propertiesExtend = new PropertyExtend[numPaths];
                for (Int32 indexPath = 0; indexPath < numPaths; ++indexPath) {
                    PropertyExtend propertyExtend = new PropertyExtend(propertyNames[indexPath]);
                    // Each property is resolved against the type function and the attributes; true
                    // marks the call as coming from a read.
                    HelperFunc.ResolveSemanticSyntax(invSrv, invSrv.m_FunctionType, invSrv.m_Attributes, propertyExtend,
                        true // called from read
                        );
                    propertiesExtend[indexPath] = propertyExtend;
                }
                invSrv.m_PropertiesExtend = propertiesExtend;
            }
            else {
                var propertiesExtend = new List<PropertyExtend>();
                // No names were given, so every type property allowed by the selection, the usage
                // filter, the base name and the context operation is taken.
                foreach (String property in HelperFunc.GetAllTypeProperties(
                    invSrv.m_FunctionType, invSrv.m_Selection, invSrv.m_FilterUsage, baseName, invSrv.ContOperation)) {
                    PropertyExtend propertyExtend = new PropertyExtend(property);
                    HelperFunc.ResolveSemanticSyntax(invSrv, invSrv.m_FunctionType, invSrv.m_Attributes, propertyExtend,
                        true // called from read
                        );
                    propertiesExtend.Add(propertyExtend);
                }
                // Semantic properties are added only when the attributes name a semantic function
                // and the selection contains ADD_SEMANTIC_INSTANCE_ONLY.
                if (invSrv.m_Attributes.NameSemanticFunction != null && (invSrv.m_Selection & BlifImpl.ePropSelect.ADD_SEMANTIC_INSTANCE_ONLY) != 0) {
                    HelperFunc.AddAllPropertyExtendSemantic(invSrv, function, invSrv.m_Attributes.NameSemanticFunction, propertiesExtend, invSrv.m_FilterUsage, baseName, invSrv.ContOperation);
                }
                // ToArray copies the entries, so clearing the list afterwards leaves
                // m_PropertiesExtend intact.
                invSrv.m_PropertiesExtend = propertiesExtend.ToArray();
                propertiesExtend.Clear();
            }

            // Hands the prepared request to the next read step.
            contIDp2ReadProperties1(invSrv);
        }
        
        /// <summary>
        /// Writing properties is delegated to the static write routine with the property set
        /// carried by the request.
        /// </summary>
        private void blIDp2WriteProperties(InvSrvDp2WriteProperties invSrv) {
            blIDp2WritePropertiesStatic(invSrv, invSrv.m_DpProperties);
        }
        
        /// <summary>
        /// Resumes a copy once the target data point has been created and replies with onHotlink
        /// false.
        /// </summary>
        private void contIDp2CopyDp(InvSrvDp2CopyDp invSrv) {
            PvssMgrException pmEx = null;
            HelperDp.ContinueCopyAfterDpCreate(invSrv);
            if (pmEx != null) {
                invSrv.replyOnAbort(pmEx);
            }
            else {
                invSrv.replyWhenDone(false);
            }
        }

        /// <summary>
        /// Reads runtime properties of one data point. It repeats the resolve and lookup sequence
        /// of the property read with a local copy of the resolved identifier, and continues through
        /// contAttrIDp2ReadRuntimeProperties.
        /// </summary>
        private void blIDp2ReadRuntimeProperties(InvSrvDp2ReadRuntimeProperties invSrv) {
            ClientMessageImpl clientMessage = null;
            try {
                invSrv.increment(true); // lock
                const Boolean onHotlink = true;

                clientMessage = null;
                DpIdentifier dpId = HelperSem.resolveDpIdParaOrCns(invSrv.m_DpId, ref clientMessage);
                // The resolved identifier is stored before the CNS check, so the request holds it
                // even when a client message follows.
                invSrv.m_DpId = dpId;
                if (clientMessage != null) { // "from CNS"
                    throw PvssMgrException.CreateWithClientMessage(null, clientMessage);
                }

                if (!dpId.IsEmpty) {
                    FunctionId functionIdHack = null;
                    Function type = HelperFunc.ResolveTypeFunctionForInstance(dpId, ref functionIdHack);
                    if ((Object)type != null) {
                        Attributes attributes = HelperFunc.GetAttributesFromCache(type.m_ManagedType, type.m_DefaultProperty, dpId, null, ref clientMessage);
                        if (clientMessage != null) { // "from CNS"
                            throw PvssMgrException.CreateWithClientMessage(null, clientMessage);
                        }
                        // The continuation resolves the property names and passes the request on
                        // to contIDp2ReadRuntimeProperties.
                        contAttrIDp2ReadRuntimeProperties(invSrv, type, attributes);

                        PvssMgrException pmEx = null; // only to abort if exception was not handled
                        if (pmEx != null) {
                            invSrv.replyOnAbort(pmEx);
                        }
                        else {
                            invSrv.replyWhenDone(onHotlink);
                        }
                    }
                    else { // no type function for the DPE
                        // Parameters are the function id name followed by the data point
                        // identifier.
                        object[] messageParameters = { functionIdHack.Name, dpId }; // DPE '{0}' has reduced type '{1}')
                        throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_INSTANCE_HAS_SOME_UNKNOWN_FUNCTION, messageParameters);
                    }
                }
                else { // dpId.IsEmpty, e.g. cns resolves to ""
                    // An empty identifier, for example a CNS name resolving to nothing, is
                    // reported as a missing data point.
                    object[] messageParameters = { dpId }; // DP '{0}' does not exist
                    throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_DP_NOT_EXISTING_STATIC_ERROR, messageParameters);
                }
            }
            catch (PvssMgrException ex) {
				PvssMgrException pmEx = ex;
                invSrv.replyOnAbort(pmEx);
            }
            catch (Exception ex) {
                PvssMgrException pmEx = PvssMgrException.Create(ex);
                invSrv.replyOnAbort(pmEx);
            }        
        }
        
        /// <summary>
        /// Same checks and property resolution as contAttrIDp2ReadProperties1, including the order
        /// of storing attributes before testing the function. Only the final step differs: it
        /// continues with the runtime property read.
        /// </summary>
        private void contAttrIDp2ReadRuntimeProperties(InvSrvDp2ReadRuntimeProperties invSrv, Function function, Attributes attributes) {
            if (attributes == null) {
                object[] messageParameters = { invSrv.m_DpId }; // No attributes for DP '{0}'
                throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_CACHE_FOR_CNS_ATTRIBUTE_MISSING, messageParameters);
            }
            invSrv.m_Attributes = attributes;

            if (function == null) {
                object[] messageParameters = { invSrv.m_DpId.NameDpType, invSrv.m_DpId }; // DPE '{1}' has reduced type '{0}'
                throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_INSTANCE_HAS_SOME_UNKNOWN_FUNCTION, messageParameters);
            }
            invSrv.m_FunctionType = function;

            // Resolve the requested or all property names
            String baseName = invSrv.m_DpId.NameDpIdAndAbove;
            // Explicit names produce one entry per name in the same order; otherwise all selected
            // type properties are enumerated.
            if ((Object)invSrv.m_PropertyNamesOriginal != null) {
                String[] propertyNames = invSrv.m_PropertyNamesOriginal;
                Int32 numPaths = propertyNames.Length;
                PropertyExtend[] propertiesExtend = new PropertyExtend[numPaths];
                for (Int32 indexPath = 0; indexPath < numPaths; ++indexPath) {
                    PropertyExtend propertyExtend = new PropertyExtend(propertyNames[indexPath]);
                    HelperFunc.ResolveSemanticSyntax(invSrv, invSrv.m_FunctionType, invSrv.m_Attributes, propertyExtend,
                        true // called from read
                        );
                    propertiesExtend[indexPath] = propertyExtend;
                }
                invSrv.m_PropertiesExtend = propertiesExtend;
            }
            else {
                var propertiesExtend = new List<PropertyExtend>();
                foreach (String property in HelperFunc.GetAllTypeProperties(
                    invSrv.m_FunctionType, invSrv.m_Selection, invSrv.m_FilterUsage, baseName, invSrv.ContOperation)) {
                    PropertyExtend propertyExtend = new PropertyExtend(property);
                    HelperFunc.ResolveSemanticSyntax(invSrv, invSrv.m_FunctionType, invSrv.m_Attributes, propertyExtend,
                        true // called from read
                        );
                    propertiesExtend.Add(propertyExtend);
                }
                // Semantic properties are added only when a semantic function is named and
                // ADD_SEMANTIC_INSTANCE_ONLY is set in the selection.
                if (invSrv.m_Attributes.NameSemanticFunction != null && (invSrv.m_Selection & BlifImpl.ePropSelect.ADD_SEMANTIC_INSTANCE_ONLY) != 0) {
                    HelperFunc.AddAllPropertyExtendSemantic(invSrv, function, invSrv.m_Attributes.NameSemanticFunction, propertiesExtend, invSrv.m_FilterUsage, baseName, invSrv.ContOperation);
                }
                invSrv.m_PropertiesExtend = propertiesExtend.ToArray();
                propertiesExtend.Clear();
            }

            contIDp2ReadRuntimeProperties(invSrv);
        }
        
        /// <summary>
        /// Fills the request with the global data points cached for the request's system number and
        /// replies with onHotlink true.
        /// </summary>
        private void blIDp2ResolveGlobalDps(InvSrvDp2ResolveGlobalDps invSrv) {
            PvssMgrException pmEx = null;
            invSrv.increment(true); // lock

            invSrv.m_DpIdentifiers = Cache.InternalGetGlobalDps(invSrv.m_System._systemNumber);

            if (pmEx != null) {
                invSrv.replyOnAbort(pmEx);
            }
            else {
                invSrv.replyWhenDone(true);
            }
        }
        
        /// <summary>
        /// Ends a change-of-value subscription. Each dictionary value holds a native connection
        /// handle in Item1, and every one is disconnected before the generic unsubscribe step runs.
        /// The dictionary itself is not emptied here.
        /// </summary>
        unsafe private void hookUnsubscribeIDp2Cov(InvSrvDp2Cov invSrv) {
            PvssMgrException pmEx = null;
            foreach (Tuple<UInt64, DpVariantProperty[]> tuple in invSrv.m_DictSrv.Values) {
                global::NativeHalf.DisconnectDp2Cov(tuple.Item1);
            }
            InvNotifySubscribe<IDp2Reply, ContextIDp2Service, IDp2CovNotify, ContextIDp2CovSubscribe>.onUnsubscribe(invSrv, pmEx);
        }

        /// <summary>
        /// Completes a subscription through the generic subscribe step, passing the request's
        /// continuation call and any error.
        /// </summary>
        private void contSubscribeIDp2Cov(InvSrvDp2Cov invSrv, PvssMgrException pmEx) {
            InvNotifySubscribe<IDp2Reply, ContextIDp2Service, IDp2CovNotify, ContextIDp2CovSubscribe>.onSubscribe(invSrv, invSrv.ContCall, pmEx);
        }
        
        /// <summary>
        /// Removes one entry from an existing change-of-value subscription by m_KeySub. The entry
        /// is removed from the dictionary and its native handle disconnected. Example: with keys 4
        /// and 7, removing 7 leaves only 4; removing 7 again finds nothing and throws
        /// ERR_COV_NOT_THERE.
        /// </summary>
        unsafe private void blIDp2Remove(InvSubDp2CovRemove invSrv) {
            Boolean success = true;
            PvssMgrException pmEx = null;
            var invSrvDp2Cov = (InvSrvDp2Cov)invSrv.Subscription;
            Int32 key = invSrv.m_KeySub;
            Tuple<UInt64, DpVariantProperty[]> tupleFound = null;
            // Comparing with success, which is true, means this branch runs only when the key
            // exists.
            if (success == invSrvDp2Cov.m_DictSrv.TryGetValue(key, out tupleFound)) {
                invSrvDp2Cov.m_DictSrv.Remove(key);
                global::NativeHalf.DisconnectDp2Cov(tupleFound.Item1);

                if (pmEx != null) {
                    invSrv.replyOnAbort(pmEx);
                }
                else {
                    invSrv.replyWhenDone(false);
                }
            }
            else {
                object[] messageParameters = { }; // handle already destructed
                throw PvssMgrException.CreateWithClientMessage(null, (Int32)PvssMgrErrors.eErrors.ERR_COV_NOT_THERE, messageParameters);
            }
        }
        
        /// <summary>
        /// Resolves either one identifier or an array of them, whichever the request carries, and
        /// checks read access on the results. One ClientMessageImpl collects messages for all
        /// resolutions. Exceptions become abort replies; success replies with onHotlink true.
        /// </summary>
        private void blIDpResolveDp(InvSrvDpResolve invSrv) {
            ClientMessageImpl clientMessage = null;
            try {
                invSrv.increment(true); // lock
                HelperSem hlws;
                if ((Object)invSrv.m_DpIdentifier != null) {
                    hlws = new HelperSem(invSrv, eControl.CallstackForRead, invSrv.m_DpIdentifier);
                }
                else {
                    hlws = new HelperSem(invSrv, eControl.CallstackForRead, invSrv.m_DpIdentifiers);
                }
                clientMessage = new ClientMessageImpl();

                if ((Object)invSrv.m_DpIdentifier != null) {
                    // The single resolved identifier replaces the requested one and is checked for
                    // read access as a one-element array.
                    DpIdentifier dpIdentifier = hlws.resolveDpIdentifier(invSrv, eControl.CallstackForRead, clientMessage, 0, invSrv.m_DpIdentifier);
                    invSrv.m_DpIdentifier = dpIdentifier;
					DpIdentifier[] dpIdentifiers = new DpIdentifier[1];
					dpIdentifiers[0] = dpIdentifier;
                    HelperAuthorization.authorizationDpeAccess(invSrv, DPE_AccessType.Read, dpIdentifiers);
                }
                else {
                    // Each element is replaced in place by its resolved form, and its index is
                    // passed so messages can refer to its position; authorization then runs once
                    // on the whole resolved array.
                    for (Int32 indexDpIdentifier = 0; indexDpIdentifier < invSrv.m_DpIdentifiers.Length; ++indexDpIdentifier) {
                        invSrv.m_DpIdentifiers[indexDpIdentifier] = hlws.resolveDpIdentifier(invSrv, eControl.CallstackForRead, clientMessage, indexDpIdentifier, invSrv.m_DpIdentifiers[indexDpIdentifier]);
                    }
                    HelperAuthorization.authorizationDpeAccess(invSrv, DPE_AccessType.Read, invSrv.m_DpIdentifiers);
                }

                PvssMgrException pmEx = null; // only to abort if exception was not handled
                if (pmEx != null) {
                    invSrv.replyOnAbort(pmEx);
                }
                else {
                    invSrv.replyWhenDone(true);
                }
            }
            catch (PvssMgrException ex) {
				PvssMgrException pmEx = ex;
                invSrv.replyOnAbort(pmEx);
            }
            catch (Exception ex) {
                PvssMgrException pmEx = PvssMgrException.Create(ex);
                invSrv.replyOnAbort(pmEx);
            }
        }
        
        /// <summary>
        /// Resumes an import once the data point has been created and replies with onHotlink false.
        /// </summary>
        private void contIDpImport(InvSrvDpImport invSrv) {
            PvssMgrException pmEx = null;
            HelperDp.ContinueImportAfterDpCreate(invSrv);
            if (pmEx != null) {
                invSrv.replyOnAbort(pmEx);
            }
            else {
                invSrv.replyWhenDone(false);
            }
        }
    }
}
