/*
 * Sends a list of NewLicense entries with the partner, client time and machine data inherited from
 * AuthenticatedRequest.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContractAttribute(Name="getNewLicenses", Namespace="http://www.dorlevel.example/License/Server")]
    public class GetNewLicensesRequest : AuthenticatedRequest
    {

        /// <summary>
        /// The setter stores the list reference as given, null included.
        /// </summary>
        private List<NewLicense> newLicenses;

        [DataMemberAttribute(Name="newLicenses")]
        public List<NewLicense> NewLicenses {
            get { return this.newLicenses; }
            set { this.newLicenses = value; }
        }
    }
}
