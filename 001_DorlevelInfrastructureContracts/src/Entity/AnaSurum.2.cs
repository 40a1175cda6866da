namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class AnaSurum
    {
        public int AnaSurumId{ get; set; }
        public string AnaSurumName { get; set; }
        public int? UserCount { get; set; }
    }
}
