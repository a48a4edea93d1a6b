/*
 * Provides a private-key PEM file for an HMI object, its path, and deletion.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IPasswordLevelProtection
    {
        string PemFilePath { get; }
        string GetPrivateKeyPemFile(IHmiObject hmiObject);
        bool DeletePrivateKeyPemFile();
    }
}
