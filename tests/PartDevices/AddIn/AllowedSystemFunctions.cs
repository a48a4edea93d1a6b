// Example add-in (test input): the system functions it brings to device HMIClient_PE1501, appended to the device's own list.
using System;

namespace ExampleAddIn
{
    public static class DeviceProxy_Siemens_Welrator_Hmi_Utah_AllowedSystemFunctions
    {
        public static Guid[] AllowedSystemFunctions
        {
            get { return new[] { new Guid("{D0BD4282-714A-4BBB-9E40-61A921C60AF9}"), new Guid("{58924E4F-9143-4C2E-A5CF-E5C0A0AEE8C9}") }; }
        }
    }
}
