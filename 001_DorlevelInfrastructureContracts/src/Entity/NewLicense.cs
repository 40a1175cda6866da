/*
 * Groups the AnaSurum, Paket, AltSurum, Database, EkModul list and machine details chosen for a
 * new license. Every member, including EkModuls, is null until assigned.
 */
using System.Collections.Generic;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class NewLicense
    {
        public AnaSurum Anasurum { get; set; }
        public Paket Paket { get; set; }
        public AltSurum AltSurum { get; set; }
        public Database Database { get; set; }
        public List<EkModul> EkModuls { get; set; }

        public MachineInformation MachineInformation { get; set; }
    }
}
