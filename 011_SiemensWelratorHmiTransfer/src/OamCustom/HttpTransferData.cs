using System;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// This class saves information about the server which should be used for
    /// downloading a project.
    /// </summary>
    public struct HttpTransferData
    {
        /// <summary>
        /// Property for the IP address of the server.
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Property for the user which should be used to access the server.
        /// </summary>
        public string User { get; set; }
        /// <summary>
        /// Property for the SSL usage.
        /// </summary>
        public bool UseSSL { get; set; }
        /// <summary>
        /// This property shows if the IP address and the user are valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!String.IsNullOrEmpty(this.User) && !String.IsNullOrEmpty(this.Address) && this.IsValidAddressData())
                    return true;
                return false;
            }
        }
        /// <summary>
        /// This method decides if the format of the IP address is valid and also checks
        /// the parameter which follows the IP address if it exists.
        /// </summary>
        public bool IsValidAddressData()
        {
            string[] addressParts = this.Address.Split(':');

            // More than one colon is rejected, so IPv6 literals such as "fe80::1" never pass.
            if (addressParts.Length == 0 || addressParts.Length > 2)
                return false;

            //A port is optional.
            //If there is a port it has to be a number.
            UInt16 outputPort;
            // The port must fit UInt16: "host:70000" and "host:" fail, "host:8080" passes.
            if ((addressParts.Length == 2) && !UInt16.TryParse(addressParts[1], out outputPort))
                return false;

            UriHostNameType iPType = Uri.CheckHostName(addressParts[0]);
            switch (iPType)
            {
                case UriHostNameType.Dns:
                    return true;
                case UriHostNameType.IPv4:
                    if(!addressParts[0].Equals("0.0.0.0"))
                        return true;
                    else break;
            }
            return false;
        }
        /// <summary>
        /// Equals function
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality compares Address and User only; UseSSL is ignored here, in == and in
            // GetHashCode.
            return (obj is HttpTransferData ? (this == (HttpTransferData)obj) : false);
        }

        /// <summary>
        /// Gets the hashcode function.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
            if (this.Address != null)
            {
                // Null parts add nothing, so equal values with null fields hash alike.
                hashCode = hashCode ^ this.Address.GetHashCode();
            }
            if (this.User != null)
            {
                hashCode = hashCode ^ this.User.GetHashCode();
            }
            return hashCode;
        }

        /// <summary>
        /// == operator
        /// </summary>
        public static bool operator ==(HttpTransferData a, HttpTransferData b)
        {
            return a.Address == b.Address && a.User == b.User;
        }

        /// <summary>
        /// != operator
        /// </summary>
        public static bool operator !=(HttpTransferData a, HttpTransferData b)
        {
            return !(a == b);
        }
    } //struct HttpTransferData

} //namespace Siemens.Welrator.Hmi.Transfer.OamCustom
