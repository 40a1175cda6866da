namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class Database
    {
        public int DatabaseId { get; set; }
        public string DatabaseName { get; set; }
    }
}
