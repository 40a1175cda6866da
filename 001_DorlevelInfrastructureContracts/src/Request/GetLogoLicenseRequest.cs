/*
 * Carries a package id, a user name and password, original and new product keys, original and new
 * version numbers, an install type, a hardware id and an IP address, on top of the client time and
 * machine data. It derives from SecureRequest rather than AuthenticatedRequest, so it sends no
 * PartnerInfo and holds its own credentials.
 */
namespace Dorlevel.Infrastructure.Contracts.Request
{
    using System.Runtime.Serialization;

    [DataContractAttribute(Name = "getLogoLicense", Namespace = "http://www.dorlevel.example/License/Server")]
    public class GetLogoLicenseRequest : SecureRequest
    {

        /// <summary>
        /// A plain int, so an unset package id goes out as 0.
        /// </summary>
        private int packageId;

        private string username;

        private string password;

        private string orgProductKey;

        private string newProductKey;

        /// <summary>
        /// Only the number is stored; this class does not fix which values are allowed.
        /// </summary>
        private int installType;

        private string hardwareId;

        /// <summary>
        /// Unlike ServerInfo.IpAddress, this address is a data member and is serialized.
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// The versions are longs, and the Org and New pairs let the original and new keys and
        /// versions travel together in one request.
        /// </summary>
        private long orgVersion;

        private long newVersion;

        [DataMemberAttribute(Name = "packageId")]
        public int PackageId
        {
            get { return this.packageId; }
            set { packageId = value; }
        }

        [DataMemberAttribute(Name = "username")]
        public string Username 
        {
            get { return this.username; }
            set { username = value; }
        }

        [DataMemberAttribute(Name = "password")]
        public string Password 
        { 
            get { return this.password; }
            set { password = value; }
        }

        [DataMemberAttribute(Name = "orgProductKey")]
        public string OrgProductKey
        {
            get { return this.orgProductKey; }
            set { orgProductKey = value; }
        }

        [DataMemberAttribute(Name = "newProductKey")]
        public string NewProductKey 
        { 
            get { return this.newProductKey; }
            set { newProductKey = value; }
        }

        [DataMemberAttribute(Name = "installType")]
        public int InstallType
        {
            get { return this.installType; }
            set { installType = value; }
        }

        [DataMemberAttribute(Name = "hardwareId")]
        public string HardwareId
        {
            get { return this.hardwareId; }
            set { hardwareId = value; }
        }

        [DataMemberAttribute(Name = "ipAddress")]
        public string IpAddress
        {
            get { return this.ipAddress; }
            set { ipAddress = value; }
        }

        [DataMemberAttribute(Name = "orgVersion")]
        public long OrgVersion
        {
            get { return this.orgVersion; }
            set { orgVersion = value; }
        }

        [DataMemberAttribute(Name = "newVersion")]
        public long NewVersion
        {
            get { return this.newVersion; }
            set { newVersion = value; }
        }
    }
}
