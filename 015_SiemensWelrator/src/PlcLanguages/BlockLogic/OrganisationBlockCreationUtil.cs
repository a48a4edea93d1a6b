/*
 * Creates organisation blocks by copying a template block from the PLC system library into a
 * parent object and then initializing the copy. The public entry points differ in how they find
 * the template: by a given library number, by looking up the default library number of a named OB
 * type in the target metadata, or by a fixed program cycle library number. Each copy runs with a
 * copy action registered on the template, so name, number and language are applied to the new
 * object while CopyObjects runs. After the copy, compile units are reset and header fields and
 * flags from initialValues are applied. The IEC check default and feature-set attributes are then
 * written, SCL blocks are initialized, and the create hook runs. For plus-code blocks,
 * FinalizeCopyOB also registers events, sets the cycle time, PIP and constant tag, and
 * SetAttributesOfOrganisationblock fills per-event buffer and priority defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ComputingService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.BusinessLogicEngine;
using Siemens.Automation.ObjectFrame.EntityFramework;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.UserProjectManagement.DL;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Make;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.SystemConstants;
using Siemens.Welrator.Lang.Platform.DOLExternal.Namespaces;
using Siemens.Welrator.Lang.SwTarget;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SettingsService;
using Siemens.Welrator.PlcLanguages.StringDefs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Welrator.PlcLanguages.SCL;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// Utilities for creation of organisation blocks
    /// </summary>
    internal static class OrganisationBlockCreationUtil
    {
        #region Constants
        /// <summary>
        /// Block number forced onto every block created by CopyProgramCycleblock, replacing any
        /// Number the caller put into initialValues.
        /// </summary>
        private const int c_S7BlockNumber = 1;
        /// <summary>
        /// Library number used to find the program cycle template in the PLC library for the
        /// parent's target.
        /// </summary>
        private const int c_ProgramCycleLibraryNumber = 201;
        #endregion Constants

        #region Private methods

        /// <summary>
        /// Initialize the name and language of organisation block
        /// </summary>
        /// <param name="objectToInitialize">The organisation block</param>
        /// <param name="name">The name of the organisation block</param>
        /// <param name="language">The language of the organisation block</param>
        /// <returns>flag to indicate whether the name is changed or not</returns>
        private static bool DoCopyOrganisationBlockNameAndLanguageInitialization(ICoreObject objectToInitialize, string name, ProgrammingLanguage language)
        {
            // Runs as the copy action callback and receives the copy target; a missing or deleted
            // target is left untouched and no rename is reported.
            if ((objectToInitialize == null) || (objectToInitialize.IsDeleted))
            {
                return false;
            }

            // Only objects whose business logic is a code block are initialized; any other object
            // returns false without changes.
            ICodeBlock cbBlock = IecplUtilities.TryGetBlockBL<ICodeBlock>(objectToInitialize);
            if (cbBlock == null)
            {
                return false;
            }

            bool nameChanged = false;
            
            // An empty name keeps the template's name, and an equal name skips the rename;
            // renaming goes through the INamespaceEntity service of the block.
            if (!string.IsNullOrEmpty(name) && cbBlock.Name != name)
            {
                cbBlock.GetService<INamespaceEntity>().SetEntityName(name);
                nameChanged = true;
            }

            // Language is adapted even when the name is kept; for an OB whose subtype does not
            // allow the language, this throws from inside the copy action.
            AdaptLanguageOfOrganisationblock(cbBlock, language);
            // The result reports only a rename; the language change is not reflected in it.
            return nameChanged;
        }

        /// <summary>
        /// Initialize the Name, Language and Number of the organisation block
        /// </summary>
        /// <param name="objectToInitialize">The organisation block</param>
        /// <param name="language">The language of the organisation block</param>
        /// <param name="initialValues">contains initial values of organisation block.</param>
        /// <returns>flag to indicate whether the name is changed or not</returns>
        private static bool DoCopyOrganisationBlockNameAndNumberAndLanguageInitialization(ICoreObject objectToInitialize, ProgrammingLanguage language, NameObjectCollection initialValues)
        {
            // Same guard as the name-only variant, and additionally a null initialValues
            // collection means nothing is applied.
            if ((initialValues == null) || (objectToInitialize == null) || (objectToInitialize.IsDeleted))
            {
                return false;
            }

            ICodeBlock cbBlock = IecplUtilities.TryGetBlockBL<ICodeBlock>(objectToInitialize);

            if (cbBlock == null)
            {
                return false;
            }
            // Name is read with "as string", so a value of another type counts as no name and the
            // template's name is kept.
            var name = initialValues["Name"] as string;
            object numberValue = initialValues["Number"];
            // -1 marks that no number was requested, e.g. an entry of 30 gives 30 and a missing
            // entry gives -1.
            int number = numberValue == null ? -1 : (int)numberValue;

            bool nameChanged = false;
            
            if (!string.IsNullOrEmpty(name) && cbBlock.Name != name)
            {
                cbBlock.GetService<INamespaceEntity>().SetEntityName(name);
                nameChanged = true;
            }

            // The number is changed through the absolute name, e.g. number 30 on a block currently
            // numbered 1 sets "OB30"; an equal number skips the call.
            if (number != -1 && cbBlock.Number != number)
            {
                cbBlock.SetAbsoluteName("OB" + number);
            }

            AdaptLanguageOfOrganisationblock(cbBlock, language);
            return nameChanged;
        }
        #endregion Private methods

        #region Internal methods

        /// <summary> 
        /// Copy the organisation block with the given library number within a group.
        /// </summary>
        public static ICodeBlock CopyOrganisationblock(
                                ICoreObject parent, string name, int number,
                                ProgrammingLanguage language, NameObjectCollection initialValues)
        {
            // This overload takes the library number directly, and unlike the name-based overload
            // it does not require initialValues.
            if (parent == null)
            {
                throw new ArgumentNullException("parent", "A non null core-object needs to be provided!");
            }

            IWorkingContext ctx = parent.GetWorkingContext();
            var plcLibraryService = ctx.GetCommonService<IPLCLibraryService>();
            // The template is searched in the PLC library for the parent's target; an unknown
            // number returns null instead of throwing.
            var libraryOB = plcLibraryService.FindBlock(BlockClass.OB, number, parent.GetTarget());
            if (libraryOB == null)
            {
                return null;
            }

            ICoreContext context = parent.Context;

            ICoreObject copiedOB;
            IBlockServiceInternal blockService = (IBlockServiceInternal)ctx.GetCommonService<IBlockService>();
            // The copy action is bound to this template and scoped by the using block, so name and
            // language initialization applies to the CopyObjects call inside it.
            using (blockService.RegisterCopyAction(libraryOB, (s, t) => DoCopyOrganisationBlockNameAndLanguageInitialization(t, name, language)))
            {
                var result = context.CopyObjects(new[] { libraryOB }, parent);
                // Exactly one source object is copied, so the first result is the new OB.
                copiedOB = result[0];
            }

            ICodeBlock copiedBlock = copiedOB.TryGetBlockBL<ICodeBlock>();
            // Compile units taken over from the template are emptied and switched to the requested
            // language, or one is created if the template has none.
            ResetCompileUnitsOfOrganisationblock(copiedBlock, language);
            // Here the classic-PLC rule is applied unconditionally, without the AutoNumber
            // override that FinalizeCopyOB reads from initialValues.
            if (copiedBlock.PLC.IsClassicPLC)
            {
                // OBs in classic-PLC programming must not have an AutoNumber property
                copiedBlock.AutoNumber = false;
            }

            // Only header fields present in the collection are overwritten; a missing key keeps
            // the template's value, and a null or empty collection skips this block.
            if ((initialValues != null) && initialValues.Count > 0)
            {
                IBlockHeader blockHeader = copiedBlock.Header;
                String value = (String)initialValues["Title"];
                if (value != null) { blockHeader.Title = value; }
                value = (String)initialValues["Comment"];
                if (value != null) { blockHeader.Comment = value; }
                value = (String)initialValues["HeaderAuthor"];
                if (value != null) { blockHeader.SetHeaderAuthor(value); }
                value = (String)initialValues["HeaderFamily"];
                if (value != null) { blockHeader.SetHeaderFamily(value); }
                value = (String)initialValues["HeaderName"];
                if (value != null) { blockHeader.SetHeaderName(value); }
                value = (String)initialValues["HeaderVersion"];
                if (value != null) { blockHeader.SetHeaderVersion(value); }
            }

            ISettingsService settingsService = parent.GetCommonService<ISettingsService>();
            // The IEC check attribute always comes from the new-block default setting, whatever
            // the template had.
            bool iecCheckDefault = settingsService.GetValue<bool>("Welrator/Lang/Frame/NewBlockDefaults/IecCheck");
            copiedBlock.SetBlockAttribute(BlockAttribute.IecCheck, iecCheckDefault);

            // SCL blocks get an extra initialization from ISCLInitService after compile units and
            // language are set.
            if (language == ProgrammingLanguage.SCL)
            {
                var sclInitService = parent.GetCommonService<ISCLInitService>();
                sclInitService.Init(copiedBlock);
            }

            // Feature-set attributes are written only if not present yet; see
            // SetFeatureAttributes.
            SetFeatureAttributes(copiedBlock);
            if ((initialValues != null) && (initialValues["IsCurrentInterfaceViewTextual"] != null))
            {
                //The attribute is always available on the expando
                copiedBlock.SetExpandoBlockAttribute("IsCurrentInterfaceViewTextual", initialValues["IsCurrentInterfaceViewTextual"]);
            }

            // The block service is cast to the release-state interface to stamp the current
            // release count on the new block.
            var releaseState = (IIecplObjectReleaseState)copiedBlock.CoreObject.GetCommonService<IBlockService>();
            copiedBlock.SetExpandoBlockAttribute("ReleaseCount", releaseState.GetCurrentReleaseCount());
            // The create hook runs after all attributes are set, and the object state is
            // invalidated afterwards.
            copiedBlock.ExecuteCreateHook(HookingContext.None);
            ((IIECPLObject)copiedBlock).ObjectState.Invalidate();
            // External checks are switched off for the new block through MakeUtilities.
            MakeUtilities.SetCheckExternals(copiedBlock.CoreObject, false);
            return copiedBlock;
        }

        /// <summary>
        /// Copy an organisation block within a group
        /// </summary>
        /// <param name="parent">The parent of the new organisation block</param>
        /// <param name="name">The name of the organisation block</param>
        /// <param name="language">language of organisation block</param>
        /// <param name="initialValues">contains initial values of organisation block.</param>
        /// <returns>The organisation block just created</returns>
        public static ICodeBlock CopyOrganisationblock(
                                ICoreObject parent, string name,
                                ProgrammingLanguage language, NameObjectCollection initialValues)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            // Name must be non-empty because it is the key for the OB type lookup below.
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Paremter name is not allowed to be null or empty", "name");
            }
            if (initialValues == null)
            {
                throw new ArgumentNullException("initialValues");
            }

            // -1 stays when the target metadata has no OB type table, has no entry for the name,
            // or the entry is not an IOBTypeInternal.
            int nFindNumber = -1;
            ITargetInfoContainer targetInfo = parent.GetTargetInfo();
            var oBType = targetInfo.MDD.OBTypes?[name] as IOBTypeInternal;
            if (oBType != null)
            {
                // The library number is taken from the "default" variant of the OB type.
                nFindNumber = oBType.GetLibraryNumber("default");
            }

            // An unknown OB type name yields null, whereas a known type whose library block is
            // missing throws below.
            if (-1 == nFindNumber)
            {
                return null;
            }

            var plcLibraryService = parent.GetCommonService<IPLCLibraryService>();
            var libraryOB= plcLibraryService.FindBlock(BlockClass.OB, nFindNumber, parent.GetTarget());
            if(libraryOB == null)
            {
                throw new BlockLogicException($"Incsonsistent system library: Didn't find library element with number {nFindNumber}!");
            }

            // The name is not passed on; it only selected the OB type, and the block's name comes
            // from initialValues["Name"] if present.
            return CopyOrganisationblock(parent,libraryOB, language, 0xFFFE, initialValues);
        }

        /// <summary> 
        /// Copy an organisation block of the type program cycle within a group
        /// </summary>
        /// <param name="parent">The parent of the new program cycle block</param>
        /// <param name="name">The name of the program cycle.</param>
        /// <param name="language">The language of organisation block</param>
        /// <param name="initialValues">The inital values of program cycle block</param>
        /// <returns>The program cycle block just created</returns>
        public static ICodeBlock CopyProgramCycleblock(
                                ICoreObject parent, string name,
                                ProgrammingLanguage language, NameObjectCollection initialValues)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            // Name is validated but not used further; the block's name is taken from
            // initialValues["Name"] during the copy.
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Paremter name is not allowed to be null or empty", "name");
            }
            if (initialValues == null)
            {
                throw new ArgumentNullException("initialValues");
            }
            // OB 1 - Program cycle has forced number 1
            if (initialValues["Number"] != null)
            {
                // The caller's collection is changed: any Number it held is replaced, so after
                // this call initialValues["Number"] is c_S7BlockNumber for the caller as well.
                initialValues.Remove("Number");
            }
            if (initialValues["Number"] == null)
            {
                // The number is stored as a boxed int, which the copy action reads back with an
                // int cast.
                initialValues.Add("Number", c_S7BlockNumber);
            }

            var plcLibraryService = parent.GetCommonService<IPLCLibraryService>();
            // The template is found by the fixed program cycle library number, not by the name.
            var libraryOB = plcLibraryService.FindBlock(BlockClass.OB, c_ProgramCycleLibraryNumber, parent.GetTarget());
            if (libraryOB == null)
            {
                throw new BlockLogicException($"Incsonsistent system library: Didn't find library element with number {c_ProgramCycleLibraryNumber}!");
            }

            // Same fixed pip as the name-based overload; Name and Number are applied from
            // initialValues by the copy action.
            return CopyOrganisationblock(parent,libraryOB, language, 0xFFFE, initialValues);
        }

        /// <summary> 
        /// Copy an organisation block within a group.
        /// </summary>
        /// <param name="parent">The parent of the new organisation block</param>
        /// <param name="libraryOB">The library block</param>
        /// <param name="language">The language of organisation block</param>
        /// <param name="pip">The pip of the new organisation block</param>
        /// <param name="initialValues">The initial values of the new organisation block</param>
        /// <returns>The organisation block just created</returns>
        public static ICodeBlock CopyOrganisationblock(
                                ICoreObject parent, ICoreObject libraryOB,
                                ProgrammingLanguage language, uint pip, NameObjectCollection initialValues)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent", "A non null core-object needs to be provided!");
            }

            // The template must live in a project library context; objects from any other
            // environment are rejected.
            if ((libraryOB == null) || (libraryOB.Context.EnvironmentType != EnvironmentType.ProjectLibraryContext))
            {
                throw new ArgumentException("CopyOrganisationblock: Invalid parameter value libraryOB");
            }
            // initialValues is required here because Name and Number are read from it while the
            // copy runs and many more keys afterwards.
            if (initialValues == null)
            {
                throw new ArgumentNullException("initialValues");
            }

            // Initialization is done in the copy handler
            ICoreObject copiedOB;
            ICoreContext context = parent.Context;
            IBlockServiceInternal blockService = (IBlockServiceInternal)parent.GetCommonService<IBlockService>();
            // The lambda captures initialValues, so Name and Number are already applied when
            // FinalizeCopyOB receives the copy.
            using (blockService.RegisterCopyAction(libraryOB, (s, t) => DoCopyOrganisationBlockNameAndNumberAndLanguageInitialization(t, language,  initialValues)))
            {
                var result = context.CopyObjects(new[] { libraryOB }, parent);
                copiedOB = result[0];
            }

            // Everything not done by the copy action happens in FinalizeCopyOB.
            return FinalizeCopyOB (copiedOB, language, pip, initialValues);
        }

        /// <summary>
        /// Completes an OB created by the library-object overload. Its order matters: attributes
        /// and plus-code events are set before the create hook, and per-event priorities are
        /// written after it, reading the cycle time set earlier.
        /// </summary>
        [SuppressMessage("Design", "CA1502:AvoidExcessiveComplexity", Justification = "Handles all types of OB creation here, also backward compatible with old OB API")]
        static ICodeBlock FinalizeCopyOB(ICoreObject copiedOB, ProgrammingLanguage language, uint pip, NameObjectCollection initialValues)
        {
            ICodeBlock copiedBlock = copiedOB.TryGetBlockBL<ICodeBlock>();

            // Compile units are reset before any attribute is applied, just as in the number-based
            // overload.
            ResetCompileUnitsOfOrganisationblock(copiedBlock, language);
            // An explicit AutoNumber entry wins even on classic PLCs, and it must be a bool; the
            // classic-PLC default of false applies only when the entry is absent.
            object autoNumberAttribute = initialValues["AutoNumber"];
            if (autoNumberAttribute != null)
            {
                copiedBlock.AutoNumber = (bool)autoNumberAttribute;
            }
            else if (copiedBlock.PLC.IsClassicPLC)
            {
                // OBs in classic-PLC programming must not have an AutoNumber property
                copiedBlock.AutoNumber = false;
            }

            // The postfix is appended to the core subtype with a dot, e.g. subtype "A" with
            // postfix "B" becomes "A.B"; an empty postfix changes nothing.
            string typePostfix = (string)initialValues["TypePostfix"];
            if (!string.IsNullOrEmpty(typePostfix))
            {
                ICoreAttributes coreAttributes = copiedOB.GetCoreAttributes();
                coreAttributes.Subtype = coreAttributes.Subtype + "." + typePostfix;
            }

            // -1 means no cycle time was given; it stays -1 when initialValues is empty.
            int iCycleTime = -1;
            // Header and flag keys are only read when the collection has entries, while AutoNumber
            // and TypePostfix above are read in every case.
            if (initialValues.Count > 0)
            {
                IBlockHeader blockHeader = copiedBlock.Header;
                string header = (string)initialValues["Title"];
                if (header != null)
                {
                    blockHeader.Title = header;
                }

                header = (String)initialValues["Comment"];
                if (header != null)
                {
                    blockHeader.Comment = header;
                }

                header = (String)initialValues["HeaderAuthor"];
                if (header != null)
                {
                    blockHeader.SetHeaderAuthor(header);
                }

                header = (String)initialValues["HeaderFamily"];
                if (header != null)
                {
                    blockHeader.SetHeaderFamily(header);
                }

                header = (String)initialValues["HeaderName"];
                if (header != null)
                {
                    blockHeader.SetHeaderName(header);
                }

                // version type of initial parameter could be string or an int(integer value initiialized to initial parameter 'initialvalues' ) 
                // hence gettting the string representation of the same irrespective of its type.
                if ((initialValues["HeaderVersion"] != null))
                {
                    header = initialValues["HeaderVersion"].ToString();
                    blockHeader.SetHeaderVersion(header);
                }

                // CyclicTime is expected as a string: "250" gives 250 and a missing entry keeps
                // -1. For "abc", TryParse writes 0 and fails, so the value is reset to -1, since 0
                // would otherwise pass the cycle time check below.
                header = (string)initialValues["CyclicTime"];
                if (!(header == null || int.TryParse(header, out iCycleTime)))
                {
                    iCycleTime = -1;
                }

                //The attribute is always available on the expando
                object isCurrentInterfaceViewTextualAttr = initialValues["IsCurrentInterfaceViewTextual"];
                // The flag is accepted as a bool or as a string parsed by bool.TryParse; a string
                // that does not parse leaves the attribute unchanged.
                if (isCurrentInterfaceViewTextualAttr is bool)
                {
                    copiedBlock.SetExpandoBlockAttribute("IsCurrentInterfaceViewTextual", (bool)isCurrentInterfaceViewTextualAttr);
                }
                else
                {
                    header = (string)initialValues["IsCurrentInterfaceViewTextual"];
                    if (header != null)
                    {
                        bool sclAdaptionRequired;
                        if (bool.TryParse(header, out sclAdaptionRequired))
                        {
                            copiedBlock.SetExpandoBlockAttribute("IsCurrentInterfaceViewTextual", sclAdaptionRequired);
                        }
                    }
                }

                // OnlySymbolicAccess uses the same two accepted forms and maps onto the
                // CompileOnlySymbolicAccess block attribute.
                if (initialValues["OnlySymbolicAccess"] is bool)
                {
                    copiedBlock.SetBlockAttribute(BlockAttribute.CompileOnlySymbolicAccess, (bool)initialValues["OnlySymbolicAccess"]);
                }
                else
                {
                    header = (string)initialValues["OnlySymbolicAccess"];
                    if (header != null)
                    {
                        bool onlySymbolicAccess;
                        if (bool.TryParse(header, out onlySymbolicAccess))
                        {
                            copiedBlock.SetBlockAttribute(BlockAttribute.CompileOnlySymbolicAccess, onlySymbolicAccess);
                        }
                    }
                }

                object namespaceSupport = initialValues["HasNamespace"];
                // Only a true HasNamespace sets the flag; false or a missing entry leaves the
                // template's namespace setting as it is.
                if (namespaceSupport != null && (bool)namespaceSupport)
                {
                    var namspaceAttributes = ((IBusinessLogicObject)copiedBlock).CoreObject.GetAttributeSet<Siemens.Automation.DomainModel.INamespaceElementAttributes>();
                    namspaceAttributes.HasNamespace = true;
                }

            }

            ISettingsService settingsService = copiedOB.GetCommonService<ISettingsService>();
            bool iecCheckDefault = settingsService.GetValue<bool>("Welrator/Lang/Frame/NewBlockDefaults/IecCheck");
            // As in the number-based overload, the IEC check default from settings overrides the
            // template.
            copiedBlock.SetBlockAttribute(BlockAttribute.IecCheck, iecCheckDefault);

            // In case programming language of current OB is plus code;
            // OB should generate plus code.
            IOBEventManager eventManager = null;
            // Only plus-code blocks get event handling; for other blocks eventManager stays null,
            // which also skips SetAttributesOfOrganisationblock below.
            if (copiedBlock is IPlusCodeBlock psBlock)
            {
                psBlock.TargetContext = "PlusCode";
                // The block is marked as a plus block for loading, and a loadable binary linked
                // from the template copy is deleted.
                copiedOB.GetAttributeSet<Siemens.Automation.DomainModel.ILoadObject>().LoadType = "PLUSBLOCK";
                ICoreObject loadable = copiedOB.GetFirstLinkedObject(Siemens.Automation.DomainModel.Parent4LoadableBinaryData.LoadableBinaries);
                if (loadable != null)
                {
                    loadable.Delete();
                }

                eventManager = psBlock.GetLanguageService<IOBEventManager>();
                if (eventManager != null)
                {
                    // The event handler is added first, so the following query can return the
                    // event it created.
                    eventManager.AddEventHandler(copiedOB);

                    ICoreObject[] events = eventManager.GetEvents(copiedOB, CyclicInterruptEventData.FullName);
                    // The cycle time is applied only when exactly one cyclic interrupt event
                    // exists and a parsed CyclicTime of 0 or more was given.
                    if (events != null && events.Length == 1 && iCycleTime >= 0)
                    {
                        // cyclic interrupt OB
                        ICyclicInterruptEventData attributeSet = events[0].GetAttributeSet<ICyclicInterruptEventData>();
                        attributeSet.CyclicTime = iCycleTime;
                    }
                }

                // PIP is set even when the block has no event manager.
                psBlock.OBData.PIP = pip;

                // When the event manager also manages OB constants, an existing constant tag is
                // renamed to the default name if it differs; otherwise a new tag is created, and a
                // failed creation throws.
                if (eventManager is IOBConstantManger obConstantManager)
                {
                    if (obConstantManager.GetConstantTag(copiedOB) != null)
                    {
                        var tagName = obConstantManager.GetDefaultObConstantName(copiedOB);
                        if (tagName != obConstantManager.GetConstantTag(copiedOB).Name)
                        {
                            obConstantManager.SetConstantTagName(copiedOB, tagName);
                        }
                    }
                    else if (!obConstantManager.CreateConstantTag(psBlock))
                    {
                        throw new BlockLogicException("Couldn't create constant tag for OB");
                    }                 
                }
            }

            // SCL initialization runs after the plus-code setup and before the feature-set
            // attributes.
            if (language == ProgrammingLanguage.SCL)
            {
                var sclInitService = copiedOB.GetCommonService<ISCLInitService>();
                sclInitService.Init(copiedBlock);
            }

            SetFeatureAttributes(copiedBlock);

            // The release count is stamped before the create hook, as in the number-based
            // overload.
            var releaseState = (IIecplObjectReleaseState)copiedOB.GetCommonService<IBlockService>();
            copiedBlock.SetExpandoBlockAttribute("ReleaseCount", releaseState.GetCurrentReleaseCount());
            copiedBlock.ExecuteCreateHook(HookingContext.None);

            if (eventManager != null)
            {
                // Runs after the create hook and after the cycle time was set, because the
                // priority mapping reads CyclicTime from the event.
                SetAttributesOfOrganisationblock(copiedBlock as IPlusCodeBlock, eventManager);
            }

            ((IIECPLObject)copiedBlock).ObjectState.Invalidate();

            // External checks are switched off for the finished block.
            MakeUtilities.SetCheckExternals(copiedOB, false);
            return copiedBlock;
        }

        /// <summary>
        /// Fills event buffer size and priority for each event of a plus-code block from its OB
        /// type defaults. Cyclic interrupt OBs on Plus-scope PLCs instead get a priority derived
        /// from their cycle time.
        /// </summary>
        internal static void SetAttributesOfOrganisationblock(IPlusCodeBlock block, IOBEventManager eventManager)
        {
            // A null OBData or OB type ends the method without changing any event.
            IOBTypeInternal obType = (IOBTypeInternal)((IOnlinePlusCodeBlock)block).OBData?.OBType;
            if (obType == null)
            {
                return;
            }

            // Step 1: Set event specific attributes and defaults
            bool isPlusTarget = block.PLC.PlcScope == PlcScope.PlcScopePlus;
            // Events are queried again, so they include the handler added by FinalizeCopyOB.
            ICoreObject[] events = eventManager.GetEvents(block);

            foreach (ICoreObject ev in events)
            {
                // Events without the OB event data attribute set are skipped.
                IOrganizationBlockEventDataAttributes evAttr = ev.TryGetAttributeSet<IOrganizationBlockEventDataAttributes>();
                if (evAttr == null)
                {
                    continue;
                }

                // Event buffer
                if (obType.HasEventBufferRange && obType.EventBufferDefault > -1)
                {
                    // The buffer size is set only when the type has a buffer range and a real
                    // default, i.e. not -1.
                    evAttr.MaxBufferedEvents = obType.EventBufferDefault;
                }

                // Priority
                int nEventPri = -1;
                // The fallback order is: event-number-specific default, then general default, then
                // range minimum. E.g. with no specific default, a general default of -1 and a
                // range minimum of 2, the priority becomes 2.
                if (obType.HasSwEventPriority)
                {
                    // The block number selects the number-specific priority default.
                    int number = (block as IIECPLObject).Number;

                    // Check for specific event number
                    if (!obType.TryGetEventPrioritySpecificDefault(number, ref nEventPri))
                    {
                        // Check for general event default
                        if (obType.EventPriorityDefault != -1)
                        {
                            nEventPri = obType.EventPriorityDefault;
                        }
                        else
                        {
                            // Use minimum as last resort
                            nEventPri = (int)obType.EventPriorityRange.minimum;
                        }
                    }
                }

                // Step 2: SW-targeted OBs might require different priorities
                if (isPlusTarget && ev.IsTypeOf(CyclicInterruptEventData.FullName) &&
                    StringDefs.OBSubtypes.EqualsCyclicInterrupt((block as IIECPLObject).Subtype))
                {
                    // This replaces any priority from step 1, and shorter cycle times map to
                    // higher numbers: 2000 gives 17, 3000 gives 16, 50000 gives 13, and anything
                    // above 2000000 gives 8.
                    ICyclicInterruptEventData CyclEvAttr = ev.GetAttributeSet<ICyclicInterruptEventData>();
                    int iCyclicInterruptTime = CyclEvAttr.CyclicTime;

                    if (iCyclicInterruptTime <= 2000)
                    {
                        nEventPri = 17;
                    }
                    else if (iCyclicInterruptTime <= 5000)
                    {
                        nEventPri = 16;
                    }
                    else if (iCyclicInterruptTime <= 10000)
                    {
                        nEventPri = 14;
                    }
                    else if (iCyclicInterruptTime <= 100000)
                    {
                        nEventPri = 13;
                    }
                    else if (iCyclicInterruptTime <= 200000)
                    {
                        nEventPri = 12;
                    }
                    else if (iCyclicInterruptTime <= 500000)
                    {
                        nEventPri = 11;
                    }
                    else if (iCyclicInterruptTime <= 1000000)
                    {
                        nEventPri = 10;
                    }
                    else if (iCyclicInterruptTime <= 2000000)
                    {
                        nEventPri = 9;
                    }
                    else
                    {
                        nEventPri = 8;
                    }
                }

                // Events that got no priority from either step keep their existing one.
                if (nEventPri != -1)
                {
                    evAttr.Priority = nEventPri;
                }
            }
        }

        /// <summary>
        /// Sets the Feature Set related attributes of Block's Expando.
        /// Attributes are set only once.
        /// </summary>
        public static void SetFeatureAttributes(IIECPLObject iecplObject)
        {
            if (iecplObject == null)
            {
                throw new ArgumentNullException(nameof(iecplObject));
            }

            IPLCInfo plc = iecplObject.PLC;
            // Without a controller target, no feature attribute is written.
            if (plc.ControllerTarget == null)
            {
                return;
            }

            IGenericAttributeSet data = iecplObject.CoreObject.GetIECPLExpandoData();
            
            // ESFunctionalityLevel acts as a marker: once it exists, nothing is rewritten, so the
            // attributes reflect the PLC at the first call.
            if (data.GetAttribute("ESFunctionalityLevel") != null) 
            {
                return;
            }

            IInternalFeatureSet featureSet = plc.FeatureSetProvider.GetFeatureSet<IInternalFeatureSet>() as IInternalFeatureSet;
            data.SetAttribute("TargetFamily", plc.VersionInfo.PlcScopeAsString);
            // Only the Major part of each level is stored, widened to long.
            data.SetAttribute("ESFunctionalityLevel", (long)featureSet.GetESFunctionalityLevel().Major);
            data.SetAttribute("ESLanguageLevel", (long)featureSet.GetESLanguageLevel().Major);

            if (plc.IsPlusPLC)
            {
                data.SetAttribute("BlockLanguageLevel", long.MaxValue); // maximum resolution available in all ES generations
            }
        }

        #endregion Internal methods

        #region Private helper methods

        private static void ResetCompileUnitsOfOrganisationblock(ICodeBlock codeBlock, ProgrammingLanguage language)
        {
            // Existing compile units are emptied by setting Xml to an empty string and retargeted
            // to the language.
            if (codeBlock.CompileUnits.Count > 0)
            {
                foreach (ICompileUnit cu in codeBlock.CompileUnits)
                {
                    cu.Xml = "";
                    cu.ProgrammingLanguage = language;
                }
            }
            else
            {
                var compileUnitCollection = codeBlock.CompileUnits;
                // A block without compile units gets one new unit at index Count, which is 0 here.
                compileUnitCollection.InsertNewCompileUnitAt(compileUnitCollection.Count, language);
            }
        }

        private static void AdaptLanguageOfOrganisationblock(ICodeBlock codeBlock, ProgrammingLanguage language)
        {
            // Only OB-type blocks are checked against the languages allowed for their subtype;
            // other block types accept any language.
            if (codeBlock.Blocktype == BlockClass.OB && !OBUtil.IsLanguagAllowedForOB(codeBlock.Subtype, language))
            {
                throw new BlockLogicException(String.Format("Invalid OB language '{0}' for OB '{1}'", language, codeBlock.Name));
            }
            codeBlock.Language = language;
        }

        #endregion Private helper methods
    }
}
