/*
 * Declares three enumerations whose members carry explicit integer codes: ADO field types, COM
 * variant types and model object kinds. Because every value is written out, the numbers, not the
 * declaration order, are what gets stored and compared, so inserting or reordering members is safe
 * while renumbering is not.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// AdoType is an enumeration that maps the elements of the ADO DataTypeEnum
    /// </summary>
    public enum AdoType
    {
        /// <summary>
        /// Values follow the ADO DataTypeEnum codes, which share numbers with the VARIANT codes
        /// below; for example, AdSmallInt and Vti2 are both 2, and AdBoolean and Vtbool are both
        /// 11.
        /// </summary>
        None = 0,
        AdSmallInt = 2,
        AdInteger = 3,
        AdSingle = 4,
        AdDouble = 5,
        AdBstr = 8,
        /// <summary>
        /// Declared after AdBstr but still numbered 7; the explicit value keeps the ADO code
        /// regardless of position.
        /// </summary>
        AdDate = 7,
        AdBoolean = 11,
        AdDecimal = 14,
        AdTinyInt = 16,
        AdUnsignedSmallInt = 18,
        AdUnsignedInt = 19,
        AdBigInt = 20,
        AdUnsignedBigInt = 21,
        AdLongVarBinary = 205
    }
    /// <summary>
    /// CanonicalDataType enumeration for managing canonical datatypes
    /// </summary>
    public enum CanonicalDataType
    {
        /// <summary>
        /// Values follow the COM VARENUM numbering, so default(CanonicalDataType) is Vtempty.
        /// </summary>
        Vtempty = 0,
        Vtnull = 1,
        Vti2 = 2,
        Vti4 = 3,
        Vtr4 = 4,
        Vtr8 = 5,
        Vtcy = 6,
        Vtdate = 7,
        Vtbstr = 8,
        Vtdispatch = 9,
        Vterror = 10,
        Vtbool = 11,
        Vtvariant = 12,
        Vtunknown = 13,
        Vtdecimal = 14,
        /// <summary>
        /// Fills 15, the one gap in the run from 0 to 23.
        /// </summary>
        Unknown = 15,
        Vti1 = 16,
        Vtui1 = 17,
        Vtui2 = 18,
        Vtui4 = 19,
        Vti8 = 20,
        Vtui8 = 21,
        Vtint = 22,
        Vtuint = 23,
        /// <summary>
        /// Vtblob keeps its VARENUM code of 65 instead of continuing the sequence.
        /// </summary>
        Vtblob = 65
    }

    /// <summary>
    /// Enumeration of the model object types
    /// </summary>
    public enum ModelObjectTypes
    {
        /// <summary>
        /// Codes run in contiguous blocks: providers 0–8, consumers 9–20, settings 21–29, provider
        /// connections 30–38, consumer connections 39–52. Because None is 53 rather than 0, an
        /// unset value defaults to DatabaseProviderData.
        /// </summary>
        DatabaseProviderData = 0,
        DyDatabaseProviderData = 1,
        WinCCUAProviderData = 2,
        WinCCOLEDBProviderData = 3,
        SendReceiveProviderData = 4,
        OPCDAProviderData = 5,
        OPCXMLProviderData = 6,
        PHProviderData = 7,
        OPCUAProviderData = 8,
        DatabaseConsumerData = 9,
        DyDatabaseConsumerData = 10,
        WinCCUAConsumerData = 11,
        SendReceiveConsumerData = 12,
        CSVConsumerData = 13,
        ExcelConsumerData = 14,
        IDBOPCServerConsumerData = 15,
        OPCDAConsumerData = 16,
        OPCXMLConsumerData = 17,
        FreeTextEditorConsumerData = 18,
        PHConsumerData = 19,
        OPCUAConsumerData = 20,
        DatabaseSettingsData = 21,
        DyDatabaseSettingsData = 22,
        WinCCUASettingsData = 23,
        WinCCOLEDBSettingsData = 24,
        SendReceiveSettingsData = 25,
        OPCDASettingsData = 26,
        OPCXMLSettingsData = 27,
        PHSettingsData = 28,
        OPCUASettingsData = 29,
        DatabaseProviderConnectionData = 30,
        DyDatabaseProviderConnectionData = 31,
        WinCCUAProviderConnectionData = 32,
        WinCCOLEDBProviderConnectionData = 33,
        SendReceiveProviderConnectionData = 34,
        OPCDAProviderConnectionData = 35,
        OPCXMLProviderConnectionData = 36,
        PHProviderConnectionData = 37,
        OPCUAProviderConnectionData = 38,
        DatabaseConsumerConnectionData = 39,
        DatabaseConsumerPerTagConnectionData = 40,
        DatabaseConsumerCommandSetConnectionData = 41,
        DyDatabaseConsumerConnectionData = 42,
        WinccUAConsumerConnectionData = 43,
        SendReceiveConsumerConnectionData = 44,
        CSVConsumerConnectionData = 45,
        ExcelConsumerConnectionData = 46,
        IDBOPCServerConsumerConnectionData = 47,
        OPCDAConsumerConnectionData = 48,
        OPCXMLConsumerConnectionData = 49,
        FreeTextEditorConsumerConnectionData = 50,
        PHConsumerConnectionData = 51,
        OPCUAConsumerConnectionData = 52,
        None = 53
    }
}
