namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class Paket
    {
        public int PaketId { get; set; }
        public string PaketName { get; set; }
        public double UserCount { get; set; }
    }
}
