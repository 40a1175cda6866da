namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class MachineInformation
    {
        public string DISKID;
        public int WINMAJORVER;
        public int WINPLATFORM;
        public string WINPRODUCTID;
        public long WININSTALLDATE;
        public string WINGUID;
        public string CPUID;
        public string CPU;
        public decimal BELLEK;
        public string ANAKARTURETICI;
        public string ANAKART;
        public string SUNCUADI;
        public string DOMAIN;
        public string IPADRES;
    }
}
