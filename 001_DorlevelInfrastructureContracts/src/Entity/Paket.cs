/*
 * Plain holder of a package id, its name and a user count. It has no data contract attributes, and
 * UserCount is a double rather than an integer.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    public class Paket {

        private int paketId;

        private string paketName;

        private double userCount;

        public int PaketId {
            get { return this.paketId; }
            set { this.paketId = value; }
        }

        public string PaketName {
            get { return this.paketName; }
            set { this.paketName = value; }
        }

        public double UserCount {
            get { return this.userCount; }
            set { this.userCount = value; }
        }
    }
}
