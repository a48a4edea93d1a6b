/*
 * Each method reports one ident manager consistency finding by making a single Log call with a
 * fixed message id, a message context and the caller's values as arguments, passed in parameter
 * order. Check methods log with MessageContext.Error and repair methods with
 * MessageContext.Repair. Changing a parameter order changes which value the message receives at
 * each position.
 */
using JetBrains.Annotations;

using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.IdentManager;
using Siemens.Welrator.Lang.IdentManager.DOL.Consistency;


namespace Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency
{
    /// <summary>
    /// A check and repair DOL specific  consistenc logger which provides logging of messages containing information fot the check or repair methods of the ident manager consistency check
    /// </summary>
    internal class IMCheckAndRepairLogger : IdentManagerConsistencyLogger
    {
        /// <summary>
        /// Only the message provider is annotated NotNull here; both values go straight to the base
        /// logger.
        /// </summary>
        internal IMCheckAndRepairLogger([NotNull]IConsistencyMessageProvider messageProvider, ICheckConsistencyLogger logService)
            : base(messageProvider, logService)
        {
        }
  
        internal void LogCheckError_General_CouldNotLoadIdentManager()
        {
            // No arguments follow the context, so message 513 receives an empty argument array.
            Log(513, MessageContext.Error );
        }

        internal void LogCheckError_SymbolicDictionary_DuplicateEntry(string key ,  string identType1, int refId1, string identType2, int refId2  )
        {
            // Both colliding entries are described by ident type and ref id, each pair following
            // the shared key.
            Log(656, MessageContext.Error , key, identType1, refId1, identType2, refId2);
        }

        internal void LogCheckError_LiteralConstant_FailedReparse(string stingValue, int refId)
        {
            Log(784, MessageContext.Error, stingValue, refId);
        }

        internal void LogCheckError_LiteralConstant_MismatchDataType(string stingValue, int refId, string stored, string reparsed)
        {
            // The stored data type comes before the reparsed one.
            Log(787, MessageContext.Error, stingValue, refId, stored, reparsed);
        }


        internal void LogCheckError_LiteralConstant_MismatchValue64(string stingValue, int refId, string stored, string reparsed)
        {
            // As in the data type check, the stored value precedes the reparsed value.
            Log(788, MessageContext.Error, stingValue, refId, stored, reparsed);
        }

        internal void LogRepairSuccess_LiteralConstantValue(string  display, int refId, string oldvalue, string newValue)
        {
            Log(788, MessageContext.Repair , display, refId, oldvalue, newValue);
        }

        internal void LogRepairSuccess_LiteralConstantFormatAndFormatFlags(string display, int refId, string oldFormat, string oldFormatFlags, string newFormat, string newFormatFlags)
        {
            // All old values come before all new values, format ahead of format flags in each
            // group.
            Log(789, MessageContext.Repair , display, refId, oldFormat, oldFormatFlags, newFormat, newFormatFlags);
        }


        internal void LogCheckError_InterfaceAccessWithoutIdPath(int refIdOfIdent, string idPath, string block, string woCoEn)
        {
            // Messages 867, 868 and 869 take identical arguments, so only the message id tells the
            // three interface access cases apart.
            Log(867, MessageContext.Error, refIdOfIdent, idPath, block, woCoEn );
        }
        
        public void LogCheckError_InterfaceAccessWithoutName(int refIdOfIdent, string idPath, string block, string woCoEn)
        {
            Log(868, MessageContext.Error, refIdOfIdent, idPath, block, woCoEn );
        }

        public void LogCheckError_InterfaceAccessWithoutNameAndIdPath( int refIdOfIdent, string idPath, string block, string woCoEn)
        {
            Log(869, MessageContext.Error, refIdOfIdent, idPath, block, woCoEn );
        }

        public void LogCheckWarning_InterfaceAccessWithoutNameAndIdPathInMasterCopy(int refIdOfIdent, string idPath, string block, string woCoEn)
        {
            Log(870, MessageContext.Error , refIdOfIdent, idPath, block, woCoEn);
        }
    }
}
