/*
 * Holds an EkModul id, name and ButtonText, with EkmodulUserCount stored as a double rather than
 * the int counts used elsewhere.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class EkModul
    {

        public EkModul()
        {
        }

        public int EkModulId { get; set; }
        public string EkModulName { get; set; }

        public double EkmodulUserCount { get; set; }

        public string ButtonText { get; set; }
    }
}
