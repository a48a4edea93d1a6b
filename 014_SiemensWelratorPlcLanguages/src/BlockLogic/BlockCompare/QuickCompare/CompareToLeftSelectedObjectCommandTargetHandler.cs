/*
 * Serves the command that compares a selected object against the object remembered earlier as the
 * left side of a quick compare. The left side comes from the shared pair manager and the right
 * side from the single command object. Both feed an editable "Compare.StartDetailed" command,
 * which Execute runs through the command processor. UpdateCommandUI shows the entry only while a
 * live left selection exists and lets the processor decide enablement through a forwarding
 * wrapper. It labels the entry with the left object's name: the library name path for versioned
 * library types, otherwise the name plus the absolute name in brackets.
 */
using System;
using System.ComponentModel;
using Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare;
using Siemens.Welrator.Lang.Compare.UI.DetailedCompare;
using Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames;
using Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.Legacy;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;


namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    /// <summary>
    /// Handles the command "IECPL.BlockLogic.QuickCompare.CompareToLeftSelection".
    /// </summary>
    internal sealed class CompareToLeftSelectedObjectCommandTargetHandler : ICommandTarget
    {
        #region fields
        /// <summary>
        /// Same string the selection DLC uses as the dictionary key for this handler; Execute,
        /// GetDescription, IsResponsible and UpdateCommandUI check the incoming command against it.
        /// </summary>
        public const string CommandID = @"IECPL.BlockLogic.QuickCompare.CompareToLeftSelection";
        /// <summary>
        /// Source of the left selection; this handler only reads LeftSelection from it.
        /// </summary>
        private readonly IQuickComparePairManager m_QuickComparePairManager;
        private readonly ICommandProcessor m_CommandProcessor;
        private readonly ISelectLeftQuickCompareObjectFilter m_QuickCompareObjectFilter;
        private readonly ICoreObjectValidator m_CoreObjectValidator;
        private readonly IEntityNameProviderFactory m_EntityNameProviderFactory;
        /// <summary>
        /// Shared singleton rather than a constructor argument; used only to unwrap the left object
        /// when composing the label.
        /// </summary>
        private readonly IDetailedCompareHelper m_DetailedCompareHelper = DetailedCompareHelper.Instance;
        

        #endregion

        #region c'tor
        public CompareToLeftSelectedObjectCommandTargetHandler(IQuickComparePairManager compareManager, 
                                                               ICommandProcessor commandProcessor,
                                                               ISelectLeftQuickCompareObjectFilter quickCompareObjectFilter,
                                                               ICoreObjectValidator coreObjectValidator,
                                                               IEntityNameProviderFactory entityNameProviderFactory)
        {
            if (compareManager == null)
                throw new ArgumentNullException("compareManager", "The parameter must not be NULL!");

            if (commandProcessor == null)
                throw new ArgumentNullException("commandProcessor", "The parameter must not be NULL!");

            if (coreObjectValidator == null)
                throw new ArgumentNullException(nameof(coreObjectValidator));
            if (entityNameProviderFactory == null)
                throw new ArgumentNullException(nameof(entityNameProviderFactory));

            m_QuickComparePairManager = compareManager;
            m_CommandProcessor = commandProcessor;
            m_QuickCompareObjectFilter = quickCompareObjectFilter;
            m_CoreObjectValidator = coreObjectValidator;
            m_EntityNameProviderFactory = entityNameProviderFactory;
        }
        #endregion

        #region ICommandTarget Members

        string ICommandTarget.CreateMacro(ICommand command)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Executes the given command.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        /// <returns>
        /// A <see cref="T:Automation.CommonServices.CommandResult"/> describing the result of performing this command.
        /// </returns>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            if (command.CommandID != CommandID)
                throw new ArgumentException("Received unexpected CommandID " + command.CommandID + "!", "command");

            // Right side: exactly one selected object that is browsable; a null list, zero objects
            // or several objects give null.
            IBrowsable cmdObject = command.CommandObjects?.Count == 1 ? command.CommandObjects[0] as IBrowsable : null;
            // Left side: whatever was remembered earlier, which is null if nothing has been picked
            // yet.
            IBrowsable leftObject = m_QuickComparePairManager.LeftSelection;

            if (leftObject != null && cmdObject != null)
            {
                ICommand commandToExecute = CreateStartDetailedCompareCommand(m_CommandProcessor, leftObject, cmdObject);
                if (commandToExecute != null)
                {
                    return m_CommandProcessor.Execute(commandToExecute).CommandResult;
                }
            }

            // Reached when either side is missing, so no compare command is created.
            return new CommandResult(CommandReturnCodes.Error);
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            if (command.CommandID != CommandID)
                throw new ArgumentException("Received unexpected CommandID " + command.CommandID + "!", "command");


            simpleDescription = new MultiLanguageString(string.Empty);
            detailedDescription = new MultiLanguageString(string.Empty);
            tooltipText = new MultiLanguageString(string.Empty);
        }

        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NoEffect;
        }

        bool ICommandTarget.IsResponsible(ICommand command)
        {
            return command.CommandID == CommandID;
        }

        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            if (command.CommandID != CommandID)
                return false;

            IBrowsable leftSelection = m_QuickComparePairManager.LeftSelection;

            // A left selection that was deleted after it was picked hides the entry, just as a
            // missing one does.
            updateUi.Visible = leftSelection != null && !leftSelection.IsDeleted;

            if (!updateUi.Visible)
                return true;

            // Each Enabled value that ComputeEnabledState or the processor assigns to the wrapper
            // lands directly in updateUi; other properties stay on the wrapper, and its Icon is
            // released on dispose.
            using (CommandUpdateManInTheMiddle commandUpdateMitM=new CommandUpdateManInTheMiddle((bool b) => updateUi.Enabled = b))
            {
                IBrowsable cmdObject = command.CommandObjects.Count == 1 ? command.CommandObjects[0] as IBrowsable : null;
                ComputeEnabledState(leftSelection, cmdObject, commandUpdateMitM);
            }

            // The label starts from the left object's plain name; an empty or blank name leaves
            // updateUi.Text untouched.
            var bt = GetNameFromBrowsable(leftSelection);

            if (!string.IsNullOrWhiteSpace(bt))
            {
                // The left object is unwrapped first, so a library type is judged by its inner
                // core object.
                var leftCoreObject = m_DetailedCompareHelper.GetInnerCoreObjectFromLibraryType(leftSelection.GetService<ICoreObject>());
                var LeftIECObj = leftCoreObject != null ? leftCoreObject.GetIECPLObject() : null;
                // Versioned library blocks are labelled with their full name path from the entity
                // name provider instead of the plain name.
                if (LeftIECObj != null && IsTypeInLibrary(leftCoreObject))
                {
                    if (LeftIECObj != null)
                    {
                        var ep = m_EntityNameProviderFactory.CreateEntityNameProvider(LeftIECObj);
                        bt = ((object)ep.GetNamePath()).ToString();
                    }
                }
                else
                {
                    // Other objects get their absolute name appended, e.g. name "Block_1" with
                    // absolute name "X" gives "Block_1 [X]"; without an absolute name the label
                    // stays "Block_1".
                    string ba = GetAbsoluteNameOrNull(leftSelection);

                    if (ba != null)
                        bt = bt + " [" + ba + "]";
                }

                updateUi.Text = new MultiLanguageString("QuickCompareToLeftSelection", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService", bt);
            }

            return true;
        }
        /// <summary>
        /// Returns false for null; otherwise the validator decides whether the block is a versioned
        /// block in a library.
        /// </summary>
        private bool IsTypeInLibrary(ICoreObject block)
        {
            if (block == null)
            {
                return false;//it should never enter to this case
            }
            return m_CoreObjectValidator.IsVersionedBlockInLib(block);

        }
        private void ComputeEnabledState(IBrowsable leftSelection, IBrowsable commandObject, ICommandUIUpdate updateUi)
        {
            // Enabled starts false, so the processor's answer is the only way the entry becomes
            // enabled.
            updateUi.Enabled = false;

            // A missing or deleted right object leaves the entry disabled without asking the
            // processor.
            if (commandObject == null || commandObject.IsDeleted)
                return;
            
            ICommand cmd = CreateStartDetailedCompareCommand(m_CommandProcessor, leftSelection, commandObject);
            if (cmd == null)
                return;
            
            // Here updateUi is the wrapper, so the processor's Enabled decision flows straight
            // into the real UI update.
            m_CommandProcessor.UpdateUI(updateUi, cmd);
        }

        /// <summary>
        /// Reads the property that the browsable type declares as its name. The container comes
        /// from the object's service, or from the object itself when the service gives none. A
        /// string value is returned as is, and any other value goes through its TypeConverter. An
        /// empty string is returned whenever a step fails.
        /// </summary>
        private string GetNameFromBrowsable(IBrowsable browsable)
        {
            IBrowsableTypeInfo browsableTypeInfo = browsable.GetBrowsableType();

            string nameAttribute = browsableTypeInfo.GetNameOfNameAttribute();

            IServiceProvider serviceProvider = browsable as IServiceProvider;
            IPropertyContainer propertyContainer = (IPropertyContainer)serviceProvider?.GetService(typeof(IPropertyContainer)) ?? browsable as IPropertyContainer;

            if (propertyContainer == null || string.IsNullOrEmpty(nameAttribute))
                return string.Empty;

            IPropertyAdapter propertyAdapter = propertyContainer[nameAttribute];
            object propertyValue = propertyAdapter?.PropertyValue;
            if (propertyValue == null)
                return string.Empty;

            string name = propertyValue as string;
            if (name != null)
                return name;

            TypeConverter converter = propertyAdapter.TypeConverter;
            string propertyAsString = null;
            // A value whose converter cannot produce a string yields an empty string rather than
            // an exception.
            if (converter?.CanConvertTo(typeof(string)) == true)
                propertyAsString = (string)converter.ConvertTo(propertyValue, typeof(string));

            return propertyAsString ?? string.Empty;
        }

        /// <summary>
        /// Returns null for a missing or deleted object, a missing property, a non-string value or
        /// whitespace-only text; otherwise the trimmed value, e.g. " X " becomes "X".
        /// </summary>
        private string GetAbsoluteNameOrNull(IBrowsable browsable)
        {
            if (browsable == null || browsable.IsDeleted)
                return null;

            IServiceProvider serviceProvider = browsable as IServiceProvider;
            IPropertyContainer propertyContainer = (IPropertyContainer)serviceProvider?.GetService(typeof(IPropertyContainer));

            IPropertyAdapter propertyAdapter = propertyContainer?["PlcLanguages.BlockLogic.Block.AbsoluteName"];
            // DInfo: 356228
            // 00002912: A.Research: OB1 in OFP,CFC,EFB,SFC will have the message as "OB1 (offline) [<missing> (offline)]" - all the T compile block has this property missing == null = <missing>
            if (!(((object)propertyAdapter?.PropertyValue) is string propertyAsString))
                return null;

            propertyAsString = propertyAsString.Trim();
            if (string.IsNullOrWhiteSpace(propertyAsString))
                return null;

            return propertyAsString;
        }

        /// <summary>
        /// Returns null when either side is missing; Execute then returns Error and
        /// ComputeEnabledState leaves the entry disabled.
        /// </summary>
        private ICommand CreateStartDetailedCompareCommand(ICommandProcessor commandProcessor, IBrowsable leftObject, IBrowsable rightObject)
        {
            if (leftObject == null || rightObject == null)
                return null;

            ICommand command = commandProcessor.CreateCommand(@"Compare.StartDetailed");
            command.Arguments.Add("left", leftObject);
            command.Arguments.Add("right", rightObject);
            command.Arguments.Add("rightRoot", ((rightObject as ICoreObject)?.GetTarget()) ?? rightObject); // Stamm, in dem sich die Zielbausteine befinden; steht i. d. R. nur im rechten Vergleich zur Verfuegung
            // Unlike the offline/online compare, both sides stay editable here, and unpaired mode
            // is explicitly off.
            command.Arguments.Add("LeftReadOnly", false);
            command.Arguments.Add("RightReadOnly", false);
            command.Arguments.Add("UnpairedMode", false);

            return command;
        }
        #endregion
    }
}
