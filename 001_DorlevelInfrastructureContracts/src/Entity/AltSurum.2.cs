namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class AltSurum
    {
        public int AltSurumId { get; set; }
        public string AltSurumName { get; set; }
    }
}
