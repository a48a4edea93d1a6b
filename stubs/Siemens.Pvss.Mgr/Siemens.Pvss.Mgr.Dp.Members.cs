// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Dp
{
    public partial class InvSrvDp2ReadAttributes
    {
        public dynamic m_Attributes;
    }
    public partial class InvSrvDp2WriteAttributes
    {
        public dynamic m_Attributes;
    }
    public partial class InvSrvDp2ReadProperties1
    {
        public dynamic m_Attributes;
        public dynamic m_DpId;
        public dynamic m_FilterUsage;
        public dynamic m_FunctionType;
        public dynamic m_PropertiesExtend;
        public dynamic m_PropertyNamesOriginal;
        public dynamic m_Selection;
    }
    public partial class InvSrvDp2WriteProperties
    {
        public dynamic m_DpProperties;
    }
    public partial class InvSrvDp2CopyDp
    {
        public dynamic m_DpDestination;
        public dynamic m_DpSource;
    }
    public partial class InvSrvDp2ReadRuntimeProperties
    {
        public dynamic m_Attributes;
        public dynamic m_DpId;
        public dynamic m_FilterUsage;
        public dynamic m_FunctionType;
        public dynamic m_PropertiesExtend;
        public dynamic m_PropertyNamesOriginal;
        public dynamic m_Selection;
    }
    public partial class InvSrvDp2ResolveGlobalDps
    {
        public dynamic m_DpIdentifiers;
        public dynamic m_System;
    }
    public partial class InvSrvDp2Cov
    {
        public dynamic ContCall;
    }
    public partial class InvSubDp2CovRemove
    {
        public dynamic Subscription;
        public dynamic m_KeySub;
    }
    public partial class InvSrvDpResolve
    {
        public dynamic m_DpIdentifier;
        public dynamic m_DpIdentifiers;
    }
    public partial class InvSrvDpImport
    {
    }
    public partial class InvSrvDpReadPeriod
    {
        public dynamic m_DpIds;
        public dynamic m_DpIdsForIowa;
        public dynamic m_DpTimeQualityVariants;
        public dynamic m_IndxInReply;
    }
    public partial class InvSrvDpReadCnsUpwards
    {
        public dynamic m_ArrRpl;
        public dynamic m_ArrDpId;
        public dynamic m_MaxAge;
    }
    public partial class InvSrvDpCovQuery
    {
        public dynamic ContCall;
        public dynamic m_SqlQuery;
        public dynamic m_VerifyDpIdResolved;
    }
    public partial class InvSrvDpManip
    {
        public dynamic ContCall;
        public dynamic m_TypeFilter;
    }
    public partial class InvSrvDpReadTag
    {
        public dynamic m_ArrDpId;
        public dynamic m_ArrTagRpl;
        public dynamic m_Keys;
        public dynamic m_ListIndexOrig;
    }
    public partial class InvSrvDpReadTagCnsUpwards
    {
        public dynamic m_ArrListCnt;
        public dynamic m_ArrListRpl;
        public dynamic m_ArrReq;
        public dynamic m_Keys;
    }
    public partial class InvSrvDpCov
    {
        public dynamic ContCall;
    }
    public partial class InvSubDpCovRemove
    {
        public dynamic Subscription;
        public dynamic m_KeySub;
    }
    public partial class InvNotDpCovQueryValues
    {
        public dynamic m_DpVariants;
        public dynamic m_System;
    }
    public partial class CnsUpwardsRpl
    {
        public dynamic m_CnsTreeNode;
    }
}
