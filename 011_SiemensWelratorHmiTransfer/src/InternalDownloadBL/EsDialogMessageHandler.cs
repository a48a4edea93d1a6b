/*
 * Turns transfer feedback into messages in the download dialog and reacts when the user changes
 * the inputs on those messages. The feedback arrives as server message codes, client message codes
 * and OMS return codes. Each IMessageHandler entry point builds a MessageData record, through a
 * GetMessageData overload or HandleWarningErrorMessagesAndHints. Handle then finds or creates the
 * category line named in that record and adds the message, unless DoNotShow is set or an equal
 * message already exists; new messages get input values restored from the message persistency
 * service. Callbacks stored in MessageData later set each message's ReadyForLoad state and write
 * choices such as the start-runtime flag, the secure transfer password and add-on lists into the
 * shared BusinessLogicLoadInfo dictionary, which the Password property reads back.
 * SetIsRoutedConnection and the simulated-module message change how later codes are mapped, so
 * they must arrive before the codes they affect.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Hmi.Common;
using Siemens.Welrator.Hmi.Transfer.DownloadModel;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Extensions.PE;
using Siemens.Welrator.Hmi.Utah.Device;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
  /// <summary>
  /// Maps each feedback code to a category name, a message category id, a message id, optional
  /// additional text and an optional CheckAgain callback. It then hands the result to the headline
  /// given in the constructor, under the single service id s_ServiceId.
  /// </summary>
  internal class EsDialogMessageHandler : IMessageHandler
  {
    /// <summary>
    /// Category names used as the key for LookForCategoryLine and AddCategoryLine; each
    /// s_...Category constant is paired with the matching private s_...CategoryId, which is passed
    /// as the message category id when the line is created.
    /// </summary>
    public const string s_ImageFirmwareMissMatchCategory = "ImageFirmwareMissMatchCategory";
    public const string s_FullDownloadModeCategory="FullDownloadModeCategory";
    public const string s_StopRuntimeFullDownloadModeCategory = "StopRuntimeFullDownloadModeCategory";
    public const string s_DeltaDownloadModeCategory = "DeltaDownloadModeCategory";
    public const string s_NecessaryActionBeforeDownloadCategory = "NecessaryActionBeforeDownloadCategory";
    /// <summary>
    /// Used as both the category name and the category id for server codes at or above 0x60000000,
    /// and for the firmware-download-finished message.
    /// </summary>
    public const string s_HmiTransferScsInfosCategory = "HMI_TRANSFER_SCS_INFOS";
    private const string s_ImageFirmwareMissMatchCategoryId = "HMI_TRANSFER_SCS_IMAGE_FIRMWARE_MISS_MATCHS";
    private const string s_FullDownloadModeCategoryId = "HMI_TRANSFER_FULL_DOWNLOAD_MODE";
    private const string s_StopRuntimeFullDownloadModeCategoryId = "HMI_TRANSFER_STOP_RUNTIME_FULL_DOWNLOAD_MODE";
    private const string s_DeltaDownloadModeMessageCategoryId = "HMI_TRANSFER_DELTA_DOWNLOAD_MODE";
    private const string s_NecessaryActionBeforeDownloadCategoryId = "NECESSARY_ACTION_BEFORE_DOWNLOAD";
    /// <summary>
    /// Runtime update message ids. The _IL variants are chosen by SetMessageDataValuesForDevice
    /// when the current device uses IL download behaviour, and the four plain ids are the ones
    /// LookForRuntimeMessage searches for when an image update checkbox is ticked.
    /// </summary>
    private const string HmiTransferRuntimeDowngradeRequired = "HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED";
    private const string HmiTransferRuntimeDowngradeRequiredForIL = HmiTransferRuntimeDowngradeRequired + "_IL";
    private const string HmiTransferRuntimeUpgradeRequired = "HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED";
    private const string HmiTransferRuntimeUpgradeRequiredForIL = HmiTransferRuntimeUpgradeRequired + "_IL";
    private const string HmiTransferRuntimeDowngradeAvailable = "HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE";
    private const string HmiTransferRuntimeDowngradeAvailableForIL = HmiTransferRuntimeDowngradeAvailable + "_IL";
    private const string HmiTransferRuntimeUpgradeAvailable = "HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE";
    private const string HmiTransferRuntimeUpgradeAvailableForIL = HmiTransferRuntimeUpgradeAvailable + "_IL";
    /// <summary>
    /// Every category line and message this class adds carries this service id, and the duplicate
    /// check in AddMessage and the search in LookForRuntimeMessage use it as well.
    /// </summary>
    protected const string s_ServiceId = "HmiScsDownloadFeedback";
    /// <summary>
    /// Messages are attached to this object; it is also the starting point for finding the current
    /// device, the project id and the working context.
    /// </summary>
    protected ICoreObject m_messageTarget;
    /// <summary>
    /// DLC name loaded in the constructor to obtain the IMessagePersistency service.
    /// </summary>
    private const string s_MessagePersistencyDlc = "Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessagePersistency";
    /// <summary>
    /// Substrings searched for in the current device's DeviceApplicationType; see
    /// IsAnUnifiedComfortDevice and IsAnUnifiedScadaPCDevice.
    /// </summary>
    private const string UnifiedComfort2G = "Unified Comfort";
    private const string UnifiedScadaPC = "Unified Scada";
    protected Siemens.Automation.DomainServices.ILoadMessageHeadline m_loadMessageHeadline;
    protected Siemens.Automation.DomainServices.ILoadData m_loadData;
    /// <summary>
    /// False until SetIsRoutedConnection changes it; while true, image update codes map to
    /// HMI_TRANSFER_NO_OSUPDATE messages that have no checkbox callback.
    /// </summary>
    protected bool m_isRoutedConnection;
    /// <summary>
    /// Set to SimulatorOnly by the simulated-module client message and read by the delta-download
    /// and runtime-already-running cases, so the simulated-module message must be handled first for
    /// them to pick the simulation texts.
    /// </summary>
    private ProjectTypes projectTypes;
    /// <summary>
    /// Maps hint codes to the message ids shown for them; codes not in this map are hidden by
    /// SetMessageDataForHints.
    /// </summary>
    private Dictionary<ScsServerTransferMessageCode, string> hints;
    private IMessagePersistency m_MessagePersistency;
    /// <summary>
    /// Taken from the headline's TargetText and used as additional text for the start-runtime
    /// messages on devices that are not Unified Scada.
    /// </summary>
    private string devicename;
    /// <summary>
    /// Stores the target, headline and load data that all later calls share, resolves the
    /// persistency service and builds the hint table.
    /// </summary>
    public EsDialogMessageHandler(ICoreObject messageTarget,
                                  Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline,
                                  Siemens.Automation.DomainServices.ILoadData loadData)
    {
      m_messageTarget = messageTarget;
      m_loadMessageHeadline = loadMessageHeadline;
      m_loadData = loadData;
      m_isRoutedConnection = false;
      // The DLC is loaded through the target's working context and asked for IMessagePersistency
      // as an IServiceProvider; if the loaded object is not an IServiceProvider, the
      // null-conditional call leaves the field null.
      m_MessagePersistency =
        (IMessagePersistency)((((Siemens.Automation.Basics.IDlc)m_messageTarget.Context).WorkingContext.DlcManager.Load(s_MessagePersistencyDlc) as System.IServiceProvider)?.GetService(typeof(IMessagePersistency)));
      // The headline is cast to ILoadMessage only to read its target text.
      devicename = ((ILoadMessage)loadMessageHeadline).TargetText;
      // Must run here because SetMessageDataForHints reads the dictionary on every hint.
      InitializeHintsDictionary();
    }

    #region IMessageHandler
    /// <summary>
    /// This handler never reports cancellation.
    /// </summary>
    bool IMessageHandler.IsCanceled{get{return false;}}
    /// <summary>
    /// Returns the secure transfer password that PasswordForSecureTransferEntered stored in the
    /// load info, or null when none is stored.
    /// </summary>
    string IMessageHandler.Password
    {
      get
      {
        string secureTransferPassword = null;
        // The load info is used only if it is an IDictionary<string, string[]>; any other object,
        // or a missing key, leaves the result null.
        var loadInfo = m_loadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
        // The length check stops an empty array under the key from being indexed; only element 0
        // is returned.
        if(loadInfo != null && loadInfo.ContainsKey("SecureTransferPassword") &&
            loadInfo["SecureTransferPassword"].Length > 0)
        {
          secureTransferPassword = loadInfo["SecureTransferPassword"][0];
        }
        return secureTransferPassword;
      }
    }
    /// <summary>
    /// Affects only codes mapped after this call; messages already added keep the texts they were
    /// given.
    /// </summary>
    void IMessageHandler.SetIsRoutedConnection(bool isRoutedConnection)
    {
      m_isRoutedConnection = isRoutedConnection;
    }

    /// <summary>
    /// The server code is mapped with its additional text and passed to Handle.
    /// </summary>
    void IMessageHandler.Handle(ScsServerTransferMessageCode messageId, String[] additionalText)
    {
      Handle(GetMessageData(messageId, additionalText));
    }
    /// <summary>
    /// Server code that may carry follow-up hint codes; the main message and its hints are added
    /// together.
    /// </summary>
    void IMessageHandler.Handle(ScsServerTransferMessageCode messageId, List<ScsServerTransferMessageCode> hints)
    {
      // On Unified Comfort devices a protocol error is dropped completely, together with any hints
      // that came with it.
      if (IsAnUnifiedComfortDevice() && messageId == ScsServerTransferMessageCode.HMI_TRANSFER_SCS_PROTOCOL_ERROR)
      {
        return;
      }
      HandleWarningErrorMessagesAndHints(messageId, hints);
    }

    /// <summary>
    /// OMS return codes are mapped to entries in the HMI_TRANSFER_OMS_ERRORS category; see the OMS
    /// overload of GetMessageData.
    /// </summary>
    void IMessageHandler.Handle(OmsReturnCode omsReturnCode, long applicationSpecificReturnCode)
    {
      Handle(GetMessageData(omsReturnCode, applicationSpecificReturnCode));
    }
    /// <summary>
    /// Online download: the option checkboxes for passwords, recipes and locked user settings go
    /// into the HMI_TRANSFER_OVERWRITE category.
    /// </summary>
    void IMessageHandler.Handle(ScsClientTransferMessageCode messageCode)
    {
      Handle(GetMessageData(messageCode, true));
    }
    /// <summary>
    /// Offline download: the same option checkboxes go into HMI_TRANSFER_PRESELECTION instead.
    /// </summary>
    void IMessageHandler.HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode)
    {
      Handle(GetMessageData(messageCode, false));
    }
    /// <summary>
    /// Offline variant whose additional texts replace whatever text the mapping chose.
    /// </summary>
    void IMessageHandler.HandleOfflineDownloadMessages(ScsClientTransferMessageCode messageCode, String[] additionalTexts)
    {
      Handle(GetMessageData(messageCode, false, additionalTexts));
    }
    #endregion IMessageHandler

    /// <summary>
    /// Adds one message to the headline in two steps: find or create its category line, then add
    /// the message to that line. Nothing happens when DoNotShow is set.
    /// </summary>
    protected virtual void Handle(MessageData messageData)
    {
      if (messageData.DoNotShow)
      {
        return;
      }
      // An existing line with the same name is reused, so several messages with the same
      // CategoryName end up under one line and the line's message category id and callback come
      // from the first message that created it.
      var catLine = m_loadMessageHeadline.LookForCategoryLine(messageData.CategoryName);
      if (catLine == null)
      {
        // With CallbackCategoryId set, the callback belongs to the category line (for example the
        // runtime-values combobox), and AddMessage then adds the message itself without one.
        if (messageData.CallbackCategoryId)
        {
          catLine = m_loadMessageHeadline.AddCategoryLine(messageData.CategoryName, s_ServiceId,
            messageData.MessageCategoryId, messageData.Callback);
        }
        else
        {
          catLine = m_loadMessageHeadline.AddCategoryLine(messageData.CategoryName, s_ServiceId,
            messageData.MessageCategoryId);
        }
      }
      // If AddCategoryLine returns null, the message is dropped without an error.
      if (catLine != null)
      {
        AddMessage(catLine, messageData);
      }
    }

    /// <summary>
    /// Adds the message to the given line unless one with the same target, service id and message
    /// id is already there. The callback goes to the message only when it was not already given to
    /// the category line.
    /// </summary>
    private void AddMessage(ILoadMessageCategoryLine catLine, MessageData messageData)
    {
      // A repeated message is not added a second time and no persisted value is restored for it
      // again.
      if(catLine.LookForMessage(m_messageTarget,s_ServiceId,messageData.MessageId)!=null)
      {
        return;
      }
      ILoadMessage loadMessage = null;
      // The branches are reversed on purpose compared with Handle: when the category line owns the
      // callback, the message is added without one.
      if (messageData.CallbackCategoryId)
      {
        loadMessage = catLine.AddMessage(m_messageTarget, s_ServiceId,
                  messageData.MessageId, messageData.AdditionalText);
      }
      else
      {
        loadMessage = catLine.AddMessage(m_messageTarget, s_ServiceId,
                   messageData.MessageId, messageData.AdditionalText, messageData.Callback);
      }
      // Restoring persisted input only makes sense for a message that was actually created.
      if (loadMessage != null)
      {
        AddPersistencyMessage(loadMessage);
      }
    }

    /// <summary>
    /// Restores the user's earlier input for a message from the persistency service, keyed by
    /// project and message id.
    /// </summary>
    private void AddPersistencyMessage(ILoadMessage loadMessage)
    {
      // The project id comes from the current device's IDeviceTypeService; if the device or
      // service is missing it stays null and the key starts with the underscore.
      string projectId = DownloadUtils.GetCurrentDevice(m_messageTarget)?.Context.AccessService<IDeviceTypeService>()?.GetProjectId(m_messageTarget);
      // Example: project id "P1" and message id "HMI_TRANSFER_RECIPES" give the key
      // "P1_HMI_TRANSFER_RECIPES"; no stored data leaves the message as created.
      LoadMessageData persistedLoadMessage = m_MessagePersistency.GetMessageData(projectId + "_" + loadMessage.MessageId);
      if (persistedLoadMessage != null)
      {
        setPersistedInputValue(loadMessage, persistedLoadMessage);
      }
    }

    /// <summary>
    /// Adds one message per hint code after the main message has been handled.
    /// </summary>
    private void HandleHints(MessageData messageData)
    {
      if (messageData.Hints != null && messageData.Hints.Count != 0)
      {
        // The error and warning lines only decide whether hints are shown at all; Handle still
        // adds each hint under messageData.CategoryName, which is still the main message's
        // category.
        var catLine = m_loadMessageHeadline.LookForCategoryLine("HMI_TRANSFER_SCS_ERRORS");
        if (catLine == null) catLine = m_loadMessageHeadline.LookForCategoryLine("HMI_TRANSFER_SCS_WARNINGS");
        if (catLine != null)
        {
          // The same MessageData is reused for every hint, and only MessageId or DoNotShow
          // changes: an unknown hint is hidden, and each mapped hint is shown again.
          foreach (var hint in messageData.Hints)
          {
            SetMessageDataForHints(hint, ref messageData);
            Handle(messageData);
          }
        }
      }
    }

    /// <summary>
    /// Builds the main message for a server code, adds it, then adds its hints in the same
    /// category.
    /// </summary>
    private void HandleWarningErrorMessagesAndHints(ScsServerTransferMessageCode msgId, List<ScsServerTransferMessageCode> hints)
    {
      MessageData msgData = new MessageData();
      msgData.Callback = null;
      // Sets the generic category from the code's numeric range first, so
      // ModifyMessageDataForMessageId can override it for specific codes.
      SetGenericCatergoryAndMessageCatergoryId(msgId, ref msgData);
      // A null hint list leaves the Hints field as it was on the new MessageData, and HandleHints
      // then does nothing.
      if (hints != null) msgData.Hints = hints;
      ModifyMessageDataForMessageId(msgId, ref msgData);
      // The main message is added before the hints. A main message hidden by DoNotShow does not
      // hide its hints, because SetMessageDataForHints resets DoNotShow for every hint that has a
      // mapped text.
      Handle(msgData);
      HandleHints(msgData);
    }

    /// <summary>
    /// Applies a stored input value to a new message, either as a combobox index on its parent or
    /// as the message's own value.
    /// </summary>
    private void setPersistedInputValue(ILoadMessage message, LoadMessageData persistedLoadMessage)
    {
      // A stored combobox item is applied to the parent category line, and only when the parent
      // has an input; the message's own input type is then not looked at.
      if (persistedLoadMessage.Iscomboboxitem && message.Parent.InputType != LoadMessageInputType.none)
      {
        // The stored value must be an integer string; Int32.Parse throws FormatException
        // otherwise.
        message.Parent.SelectComboBoxItem(Int32.Parse(persistedLoadMessage.InputValue), true);
        return;
      }
      // Input types not listed here, such as none, receive nothing.
      switch (message.InputType)
      {
        case LoadMessageInputType.checkBox:
        case LoadMessageInputType.password:
        case LoadMessageInputType.simpleText:
          message.SetInputValue(persistedLoadMessage.InputValue, true);
          break;
        case LoadMessageInputType.comboBox:
          // Same integer rule as for the parent combobox above.
          message.SelectComboBoxItem(Int32.Parse(persistedLoadMessage.InputValue), true);
          break;
      }
    }
    /// <summary>
    /// Builds the MessageData for a server code: generic category by range, normalized additional
    /// text, then the code-specific mapping.
    /// </summary>
    private MessageData GetMessageData(ScsServerTransferMessageCode msgId, String[] additionalText)
    {
      MessageData msgData = new MessageData();
      msgData.Callback = null;
      SetGenericCatergoryAndMessageCatergoryId(msgId, ref msgData);
      // Null or empty text becomes an empty array, so later checks such as AdditionalText.Length
      // in the info and license cases never see null on this path.
      if (additionalText == null || additionalText.Length == 0)
      {
        msgData.AdditionalText = new String[] { };
      }
      else
      {
        msgData.AdditionalText = additionalText;
      }

      // Code-specific mapping runs last and may replace any of the generic values or set
      // DoNotShow.
      ModifyMessageDataForMessageId(msgId, ref msgData);
      Handle(msgData);
      return msgData;
    }

    /// <summary>
    /// Builds the MessageData for an OMS return code; the numeric code itself becomes the
    /// additional text.
    /// </summary>
    private MessageData GetMessageData(OmsReturnCode omsReturnCode, long applicationSpecificReturnCode)
    {
      MessageData msgData = new MessageData();
      msgData.Callback = null;
      // The enum is cast to uint and printed in decimal, so a code with value 3 gives the text
      // "3".
      msgData.AdditionalText = new string[] { ((uint)omsReturnCode).ToString() };
      switch (omsReturnCode)
      {
        case OmsReturnCode.OMS_DEFAULT_ERROR:
          msgData.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
          msgData.MessageCategoryId = "HMI_TRANSFER_ERRORS";
          msgData.MessageId = "HMI_TRANSFER_OMS_DEFAULT_ERROR";
          break;
        case OmsReturnCode.OMS_CONNECTION_LOST:
          msgData.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
          msgData.MessageCategoryId = "HMI_TRANSFER_ERRORS";
          msgData.MessageId = "HMI_TRANSFER_CONNECTION_LOST";
          break;
        case OmsReturnCode.OMS_TOO_MANYSESSIONS_ON_TARGET:
          msgData.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
          msgData.MessageCategoryId = "HMI_TRANSFER_ERRORS";
          msgData.MessageId = "HMI_TRANSFER_TOOMANYSESSIONS_ERROR";
          break;
        // OMS_OK sets no category or message id, so only the callback and additional text are
        // filled in.
        case OmsReturnCode.OMS_OK:
          break;
        // Any other code uses the generic OMS error and replaces the text with the
        // application-specific code in upper-case hexadecimal, e.g. 255 becomes "FF" and 4096
        // becomes "1000".
        default:
          msgData.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
          msgData.MessageCategoryId = "HMI_TRANSFER_ERRORS";
          msgData.MessageId = "HMI_TRANSFER_OMS_ERROR";
          msgData.AdditionalText = new string[] { applicationSpecificReturnCode.ToString("X") };
          break;
      }
      return msgData;
    }

    /// <summary>
    /// Maps the client code first, then puts the caller's texts in place of the text the mapping
    /// chose.
    /// </summary>
    private MessageData GetMessageData(ScsClientTransferMessageCode messageCode, bool isOnlineDownload, string[] additionalTexts)
    {
      MessageData msgData = GetMessageData(messageCode, isOnlineDownload);
      // This also replaces the device name that SetAdditionalText sets for the start-runtime
      // cases, and the caller's array is used as given, including null.
      msgData.AdditionalText = additionalTexts;
      return msgData;
    }

    /// <summary>
    /// Builds the MessageData for a client code, starting from an empty text array and a null
    /// callback.
    /// </summary>
    private MessageData GetMessageData(ScsClientTransferMessageCode messageCode, bool isOnlineDownload)
    {
      MessageData msgData = new MessageData();
      msgData.Callback = null;
      msgData.AdditionalText = new string[] { };
      string categoryName;
      // The chosen category name is used only by the three option checkbox cases in
      // SetMessageData; all other cases set their own category.
      if (isOnlineDownload) categoryName = "HMI_TRANSFER_OVERWRITE";else categoryName = "HMI_TRANSFER_PRESELECTION";
      msgData = SetMessageData(messageCode, categoryName, msgData);
      return msgData;
    }

    /// <summary>
    /// Picks the category by the code's numeric range, checked from the highest bound down: at or
    /// above 0x60000000 for infos, 0x50000000 for warnings, 0x40000000 for errors, and everything
    /// lower for communication setup problems.
    /// </summary>
    private void SetGenericCatergoryAndMessageCatergoryId(ScsServerTransferMessageCode msgId, ref MessageData retVal)
    {
      // Comparing as uint keeps codes with the top bit set large; for example 0x80000000 lands in
      // infos, 0x5000000A in warnings and 0x3FFFFFFF in communication setup problems.
      if (((uint)msgId >= 0x60000000u))
      {
        SetMessageDataValues(s_HmiTransferScsInfosCategory, "HMI_TRANSFER_SCS_INFO", ref retVal);
      }
      else if (((uint)msgId >= 0x50000000u))
      {
        SetMessageDataValues("HMI_TRANSFER_SCS_WARNINGS", "HMI_TRANSFER_SCS_WARNING", ref retVal);
      }
      else if (((uint)msgId >= 0x40000000u))
      {
        SetMessageDataValues("HMI_TRANSFER_SCS_ERRORS", "HMI_TRANSFER_SCS_ERROR", ref retVal);
      }
      else
      {
        SetMessageDataValues("HMI_TRANSFER_SCS_COMMUNICATION_SETUP_PROBLEMS", "HMI_TRANSFER_SCS_COMMUNICATION_SETUP_PROBLEM", ref retVal);
      }
    }

    /// <summary>
    /// Fills in category, message id and callback for one client code. The two-string
    /// SetMessageDataValues uses the category name as the id and leaves the callback as it is, and
    /// some cases also change load info or the shared projectTypes state.
    /// </summary>
    private MessageData SetMessageData(ScsClientTransferMessageCode messageCode, string categoryName, MessageData retVal)
    {
      switch (messageCode)
      {
        // First time unsecure
        case ScsClientTransferMessageCode.HMI_SECURETRANSFER_UNSECURETRANSFERFORFIRSTTIME:
          {
            SetMessageDataValues("HMI_UNSECURETRANSFERFORFIRSTTIME_WARNING_CAT", "HMI_UNSECURETRANSFERFORFIRSTTIME_WARNING", ref retVal);
            break;
          }
        // Never entered password for secure transfer
        case ScsClientTransferMessageCode.HMI_SECURETRANSFER_PASSWORD_EMPTY:
          {
            // Both password cases use one string as category name and id, and attach
            // PasswordForSecureTransferEntered so entering a password stores it in the load info
            // and turns the message green.
            SetMessageDataValues("HMI_SECURETRANSFERRESETEMPTYPASSWORD_ERROR_CAT", "HMI_SECURETRANSFERRESETEMPTYPASSWORD_ERROR_CAT", "HMI_SECURETRANSFERRESETEMPTYPWD_ERROR",
                     PasswordForSecureTransferEntered, ref retVal);
            break;
          }
        // password miss matched while file transfer
        case ScsClientTransferMessageCode.HMI_SECURETRANSFERRESETPASSWORD_ERROR:
          {
            SetMessageDataValues("HMI_SECURETRANSFERRESETPASSWORD_ERROR_CAT", "HMI_SECURETRANSFERRESETPASSWORD_ERROR_CAT", "HMI_SECURETRANSFERRESETPWD_ERROR",
                     PasswordForSecureTransferEntered, ref retVal);
            break;
          }
        // required refresh of file transfer
        case ScsClientTransferMessageCode.HMI_SECURETRANSFERRESETPASSWORD_ERROR_REFRESH:
          {
            // Shares the category of the reset-password error but has no callback, so it only
            // informs.
            SetMessageDataValues("HMI_SECURETRANSFERRESETPASSWORD_ERROR_CAT", "HMI_SECURETRANSFERRESETPWDREFRESH_WARNING", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_UNSECURE_TRANSFER:
          {
            SetMessageDataValues("HMI_UNSECURETRANSFER_WARNING_CAT", "HMI_UNSECURETRANSFER_WARNING", ref retVal);
            break;
          }
        // secure transfer
        case ScsClientTransferMessageCode.HMI_SECURETRANSFER_ERROR:
          {
            SetMessageDataValues("HMI_UNSECURETRANSFER_Error_CAT", "HMI_SECURETRANSFER_ERROR", ref retVal);
            break;
          }

        // secure transfer
        case ScsClientTransferMessageCode.HMI_SECURETRANSFER_ON:
          {
            SetMessageDataValues("HMI_SECURETRANSFER_CAT", "HMI_SECURETRANSFER", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_PROJECT_CHARACTERISTICS_MISSING:
          {
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_PROJECT_CHARACTERISTICS_MISSING", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_NO_DELTA_FILES_AVAILABLE:
          {
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_NO_DELTA_FILES_AVAILABLE", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_RDF_FILE_NOT_FOUND:
          {
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_TRANSFER_RDF_FILE_NOT_FOUND", ref retVal);
            break;
          }
        //Password List Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_PASSWORDS:
          {
            // Each of the three option checkboxes goes into the category chosen from the online or
            // offline flag; unticking one sets its state to yellow_Related.
            SetMessageDataValues(categoryName, categoryName, "HMI_TRANSFER_OVERWRITE_PASSWORDLIST", OptionalCheckboxChanged, ref retVal);
            break;
          }
        //Recipe Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_RECIPES:
          {
            SetMessageDataValues(categoryName, categoryName, "HMI_TRANSFER_OVERWRITE_RECIPES", OptionalCheckboxChanged, ref retVal);
            break;
          }
        //LockUserSettings Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_LOCKUSERSETTINGS:
          {
            SetMessageDataValues(categoryName, categoryName, "HMI_TRANSFER_LOCKUSERSETTINGS", OptionalCheckboxChanged, ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_FULLDELTADOWNLOADINFO:
          {
            // Category name and id differ here: the line is created as the full-download line, and
            // FullOrDeltaDownloadComboboxChanged swaps it between the full and delta lines when
            // the combobox changes.
            SetMessageDataValues("HMI_TRANSFER_OFFLINE_FULL_DOWNLOAD", "HMI_TRANSFER_OFFLINE_DELTA_DOWNLOAD", "DELTA_OFFLINE_DOWNLOAD_MESSAGE", FullOrDeltaDownloadComboboxChanged, ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_FULLDELTADOWNLOADINFO_SIMPLIFIED:
          {
            SetMessageDataValues("HMI_TRANSFER_OFFLINE_FULL_DOWNLOAD", "FULL_OFFLINE_DOWNLOAD_MESSAGE", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_OFFLINEDOWNLOAD_NOT_SUPPORTED_ERROR:
          {
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_TRANSFER_OFFLINEDOWNLOAD_NOT_SUPPORTED_ERROR", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_OFFLINEDOWNLOAD_STORAGE_MEDIUM_ERROR:
          {
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_TRANSFER_OFFLINEDOWNLOAD_STORAGE_MEDIUM_ERROR", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_OFFLINE_DEVICE_NAME_NOT_MATCHED:
          {
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "OFFLINE_DOWNLOAD_MESSAGE_DEVICENAME_ERROR", ref retVal);
            break;
          }
        // Start Runtime Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_RUNTIME_START:
          {
            // The combobox callback writes StartRuntimeAfterDownload from the message's state, and
            // the additional text becomes the device name.
            SetMessageDataValues("HMI_TRANSFER_RUNTIME_START", "HMI_TRANSFER_RUNTIME_START", "HMI_TRANSFER_RUNTIME_START_MESSAGE",
              StartRuntimeComboBoxChanged, ref retVal);
            SetAdditionalText(ref retVal);
            break;
          }
        // Start Runtime Checkbox check by default
        case ScsClientTransferMessageCode.HMI_TRANSFER_CHECK_START_RUNTIME:
          {
            // Unlike HMI_TRANSFER_RUNTIME_START, this writes StartRuntimeAfterDownload as True
            // into the load info at mapping time, without waiting for any user input.
            SetMessageDataValues("HMI_TRANSFER_TO_SIMULATOR_RUNTIME_START", "HMI_TRANSFER_TO_SIMULATOR_RUNTIME_START_MESSAGE", ref retVal);
            SetAdditionalText(ref retVal);
            UpdateLoadInfo("StartRuntimeAfterDownload", Boolean.TrueString);
            break;
          }
        //Full Download Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_FULLDOWNLOAD:
          {
            // retVal.Callback is still null here, as GetMessageData set it, so these download-mode
            // messages are added without a callback.
            SetMessageDataValues(s_FullDownloadModeCategory, s_FullDownloadModeCategoryId, "HMI_TRANSFER_FULL_DOWNLOAD", retVal.Callback, ref retVal);
            break;
          }

        case ScsClientTransferMessageCode.HMI_TRANSFER_RESTRICTED_DELTADOWNLOAD:
          {
            SetMessageDataValues(s_FullDownloadModeCategory, s_FullDownloadModeCategoryId, "HMI_TRANSFER_DELTA_RESTRICTION_FULL_DOWNLOAD", retVal.Callback, ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_RESTRICTED_DELTADOWNLOAD_IN_SIMULATION:
          {
            SetMessageDataValues("HMI_TRANSFER_DELTA_RESTRICTION_FULL_DOWNLOAD_FOR_SIMULATION", "HMI_TRANSFER_STOP_RUNTIME_FULL_DOWNLOAD_MODE_In_Simulation", "HMI_TRANSFER_DELTA_RESTRICTION_FULL_DOWNLOAD_FOR_SIMULATION", retVal.Callback, ref retVal);
            break;
          }
        //Delta Download Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_DELTADOWNLOAD:
          {
            SetMessageDataValues(s_DeltaDownloadModeCategory, s_DeltaDownloadModeMessageCategoryId, "HMI_TRANSFER_DELTA_DOWNLOAD", retVal.Callback, ref retVal);
            // The simulation text is used only after a simulated-module message has set
            // SimulatorOnly, and only while the ShowLoadPreview setting is off or cannot be read.
            if (projectTypes == ProjectTypes.SimulatorOnly && !CheckDownloadwithLoadPreview())
            {
              retVal.MessageId = "HMI_TRANSFER_DELTA_DOWNLOAD_FOR_SIMULATION";
            }
            break;
          }
        //Simulator Only Warning Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_SIMULATED_MODULE_INFO:
          {
            SetMessageDataValues("HMI_TRANSFER_SIMULATED_MODULE", "HMI_TRANSFER_SIMULATED_MODULE", "HMI_TRANSFER_SIMULATED_MODULE", retVal.Callback, ref retVal);
            // Changes state shared by every later message this handler maps; it is never reset
            // back.
            projectTypes = ProjectTypes.SimulatorOnly;
            break;
          }
        //Full Download for Simulator Checkbox
        case ScsClientTransferMessageCode.HMI_TRANSFER_TO_SIMULATOR_FULL_DOWNLOAD:
          {
            SetMessageDataValues(s_FullDownloadModeCategory,
              "HMI_TRANSFER_TO_SIMULATOR_FULL_DOWNLOAD",
              "HMI_TRANSFER_TO_SIMULATOR_FULL_DOWNLOAD", retVal.Callback, ref retVal);
            break;
          }

        // The IP address of the PC does not support Runtime and Simulator!
        case ScsClientTransferMessageCode.HMI_TRANSFER_IP_ADDRESS_NOT_FOR_SIMULATION:
          {
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_TRANSFER_IPADDRESSFORSIMULATION_ERROR", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_OFFLINE_MISSING_IMAGE_FILE:
          {
            SetMessageDataValues("HMI_TRANSFER_PRESELECTION_NOACTION", "HMI_OFFLINETRANSFER_IMAGEFILEMISSING_ERROR", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_OFFLINE_MISSING_IMAGE_FILE_REQUEST_TO_DOWNLOAD:
          {
            SetMessageDataValues("HMI_TRANSFER_PRESELECTION_NOACTION", "HMI_OFFLINETRANSFER_IMAGEFILEMISSING_REQUESTTODOWNLOAD_ERROR", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_TIMECHECK:
          {
            SetMessageDataValues(s_StopRuntimeFullDownloadModeCategory, "HMI_TRANSFER_STOP_RUNTIME_FULL_DOWNLOAD_MODE_In_Simulation", "HMI_TRANSFER_WRONG_TIMESTAMP", retVal.Callback, ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_RUNTIME_ALREADY_RUNNING:
          {
            SetMessageDataValues(s_StopRuntimeFullDownloadModeCategory, "HMI_TRANSFER_STOP_RUNTIME_FULL_DOWNLOAD_MODE_In_Simulation", "HMI_TRANSFER_RUNTIME_ALREADY_RUNNING", retVal.Callback, ref retVal);
            if (projectTypes == ProjectTypes.SimulatorOnly && !CheckDownloadwithLoadPreview())
            {
              retVal.MessageId = "HMI_TRANSFER_RUNTIME_ALREADY_RUNNING_UILessSimulation";
            }
            break;
          }
        case ScsClientTransferMessageCode.HMI_TRANSFER_RUNTIME_NOT_RUNNING:
          {
            SetMessageDataValues(s_FullDownloadModeCategory, "HMI_TRANSFER_TO_SIMULATOR_FULL_DOWNLOAD", "HMI_TRANSFER_RUNTIME_NOT_RUNNING", retVal.Callback, ref retVal);
            break;
          }
        //SmartServer Help Message
        case ScsClientTransferMessageCode.HMI_SMARTSERVER_WRITEMODE:
          {
            SetMessageDataValues("HMI_SMARTSERVER_WARNING_CAT", "HMI_SMARTSERVER_WRITEMODE_WARNING", ref retVal);
            break;
          }
        // RestAchive checkbox
        case ScsClientTransferMessageCode.HMI_RUNTIME_LOGS:
          {
            SetMessageDataValues("HMI_RESET_ARCHIVES", "HMI_RESET_ARCHIVES", "HMI_TRANSFER_RESET_ARCHIVE", HmiRuntimeLogsOptionChanged, ref retVal);
            break;
          }
        //One option should be choosen
        case ScsClientTransferMessageCode.HMI_VALUES_OPTION:
          {
            SetMessageDataValues("HMI_RUNTIME_VALUES", "HMI_RUNTIME_VALUES", "HMI_TRANSFER_KEEP_OBJECT_VALUES", HmiRuntimeValuesOptionChanged, ref retVal);
            // Puts the combobox callback on the category line instead of the message; see Handle
            // and AddMessage.
            retVal.CallbackCategoryId = true;
            break;
          }
        //keep runtime values for objects checkbox
        case ScsClientTransferMessageCode.HMI_KEEP_RUNTIME_VALUES_FOR_BACKENDOBJECTS:
          {
            // Both keep-values checkboxes share the HMI_RUNTIME_VALUES line with the option
            // combobox, which is what lets HmiRuntimeValuesCheckboxChanged read them all from the
            // parent.
            SetMessageDataValues("HMI_RUNTIME_VALUES", "HMI_RUNTIME_VALUES", "HMI_TRANSFER_KEEP_SCREENOBJECT_TAG_VALUES", HmiRuntimeValuesCheckboxChanged, ref retVal);
            break;
          }
        //keep runtime values for UMgt checkbox
        case ScsClientTransferMessageCode.HMI_KEEP_RUNTIME_VALUES_FOR_UMGT:
          {
            SetMessageDataValues("HMI_RUNTIME_VALUES", "HMI_RUNTIME_VALUES", "HMI_TRANSFER_KEEP_USERMANAGEMENT_VALUES", HmiRuntimeValuesCheckboxChanged, ref retVal);
            break;
          }
        // PN IE
        case ScsClientTransferMessageCode.HMI_UNIFIED_COMFORT_PNIE_MAJOR_IMAGE_DOWNGRADE_ERROR:
          {
            SetMessageDataValues("HMI_ImageUpgradeDowngradeForUnifiedComfortOnPNIE_ERROR_CAT", "HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_UNIFIEDCOMFORT_PNIE", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_UNIFIED_COMFORT_PNIE_MAJOR_IMAGE_UPGRADE_ERROR:
          {
            SetMessageDataValues("HMI_ImageUpgradeDowngradeForUnifiedComfortOnPNIE_ERROR_CAT", "HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_UNIFIEDCOMFORT_PNIE", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_UNIFIED_COMFORT_PNIE_MINOR_IMAGE_DOWNGRADE_WARNING:
          {
            SetMessageDataValues("HMI_ImageUpgradeDowngradeForUnifiedComfortOnPNIE_WARNING_CAT", "HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_UNIFIEDCOMFORT_PNIE", ref retVal);
            break;
          }
        case ScsClientTransferMessageCode.HMI_UNIFIED_COMFORT_PNIE_MINOR_IMAGE_UPGRADE_WARNING:
          {
            SetMessageDataValues("HMI_ImageUpgradeDowngradeForUnifiedComfortOnPNIE_WARNING_CAT", "HMI_TRANSFER_MINOR_IMAGE_UPGRADE_UNIFIEDCOMFORT_PNIE", ref retVal);
            break;
          }
        // Any client code not listed becomes the generic OMS error in HMI_TRANSFER_ERRORS.
        default:
          SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_TRANSFER_OMS_ERROR", ref retVal);
          break;
      }

      return retVal;
    }

    /// <summary>
    /// Puts the name of the device into the additional text, so the start-runtime message can show
    /// it.
    /// </summary>
    private void SetAdditionalText(ref MessageData retVal)
    {
      // When the target is null or has no name, the text is left as it was (an empty array on the
      // client path).
      if (m_messageTarget != null && !m_messageTarget.GetName().IsNullOrEmpty())
      {
        // Unified Scada devices show the target's own name; others show the headline's target text
        // read in the constructor. For example, a target named "HMI_1" on a Unified Scada device
        // gives the text "HMI_1".
        retVal.AdditionalText = IsAnUnifiedScadaPCDevice() ? new String[] { m_messageTarget.GetName() }  : new String[]{ devicename };
      }
    }

    /// <summary>
    /// Points the shared MessageData at the text for one hint, or hides it when the hint code has
    /// no entry in the table.
    /// </summary>
    private void SetMessageDataForHints(ScsServerTransferMessageCode hint, ref MessageData messageData)
    {
      if (hints.ContainsKey(hint))
      {
        messageData.MessageId = hints[hint];
        // Must be reset to false because an earlier unknown hint, or the main message's mapping,
        // may have set it to true.
        messageData.DoNotShow = false;
      }
      else
      {
        messageData.DoNotShow = true;
      }
    }

    /// <summary>
    /// Refines the MessageData for specific server codes. Cases that only set MessageId keep the
    /// range-based category from SetGenericCatergoryAndMessageCatergoryId, while others move the
    /// message into another category or attach a checkbox callback.
    /// </summary>
    private void ModifyMessageDataForMessageId(ScsServerTransferMessageCode msgId, ref MessageData msgData)
    {
      switch (msgId)
      {
        //manage image
        case ScsServerTransferMessageCode.HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED:
          // Image updates can be offered only on a direct connection; on a routed one the message
          // says the update is not possible and has no callback, because the two-string overload
          // does not change the null callback.
          if (!m_isRoutedConnection)
          {
            SetMessageDataValuesForDevice("HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED_IL",
                       "HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED",
                        RequiredImageUpdateCheckboxChanged, ref msgData);
          }
          else
          {
            SetMessageDataValues("HMI_TRANSFER_NO_OSUPDATE",
                       "HMI_TRANSFER_IMAGE_DOWNGRADE_NOT_POSSIBLE", ref msgData);
          }
          break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED:
          if (!m_isRoutedConnection)
          {
            SetMessageDataValuesForDevice("HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED_IL",
                      "HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED", RequiredImageUpdateCheckboxChanged, ref msgData);
          }
          else
          {
            SetMessageDataValues("HMI_TRANSFER_NO_OSUPDATE",
                       "HMI_TRANSFER_IMAGE_UPGRADE_NOT_POSSIBLE", ref msgData);
          }
          break;
        //Manage runtime
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED:
          // Runtime updates are not gated by the routed flag, unlike the image cases above.
          SetMessageDataValuesForDevice(HmiTransferRuntimeDowngradeRequiredForIL,
                                        HmiTransferRuntimeDowngradeRequired, RequiredRuntimeUpdateCheckboxChanged, ref msgData);
          break;

        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED:
          SetMessageDataValuesForDevice(HmiTransferRuntimeUpgradeRequiredForIL,
                                        HmiTransferRuntimeUpgradeRequired, RequiredRuntimeUpdateCheckboxChanged, ref msgData);
          break;
        //Manage image update optional downgrade check-box
        case ScsServerTransferMessageCode.HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE:
          if (!m_isRoutedConnection)
          {
            SetMessageDataValuesForDevice("HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE_IL",
                       "HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE", OptionalImageUpdateCheckBoxChanged, ref msgData);
          }
          else
          {
            SetMessageDataValues("HMI_TRANSFER_NO_OSUPDATE",
                       "HMI_TRANSFER_IMAGE_DOWNGRADE_AVAILABLE_NOT_POSSIBLE", ref msgData);
          }
          break;
        //Manage image update optional upgrade check-box
        case ScsServerTransferMessageCode.HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE:
          if (!m_isRoutedConnection)
          {
            SetMessageDataValuesForDevice("HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE_IL",
                                            "HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE", OptionalImageUpdateCheckBoxChanged, ref msgData);
          }
          else
          {
            SetMessageDataValues("HMI_TRANSFER_NO_OSUPDATE",
                                       "HMI_TRANSFER_IMAGE_UPGRADE_AVAILABLE_NOT_POSSIBLE", ref msgData);
          }
          break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE:
          if (!m_isRoutedConnection)
          {
            SetMessageDataValuesForDevice("HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE_IL",
                   "HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE", OptionalImageUpdateCheckBoxChanged, ref msgData);
          }
          else
          {
            SetMessageDataValues("HMI_TRANSFER_NO_OSUPDATE",
                       "HMI_TRANSFER_IMAGE_UPGRADE_AVAILABLE_NOT_POSSIBLE", ref msgData);
          }
          break;
        //Manage image update optional downgrade-IL check-box
        case ScsServerTransferMessageCode.HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE:
          if (!m_isRoutedConnection)
          {
            SetMessageDataValuesForDevice("HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE_IL",
                   "HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE", OptionalImageUpdateCheckBoxChanged, ref msgData);
          }
          else
          {
            SetMessageDataValues("HMI_TRANSFER_NO_OSUPDATE",
                       "HMI_TRANSFER_IMAGE_DOWNGRADE_AVAILABLE_NOT_POSSIBLE", ref msgData);
          }
          break;
        //Manage runtime update optional check-box
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE:
          // Optional runtime updates use the plain checkbox handler, so ticking them does not tick
          // any other message.
          SetMessageDataValuesForDevice(HmiTransferRuntimeDowngradeAvailableForIL,
                          HmiTransferRuntimeDowngradeAvailable, OptionalCheckboxChanged, ref msgData);
          break;
        //Manage runtime update optional check-box
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE:
          SetMessageDataValuesForDevice(HmiTransferRuntimeUpgradeAvailableForIL,
                                         HmiTransferRuntimeUpgradeAvailable, OptionalCheckboxChanged, ref msgData);
          break;
        // The info text is shown only when the server sent additional text; an empty array hides
        // the message.
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIMEINFO_FOUND:
          msgData.MessageId = "HMI_TRANSFER_RUNTIME_INFO";
          if (msgData.AdditionalText == null || msgData.AdditionalText.Length == 0)
            {
              msgData.DoNotShow = true;
            }
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_FIRMWAREINFO_FOUND:
            msgData.MessageId = "HMI_TRANSFER_FIRMWARE_INFO";
            if (msgData.AdditionalText == null || msgData.AdditionalText.Length == 0)
            {
              msgData.DoNotShow = true;
            }
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_LICENSE_FOUND:
            // Replaces license type names with descriptions from DownloadTask.xml, or hides the
            // message when no license was reported.
            HandleMissingLicenceText(ref msgData);
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIMEADDON_INSTALL:
            // Add-on lists are not shown; they are passed on through the load info instead.
            HandleRuntimeAddonInstall(ref msgData);
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIMEADDON_UNINSTALL:
            HandleRuntimeAddonUnInstall(ref msgData);
            break;
        // These codes are always hidden.
        case ScsServerTransferMessageCode.HMI_TRANSFER_COMMUNICATION_PASSWORD:
        case ScsServerTransferMessageCode.HMI_TRANSFER_TIMESYNC_INFO:
        case ScsServerTransferMessageCode.HMI_TRANSFER_PNIE_TIMESYNC_INFO:
            msgData.DoNotShow = true;
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_DEVICE_IN_LANDSCAPE:
            msgData.MessageId = "HMI_TRANSFER_DEVICE_IN_LANDSCAPE";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_DEVICE_IN_PORTRAIT:
            msgData.MessageId = "HMI_TRANSFER_DEVICE_IN_PORTRAIT";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_WRONG_DEVICE_TYPE:
            msgData.MessageId = "HMI_TRANSFER_WRONG_DEVICE_TYPE";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_WRONG_RUNTIME_DBSCHEMA:
            msgData.MessageId = "HMI_TRANSFER_WRONG_RUNTIME_DBSCHEMA";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_WRONG_PROJECT_ADDON_DBSCHEMA:
            msgData.MessageId = "HMI_TRANSFER_WRONG_PROJECT_ADDON_DBSCHEMA";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_NOT_MATCHED:
            // A runtime mismatch is shown as a required runtime update in the image/firmware
            // mismatch category; leaving it unticked marks it red_Related.
            SetMessageDataValues(s_ImageFirmwareMissMatchCategory, s_ImageFirmwareMissMatchCategoryId,
                  "HMI_TRANSFER_OTHER_RUNTIME_INSTALLATION_REQUIRED",
                  RequiredRuntimeUpdateCheckboxChanged, ref msgData);
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_NOT_MATCHED_FIRMWAREDOWNLOADFINISHED:
              // Once the firmware download is done, the message is only informational: same
              // category as other infos and a null callback.
              SetMessageDataValues(s_HmiTransferScsInfosCategory,
                  s_HmiTransferScsInfosCategory,
                  "HMI_TRANSFER_RUNTIME_INSTALLATION_REQUIRED",null, ref msgData);
              break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_SCS_PROTOCOL_ERROR:
            msgData.MessageId = "HMI_TRANSFER_WRONG_RUNTIME_VERSION_REINSTALLATION_REQUIRED";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_FOUND_RUNNING_FOUND:
            // These three cases pass msgData.Callback, which is null from the caller, so they add
            // no checkbox handler.
            SetMessageDataValues(s_StopRuntimeFullDownloadModeCategory,
                       s_StopRuntimeFullDownloadModeCategoryId,
                       "HMI_TRANSFER_RUNTIME_ALREADY_RUNNING", msgData.Callback, ref msgData);
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_NOT_FOUND_RUNNING_FOUND:
            SetMessageDataValues(s_FullDownloadModeCategory,
                       s_FullDownloadModeCategoryId,
                       "HMI_TRANSFER_RUNTIME_NOT_RUNNING",
                       msgData.Callback, ref msgData);
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_TRANSFERPROJECTTIMESTAMP:
            SetMessageDataValues(s_StopRuntimeFullDownloadModeCategory,
                       s_StopRuntimeFullDownloadModeCategoryId,
                       "HMI_TRANSFER_WRONG_TIMESTAMP", msgData.Callback, ref msgData);
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_SHUTDOWN_NECESSARY:
            SetMessageDataValues(s_ImageFirmwareMissMatchCategory, s_ImageFirmwareMissMatchCategoryId,
                       "HMI_TRANSFER_CORRUPT_RUNTIME_REINSTALLATION_REQUIRED",
                       RequiredRuntimeUpdateCheckboxChanged, ref msgData);
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_SURE_SHUTDOWN_NECESSARY:
            {
              SetMessageDataValues(s_NecessaryActionBeforeDownloadCategory, s_NecessaryActionBeforeDownloadCategoryId,
                       "HMI_RUNTIME_SHUTDOWN_NECESSARY",
                       RequiredRuntimeUpdateCheckboxChanged, ref msgData);
              break;
            }
        case ScsServerTransferMessageCode.HMI_TRANSFER_RUNTIME_COMMUNICATION_INITIATION_IS_LOCKED:
            {
              // Moves the message out of its range-based category into the communication setup
              // problems line.
              msgData.CategoryName = "HMI_TRANSFER_SCS_COMMUNICATION_SETUP_PROBLEMS";
              msgData.MessageCategoryId = "HMI_TRANSFER_SCS_COMMUNICATION_SETUP_PROBLEMS";
              msgData.MessageId = "HMI_RUNTIME_COMMUNICATION_LOCK";
              break;
            }
        case ScsServerTransferMessageCode.HMI_TRANSFER_ENOUGH_MEMORY:
            // Memory and project-characteristics problems are gathered under the
            // necessary-action-before-download line.
            msgData.CategoryName = s_NecessaryActionBeforeDownloadCategory;
            msgData.MessageCategoryId = s_NecessaryActionBeforeDownloadCategoryId;
            msgData.MessageId = "HMI_NOT_ENOUGH_MEMORY";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_REQUESTED_WITHIN_ACCORDING_TIME:
            msgData.CategoryName = s_NecessaryActionBeforeDownloadCategory;
            msgData.MessageCategoryId = s_NecessaryActionBeforeDownloadCategoryId;
            msgData.MessageId = "HMI_PROJECT_CHARACTERISTICS_MISSING";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_NEGATIVE_RESPONSE_ON_REQUESTED_WITHIN_ACCORDING_TIME:
            msgData.CategoryName = s_NecessaryActionBeforeDownloadCategory;
            msgData.MessageCategoryId = s_NecessaryActionBeforeDownloadCategoryId;
            msgData.MessageId = "HMI_PROJECT_CHARACTERISTICS_INVALID";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_DIFFERENT_BUT_COMPATIBLE_RUNTIME_VERSION:
            msgData.MessageId = "HMI_TRANSFER_DIFFERENT_BUT_COMPATIBLE_RUNTIME_VERSION";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_INVALID_RESPONSE_DATA_FORMAT:
            // An unreadable reply is grouped with the OMS errors rather than with the SCS
            // categories.
            msgData.CategoryName = "HMI_TRANSFER_OMS_ERRORS";
            msgData.MessageCategoryId = "HMI_TRANSFER_ERRORS";
            msgData.MessageId = "HMI_TRANSFER_SCS_REPLY_INVALID_FORMAT";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_INTERNAL_ERROR:
            // From here on, the cases keep the range-based category and change only the message
            // id.
            msgData.MessageId = "HMI_TRANSFER_INTERNAL_ERROR";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_ROLLBACK_FAILURE:
            msgData.MessageId = "HMI_TRANSFER_ROLLBACK_FAILURE";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_CREATION_OF_PROJECT_DIRECTORY_FAIL:
            msgData.MessageId = "HMI_TRANSFER_CREATION_OF_PROJECT_DIRECTORY_FAIL";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_REJECT_DUE_TO_OTHER_ACTIVITY:
            msgData.MessageId = "HMI_TRANSFER_REJECT_DUE_TO_OTHER_ACTIVITY";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_PROJECT_ADDON_NOT_EXIST:
            msgData.MessageId = "HMI_TRANSFER_PROJECT_ADDON_NOT_EXIST";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_PROJECT_ADDON_NOT_MATCHED:
            msgData.MessageId = "HMI_TRANSFER_PROJECT_ADDON_NOT_MATCHED";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ROLLBACK:
            msgData.MessageId = "HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ROLLBACK";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_DELTA_EXIST:
            msgData.MessageId = "HMI_TRANSFER_DELTA_EXIST";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_DELTA_DOWNLOAD_RESTRICTION:
            msgData.MessageId = "HMI_TRANSFER_DELTA_DOWNLOAD_RESTRICTION";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ACTIVATION:
            msgData.MessageId = "HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ACTIVATION";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_NO_ACCESS_RT_COMPONENT_CFG:
            msgData.MessageId = "HMI_TRANSFER_NO_ACCESS_RT_COMPONENT_CFG";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_INVALID_CONFIG_OF_PROJECT:
            msgData.MessageId = "HMI_TRANSFER_INVALID_CONFIG_OF_PROJECT";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RESTORE_OF_DOMAIN_FUNCTION_FAILED:
            msgData.MessageId = "HMI_TRANSFER_RESTORE_OF_DOMAIN_FUNCTION_FAILED";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_RESTORE_OF_PROJECT_FAILED:
            msgData.MessageId = "HMI_TRANSFER_RESTORE_OF_PROJECT_FAILED";
            break;
        case ScsServerTransferMessageCode.HMI_TRANSFER_WRONG_DATABASE_TYPE:
            msgData.MessageId = "HMI_TRANSFER_WRONG_DATABASE_TYPE";
            break;

        // Any unlisted server code is hidden; the generic OMS error values are still set, but
        // Handle returns before using them.
        default:
            msgData.DoNotShow = true;
            SetMessageDataValues("HMI_TRANSFER_ERRORS", "HMI_TRANSFER_OMS_ERROR", ref msgData);
            break;
      }
    }

    /// <summary>
    /// True when the current device's DeviceApplicationType contains "Unified Comfort" as an
    /// ordinal, case-sensitive substring, e.g. "Unified Comfort Panel".
    /// </summary>
    private bool IsAnUnifiedComfortDevice()
    {
      var device = DownloadUtils.GetCurrentDevice(m_messageTarget);
      return device.DeviceApplicationType.Contains(UnifiedComfort2G);
    }

    /// <summary>
    /// Same substring test for "Unified Scada"; used only to choose the start-runtime additional
    /// text.
    /// </summary>
    private bool IsAnUnifiedScadaPCDevice()
    {
      var device = DownloadUtils.GetCurrentDevice(m_messageTarget);
      return device.DeviceApplicationType.Contains(UnifiedScadaPC);
    }

    private bool IsAnILDevice()
    {
      return DownloadUtils.IsIlDownloadBehaviour(DownloadUtils.GetCurrentDevice(m_messageTarget));
    }
    /// <summary>
    /// Both branches use the image/firmware mismatch category; only the message id differs, so IL
    /// devices get the _IL texts with the same callback.
    /// </summary>
    private void SetMessageDataValuesForDevice(string msgIdForIL, string msgIdForNonIL,
                                               CheckAgain callBackFunction, ref MessageData msgData)
    {
      if (IsAnILDevice())
      {
        SetMessageDataValues(s_ImageFirmwareMissMatchCategory, s_ImageFirmwareMissMatchCategoryId,
                                msgIdForIL, callBackFunction, ref msgData);
      }
      else
      {
        SetMessageDataValues(s_ImageFirmwareMissMatchCategory, s_ImageFirmwareMissMatchCategoryId,
                                msgIdForNonIL, callBackFunction, ref msgData);
      }
    }

    /// <summary>
    /// A required runtime update left unticked marks the message red_Related.
    /// </summary>
    private bool RequiredRuntimeUpdateCheckboxChanged(ILoadMessage loadMessage)
    {
      return CheckboxChanged(loadMessage, LoadMessageStatus.red_Related);
    }

    /// <summary>
    /// A required image update left unticked is red_Related; ticking it also ticks a runtime update
    /// message if one exists.
    /// </summary>
    private bool RequiredImageUpdateCheckboxChanged(ILoadMessage loadMessage)
    {
      return ImageUpdateCheckboxChanged(loadMessage, LoadMessageStatus.red_Related);
    }

    /// <summary>
    /// Hides the message and stores the server's add-on list under AddonsToUnInstall, replacing any
    /// earlier list; nothing is stored when the load info is not a string-to-array dictionary.
    /// </summary>
    private void HandleRuntimeAddonUnInstall(ref MessageData msgData)
    {
      msgData.DoNotShow = true;
      var loadInfo = m_loadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
      if (loadInfo != null)
      {
        loadInfo["AddonsToUnInstall"] = msgData.AdditionalText;
      }
    }

    /// <summary>
    /// Same as the uninstall case, with the list stored under AddonsToInstall.
    /// </summary>
    private void HandleRuntimeAddonInstall(ref MessageData msgData)
    {
      msgData.DoNotShow = true;
      var loadInfo = m_loadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
      if (loadInfo != null)
      {
        loadInfo["AddonsToInstall"] = msgData.AdditionalText;
      }
    }
    /// <summary>
    /// Looks up each reported license type in DownloadTask.xml and replaces it with its description
    /// when one is found.
    /// </summary>
    private MessageData HandleMissingLicenceText(ref MessageData msgData)
    {
      // The XML is read from the current device's generated folder; a missing file gives an empty
      // table, and then every type name is shown as sent.
      var generatedPath = DownloadUtils.GetGeneratesPath(DownloadUtils.GetCurrentDevice(m_messageTarget));
      var targetFilePath = Path.Combine(generatedPath, "DownloadTask.xml");
      Dictionary<string, string> allLicenses = GetRequiredLicensesToTransfer(targetFilePath);
      // AdditionalText is never null on the server path because GetMessageData turns null into an
      // empty array.
      if (msgData.AdditionalText.Length != 0)
      {
        msgData.MessageId = "HMI_TRANSFER_LICENCE_INFO";
        string description = string.Empty;
        // With more than one license, all are joined into a single text, each on its own line.
        // Example: ["A","B"] where only A has the description "Desc A" gives "\nDesc A\nB".
        if (msgData.AdditionalText.Length > 1)
        {
          StringBuilder builder = new StringBuilder();
          foreach (var license in msgData.AdditionalText)
          {
            builder.AppendFormat("\n{0}", allLicenses.TryGetValue(license, out description) && !string.IsNullOrEmpty(description) ? description
                        : license);
          }
          msgData.AdditionalText = new string[] { builder.ToString() };
        }
        else if (allLicenses.TryGetValue(msgData.AdditionalText[0], out description) && !string.IsNullOrEmpty(description))
        {
          msgData.AdditionalText[0] = description;
        }

      }
      else
      {
        // No license types reported means there is nothing to show.
        msgData.DoNotShow = true;
      }

      return msgData;
    }

    /// <summary>
    /// Short form: the category name doubles as the message category id, and the callback is left
    /// unchanged.
    /// </summary>
    private void SetMessageDataValues(string categoryName, string messageId, ref MessageData retVal)
    {
      retVal.CategoryName = categoryName;
      retVal.MessageCategoryId = categoryName;
      retVal.MessageId = messageId;
    }

    /// <summary>
    /// Full form: category name, category id, message id and callback are all set; passing null
    /// clears the callback.
    /// </summary>
    private void SetMessageDataValues(string categoryName, string messageCategoryId, string messageId, CheckAgain callBackFunction, ref MessageData msgData)
    {
      msgData.CategoryName = categoryName;
      msgData.MessageCategoryId = messageCategoryId;
      msgData.MessageId = messageId;
      msgData.Callback = callBackFunction;
    }

    /// <summary>
    /// Finds a runtime upgrade or downgrade message for the same target anywhere in the headline,
    /// so an image update can tick it.
    /// </summary>
    private ILoadMessage LookForRuntimeMessage(ILoadMessage loadMessage)
    {
      ILoadMessage runtimeLoadMessage = null;
      List<string> lastVersionMessageIds = new List<string>(new string[]
            { HmiTransferRuntimeUpgradeAvailable,
                            HmiTransferRuntimeDowngradeAvailable,
                            HmiTransferRuntimeUpgradeRequired,
                            HmiTransferRuntimeDowngradeRequired});
      // The ids are tried in the listed order and the first match wins, so an available upgrade is
      // taken before an available downgrade, and both before the required ones.
      foreach (var messageID in lastVersionMessageIds)
      {
        runtimeLoadMessage = m_loadMessageHeadline.LookForMessage(loadMessage.Target,
                            s_ServiceId,
                            messageID);
        if (runtimeLoadMessage != null)
        {
          break;
        }
      }
      return runtimeLoadMessage;
    }
    /// <summary>
    /// An optional checkbox left unticked marks the message yellow_Related.
    /// </summary>
    private bool OptionalCheckboxChanged(ILoadMessage loadMessage)
    {
      return CheckboxChanged(loadMessage, LoadMessageStatus.yellow_Related);
    }
    /// <summary>
    /// An optional image update left unticked is yellow_Related; ticking it also ticks a runtime
    /// update message if one exists.
    /// </summary>
    private bool OptionalImageUpdateCheckBoxChanged(ILoadMessage loadMessage)
    {
      return ImageUpdateCheckboxChanged(loadMessage, LoadMessageStatus.yellow_Related);
    }
    /// <summary>
    /// Swaps the offline download category line between full and delta each time the combobox
    /// changes, and always reports success.
    /// </summary>
    private bool FullOrDeltaDownloadComboboxChanged(ILoadMessage loadMessage)
    {
      string fullDownloadCategoryName = "HMI_TRANSFER_OFFLINE_FULL_DOWNLOAD";
      string deltaDownloadCategoryName = "HMI_TRANSFER_OFFLINE_DELTA_DOWNLOAD";
      // If the full line exists it is removed and the delta line added; otherwise the delta line
      // is removed and the full line added. Example: with the full line present, one change leaves
      // only the delta line, and the next change restores the full line.
      if (!SetCaterogyNameOnDownloadModeChanged(loadMessage, fullDownloadCategoryName, deltaDownloadCategoryName))
      {
        SetCaterogyNameOnDownloadModeChanged(loadMessage, deltaDownloadCategoryName, fullDownloadCategoryName);
      }
      return true;
    }

    /// <summary>
    /// Removes the line named categoryNameToDelete and returns whether it existed; the replacement
    /// line is added only after a removal.
    /// </summary>
    private bool SetCaterogyNameOnDownloadModeChanged(ILoadMessage loadMessage, string categoryNameToDelete, string categoryNameToAdd)
    {
      bool ret = false;
      var categoryLine = m_loadMessageHeadline.LookForCategoryLine(categoryNameToDelete);
      if (categoryLine != null)
      {
        m_loadMessageHeadline.RemoveCategoryLine(categoryLine);
        ret = true;
      }
      // No second line is added if one with the target name is already there.
      if (ret && m_loadMessageHeadline.LookForCategoryLine(categoryNameToAdd) == null)
      {
        // The new line uses its name as its category id and takes the service id from the changed
        // message.
        m_loadMessageHeadline.AddCategoryLine(categoryNameToAdd, loadMessage.ServiceId, categoryNameToAdd);
      }
      return ret;
    }
    /// <summary>
    /// Ticked means the input value equals Boolean.TrueString exactly; "True" gives green, while
    /// "true", "False" or null give the unticked status passed in.
    /// </summary>
    private bool CheckboxChanged(ILoadMessage loadMessage, LoadMessageStatus uncheckedLoadMessageStatus)
    {
      if (loadMessage.InputValue == Boolean.TrueString)
      {
        loadMessage.ReadyForLoad = LoadMessageStatus.green;
      }
      else
      {
        loadMessage.ReadyForLoad = uncheckedLoadMessageStatus;
      }
      return true;
    }

    /// <summary>
    /// Like CheckboxChanged, but ticking also ticks the related runtime message, and unticking
    /// leaves that runtime message as it is.
    /// </summary>
    private bool ImageUpdateCheckboxChanged(ILoadMessage loadMessage, LoadMessageStatus uncheckedLoadMessageStatus)
    {
      if (loadMessage.InputValue == Boolean.TrueString)
      {
        loadMessage.ReadyForLoad = LoadMessageStatus.green;
        ILoadMessage loadRuntimeMessage = LookForRuntimeMessage(loadMessage);
        // If no runtime message exists, only this message changes.
        if (loadRuntimeMessage != null) loadRuntimeMessage.SetInputValue(Boolean.TrueString, true);
      }
      else
      {
        loadMessage.ReadyForLoad = uncheckedLoadMessageStatus;
      }
      return true;
    }

    /// <summary>
    /// The load info flag follows the message state: green gives "True", any other state gives
    /// "False".
    /// </summary>
    private bool StartRuntimeComboBoxChanged(ILoadMessage loadMessage)
    {
      string value = (loadMessage.ReadyForLoad == LoadMessageStatus.green) ? Boolean.TrueString : Boolean.FalseString;
      UpdateLoadInfo("StartRuntimeAfterDownload", value);
      return true;
    }

    /// <summary>
    /// Stores the entered password as plain text in the load info, where the Password property
    /// reads it, and marks the message green.
    /// </summary>
    private bool PasswordForSecureTransferEntered(ILoadMessage loadMessage)
    {
      // The message is cast through object to ILoadMessagePassword to reach its SecurePassword.
      Siemens.Automation.DomainServices.SecurePassword securePassword = ((ILoadMessagePassword)(object)loadMessage).Password;
      // NetworkCredential is used only to convert the secure password into a plain string.
      var password = new NetworkCredential(string.Empty, securePassword.Password).Password;
      UpdateLoadInfo("SecureTransferPassword", password);
      loadMessage.ReadyForLoad = LoadMessageStatus.green;
      return true;
    }

    /// <summary>
    /// Sets every checkbox message on the runtime-values line from the selected combobox option.
    /// </summary>
    private bool HmiRuntimeValuesOptionChanged(ILoadMessage loadMessage)
    {
      // Select all checkboxes concerning current runtime values
      // and disable receiption of loadInfo of the checkboxes
      foreach (ILoadMessage item in loadMessage.LoadMessageList)
      {
        if (item.InputType == LoadMessageInputType.checkBox)
        {
          // Only keepAllValues and letRuntimeDecide change anything; any other selection leaves
          // the checkboxes and states as they are.
          switch (loadMessage.SelectedComboBoxItem)
          {
            case (int)EsRuntimeValuesOptions.keepAllValues:
              item.SetInputValue(Boolean.TrueString, false);
              loadMessage.ReadyForLoad = LoadMessageStatus.green;
              item.ReadyForLoad = LoadMessageStatus.green;
              break;
            case (int)EsRuntimeValuesOptions.letRuntimeDecide:
              item.SetInputValue(Boolean.FalseString, false);
              loadMessage.ReadyForLoad = LoadMessageStatus.yellow_Related;
              item.ReadyForLoad = LoadMessageStatus.yellow_Related;
              break;
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Runs when one keep-values checkbox changes and brings the parent combobox into line with all
    /// the checkboxes on that line.
    /// </summary>
    private bool HmiRuntimeValuesCheckboxChanged(ILoadMessage loadMessage)
    {
      // set combo-box value to the right index:
      // 1: in case all checkboxes are true, 0: in case all false, 2: in case mixed
      int countFalse = 0;
      // Counts every message in the parent list whose value is exactly "False", whatever its input
      // type.
      foreach (ILoadMessage otherCheckInputValue in loadMessage.Parent.LoadMessageList)
      {
        if (otherCheckInputValue.InputValue == Boolean.FalseString)
        {
          countFalse++;
        }
      }
      switch (countFalse)
      {
        case 0:
          loadMessage.Parent.SelectComboBoxItem((int)EsRuntimeValuesOptions.keepAllValues, false);
          break;
        // When exactly one value is "False", the changed message's state is flipped between green
        // and yellow_Related.
        case 1:
          loadMessage.Parent.SelectComboBoxItem((int)EsRuntimeValuesOptions.mixed, false);
          loadMessage.ReadyForLoad = ((loadMessage.ReadyForLoad == LoadMessageStatus.green) ? LoadMessageStatus.yellow_Related : LoadMessageStatus.green);
          break;
        case 2:
          loadMessage.Parent.SelectComboBoxItem((int)EsRuntimeValuesOptions.letRuntimeDecide, false);
          break;
        // Three or more "False" values leave the combobox unchanged.
        default:
          break;
      }
      return true;
    }
    /// <summary>
    /// Sets the reset-archives message state from the parent combobox: reset gives green, no reset
    /// gives yellow_Related, and any other index changes nothing.
    /// </summary>
    private bool HmiRuntimeLogsOptionChanged(ILoadMessage loadMessage)
    {
      switch (loadMessage.Parent.SelectedComboBoxItem)
      {
        case (int)(EsRuntimeLogsTemplates.DoReset):
          loadMessage.ReadyForLoad = LoadMessageStatus.green;
          break;
        case (int)(EsRuntimeLogsTemplates.DontReset):
          loadMessage.ReadyForLoad = LoadMessageStatus.yellow_Related;
          break;
      }
      return true;
    }
    /// <summary>
    /// Writes one value into the shared load info that other code reads; nothing is written when
    /// the load info is not a string-to-array dictionary.
    /// </summary>
    private void UpdateLoadInfo(string key, string val)
    {
      var loadInfo = m_loadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
      if (loadInfo != null)
      {
        if (loadInfo.ContainsKey(key))
        {
          // An existing key has element 0 of its array replaced in place and the rest kept, e.g.
          // ["False","x"] becomes ["True","x"].
          loadInfo[key][0] = val;
        }
        else
        {
          // A new key gets a one-element array.
          loadInfo.Add(key, new String[] { val });
        }
      }
    }
    /// <summary>
    /// Reads the license type and description pairs from /DownloadTask/License elements in the
    /// given XML file.
    /// </summary>
    private Dictionary<string, string> GetRequiredLicensesToTransfer(string loadFilePath)
    {
      var allLicenses = new Dictionary<string, string>();
      // A missing file is not an error; the empty table makes HandleMissingLicenceText show the
      // type names as sent.
      if (!File.Exists(loadFilePath))
      {
        return allLicenses;
      }
      SecureXmlDocument doc = new SecureXmlDocument();
      doc.Load(loadFilePath);
      var licences = doc.SelectNodes("/DownloadTask/License");
      foreach (XmlNode licenceInfo in licences)
      {
        XmlAttribute type = licenceInfo.Attributes["type"];
        // Elements without a type attribute or with empty text are skipped.
        if (type != null)
        {
          string description = licenceInfo.InnerText;
          if (!string.IsNullOrEmpty(description))
          {
            // Dictionary.Add throws ArgumentException if two elements have the same type.
            allLicenses.Add(type.InnerText, description);
          }
        }
      }
      return allLicenses;
    }

    /// <summary>
    /// Reads the ShowLoadPreview setting; returns false when the settings service cannot be loaded.
    /// </summary>
    private bool CheckDownloadwithLoadPreview()
    {
      bool isShowLoadDialog = false;
      Siemens.Automation.CommonServices.SettingsService.ISettingsService settingsservice = m_messageTarget.WorkingContext().DlcManager?.Load("Siemens.Automation.CommonServices.SettingsService") as Siemens.Automation.CommonServices.SettingsService.ISettingsService;
      if (settingsservice != null)
      {
        isShowLoadDialog = settingsservice.GetValue<bool>("Siemens/Welrator/Hmi/Transfer/ShowLoadPreview");

      }
      return isShowLoadDialog;
    }

    /// <summary>
    /// Builds the table from hint codes to shown message ids; Dictionary.Add throws on a repeated
    /// key, so each code may appear only once.
    /// </summary>
    private void InitializeHintsDictionary()
    {
      //StopRuntimeCla - FullDownload - ContinueCla
      hints = new Dictionary<ScsServerTransferMessageCode, string>();
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_STOP_RUNTIME_CONTINUE_FULLDN, "HMI_TRANSFER_STOP_RUNTIME_CONTINUE_FULLDN");
      //AbortCla - DeltaDownloadConfiguration - FullDownload
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_ABORT_DELTA_PERFORM_FULL_DN, "HMI_TRANSFER_ABORT_DELTA_PERFORM_FULLDN");
      //Start runtime - Continue Delta Download - Continue Cla
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_START_RUNTIME_CONTINUE_DELTADN, "HMI_TRANSFER_START_RUNTIME_CONTINUE_DELTADN");
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_CONTACT_SUPPORT, "HMI_TRANSFER_CONTACT_SUPPORT");
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_ABORT_FULL_PERFORM_DELTADN, "HMI_TRANSFER_ABORT_FULL_PERFORM_DELTADN");
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_ABORT_DELTA, "HMI_TRANSFER_ABORT_DELTA");
      //Recompile Projct
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_RECOMPILE_PROJECT_DN_AGAIN, "HMI_TRANSFER_RECOMPILE_PROJECT_DN_AGAIN");
      //"Stop Runtime" "Perform Full Download" "Restart Runtime" :Problem during deactivation
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_STOP_RUNTIME_PERFORM_FULL_DN_RESTART_RUNTIME, "HMI_TRANSFER_STOP_RUNTIME_PERFORM_FULL_DN_RESTART_RUNTIME");
      //Problem during Rollback
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_ROLLEDBACK_HINT, "HMI_TRANSFER_ROLLEDBACK_HINT");
      //"Perform Full Download"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_PERFORM_FULLDN, "HMI_TRANSFER_PERFORM_FULLDN");
      //"Cancel download and update the Runtime manually"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_CANCEL_DN_UPDATE_RUNTIME_MANUALLY, "HMI_TRANSFER_CANCEL_DN_UPDATE_RUNTIME_MANUALLY");
      //"Cancel download and install the Project Add-On manually"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_CANCEL_DN_INSTALL_ADDON_MANUALLY, "HMI_TRANSFER_CANCEL_DN_INSTALL_ADDON_MANUALLY");
      //"Cancel download and update the Project Add-On manually"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_CANCEL_DN_UPDATE_ADDON_MANUALLY, "HMI_TRANSFER_CANCEL_DN_UPDATE_ADDON_MANUALLY");
      //"Check the file system manually"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY, "HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY");
      //"Check the file system manually or Cancel download and update the Project Add-On manually"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY_UPDATE_ADDON_MANUALLY, "HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY_UPDATE_ADDON_MANUALLY");
      //"Cancel the download, delete the project on the device manually and perform a complete download manually"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_CANCEL_DN_DELETE_PROJECT_MANUALLY_PERFORM_DN_MANUALLY, "HMI_TRANSFER_CANCEL_DN_DELETE_PROJECT_MANUALLY_PERFORM_DN_MANUALLY");
      //"Repeat the download"
      hints.Add(ScsServerTransferMessageCode.HMI_TRANSFER_HINT_REPEAT_DOWNLOAD, "HMI_TRANSFER_REPEAT_DOWNLOAD");
    }
  }
}
