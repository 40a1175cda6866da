/*
 * Plain id-and-name pair for a database choice, with no serialization attributes.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity
{

    public class Database
    {
        public Database()
        {
        }

        public int DatabaseId { get; set; }
        public string DatabaseName { get; set; }
    }
}
