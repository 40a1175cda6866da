/*
 * Holds an AnaSurum id and name. UserCount is nullable, so null stays distinct from zero.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class AnaSurum
    {

        public AnaSurum()
        {
        }

        public int AnaSurumId { get; set; }
        public string AnaSurumName { get; set; }
        public int? UserCount { get; set; }

    }
}
