/*
 * Plain data record with public fields describing one variable-list entry: ids, area and type
 * codes, array and string sizes, limits, access flags and descriptive texts, with no behavior of
 * its own.
 */
namespace TelriVio
{
	public class VarListMetadata
	{
		public int m_lSymbId;

		public int m_area;

		public int m_acxTyp;

		public int m_lBtssUnit;

		public string m_pName;

		public int m_lArrIdx;

		public int m_lArrayLen;

		public int m_StringLen;

		public int m_DataType;

		public int m_DisplayType;

		public int m_lAcxUnit;

		public uint m_lLimitType;

		public double m_dLowerLimit;

		public double m_dUpperLimit;

		public int m_lWriteAccess;

		public int m_lNumFloatDigits;

		public bool m_bIsEnum;

		public bool m_bReadOnly;

		public int m_lNckRefreshCondition;

		public string m_sLinkItem;

		public string m_sParamDescr;

		public string m_sParamUnitDescr;
	}
}
