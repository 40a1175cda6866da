/*
 * Plain holder for an AltSurum id and name, with no serialization attributes.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class AltSurum
    {

        public AltSurum()
        {
        }

        public int AltSurumId { get; set; }
        public string AltSurumName { get; set; }
    }
}
