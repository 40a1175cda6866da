namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class EkModul
    {
        public int EkModulId { get; set; }
        public string EkModulName { get; set; }
        public double EkmodulUserCount { get; set; }
        public string ButtonText { get; set; }
    }
}
