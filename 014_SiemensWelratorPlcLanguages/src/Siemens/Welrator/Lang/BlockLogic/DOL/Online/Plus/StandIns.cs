// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Blocks.DOLExternal;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hwcn.Timers;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal.Compile.ConfiguredTypes;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.Platform.DOLExternal.Extensions;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.DataModelExtension.IFRProviders;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Plus;
using Siemens.Welrator.PlcLanguages.FwData;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus
{
    using Object = Siemens.Automation.OMSPlus.Managed.Object;

    public partial interface IIECPLOnlineExtensionHook
    {
        dynamic GetClassRidForBlock(params object[] args);
        dynamic GetInstanceRidForBlock(params object[] args);
        dynamic GetClassRidForBlock(object arg0, out Siemens.Automation.OMSPlus.Managed.Rid arg1);
        dynamic GetInstanceRidForBlock(object arg0, out Siemens.Automation.OMSPlus.Managed.Rid arg1);
    }

    public partial interface IMDDPlusServiceEdit
    {
        dynamic DBnumberDynRange { get; set; }
    }

    /// <summary>The device reads of the block utilities: attribute values, contained objects, a block's ident ES, sparse arrays.</summary>
    public static partial class OmsPlusBlockUtilities2
    {
        /// <summary>The number of elements of a sparse array value that hold a value other than zero.</summary>
        public static long SparseArrayGetSize(Value refData)
        {
            long size = 0;
            for (uint i = 0; refData != null && i < refData.ElementCount; i++)
            {
                Value element = null;
                if (refData.GetValue(i, ref element).Succeeded && element?.Content != null && Convert.ToDecimal(element.Content) != 0)
                    size++;
            }
            return size;
        }

        /// <summary>The objects a device object contains (none for no object).</summary>
        public static List<Object> GetChildObjects(Object omsPlusObject)
        {
            return omsPlusObject == null ? new List<Object>() : new List<Object>(omsPlusObject.GetChildren());
        }

        /// <summary>The ident ES the device object of an online block holds (null when the block has none or the device none for it).</summary>
        public static byte[] GetIdentES(IIECPLObject iecplObject, ICoreObject coreObj)
        {
            var mapper = (iecplObject as IBlock)?.GetService<IAsDataMapper>();
            return (mapper as SPLOMSPlus.SPLOMSPlusObject)?.TryGetData<byte[]>((uint)GlobalAID.IdentES).value;
        }

        /// <summary>The value a device object holds for an attribute (null when it holds none).</summary>
        public static object GetAttributeValue(Object omsPlusObject, uint attributeID)
        {
            var value = new Value();
            return omsPlusObject != null && omsPlusObject.GetVariable(new Aid(attributeID), value).Succeeded ? value.Content : null;
        }
    }

    /// <summary>Reports errors of the device online interface as messages of a feedback context.</summary>
    public partial class OmspErrorHandling
    {
        private readonly Siemens.Automation.CommonServices.IFeedbackContext m_FeedbackContext;

        public OmspErrorHandling(Siemens.Automation.CommonServices.IFeedbackContext feedbackContext)
        {
            m_FeedbackContext = feedbackContext;
        }

        /// <summary>Logs the error (category OMS, its code as message id) when it is one; the message, or null.</summary>
        public Siemens.Automation.CommonServices.IMessageCell ShowError(Error omsError)
        {
            return omsError != null && omsError.Failed ? m_FeedbackContext?.Log("OMS", (string)omsError.Code, Siemens.Automation.CommonServices.DisplayStrategy.Synchronous) : null;
        }
    }
}
