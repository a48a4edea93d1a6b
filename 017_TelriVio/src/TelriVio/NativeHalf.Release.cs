// Stands for the native glue functions of the C++ bridge that copy and free native objects: the managed rewrite allocates none.

/// <summary>Native glue functions that free native objects; the managed rewrite allocates none, so they release nothing.</summary>
internal unsafe partial class NativeHalf
{
    public static void eik(SlCapSupplementInfo* target, SlCapSupplementInfo* source) { *target = *source; }
    public static void eil(SlCapSupplementInfo* value) { }
    public static void efx(QString* target, QString* source) { *target = *source; }
    public static void efy(QString* value) { }
    public static void elb(QDateTime* target, QDateTime* source) { *target = *source; }
    public static void elc(QDateTime* value) { }
    public static void ejj(QVariant* target, QVariant* source) { *target = *source; }
    public static void ejk(QVariant* value) { }
    public static void FreeSlQMd(SlQMd* p) { }
    public static void FreeSlDrivesSvcCb(SlDrivesSvcCb* p) { }
    public static void FreeSlSnxTopoAdapter(SlSnxTopoAdapter* p) { }
    public static void UnadviseNewToolInfo(SlToolMngmntSvc* svc, ISlNewToolInfoCb* cb) { }
    public static void DestructSlToolMngmntSvcWrapperCb(SlToolMngmntSvcWrapperCb* p) { }
    public static void DestructSlToolMngmntSvc(SlToolMngmntSvc* p) { }
    public static void delete(void* p) { }
}

