// Stand-in: Siemens.Welrator.Hmi.Utah.Common.Base.Security, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Common.Base.Security
{
    public partial interface ICertificateHandling
    {
        string GetPrivateKeyPemFile(global::Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject, string pemFilePath);
    }
}
