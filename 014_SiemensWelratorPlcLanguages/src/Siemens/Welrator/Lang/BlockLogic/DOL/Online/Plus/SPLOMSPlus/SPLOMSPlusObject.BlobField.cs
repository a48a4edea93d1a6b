using Siemens.Automation.OMSPlus.Managed;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.SPLOMSPlus
{
    /// <summary>
    /// The other half of <see cref="SPLOMSPlusObject"/>: writing one field of a blob struct value.
    /// </summary>
    internal partial class SPLOMSPlusObject
    {
        /// <summary>
        /// Sets the field <paramref name="fieldId"/> of the struct held by <paramref name="omsValue"/> to
        /// <paramref name="fieldValue"/>.
        /// </summary>
        private static Error SetTypeSafeBlobValue<T>(uint fieldId, T fieldValue, Value omsValue)
        {
            return omsValue.SetStructField(fieldId, fieldValue);
        }
    }
}
