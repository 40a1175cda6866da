/*
 * Wraps an array of LicenseSummary records, which is null until assigned.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public sealed class LicenseSummaries
    {
        public LicenseSummaries()
        {
        }

        public LicenseSummary[] SummaryList { get; set; }
    }
}
