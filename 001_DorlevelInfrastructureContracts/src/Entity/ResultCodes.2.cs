namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public sealed class ResultCodes
    {
        public const int OK = 0;
        public const int WARNING = 1;

        #region Partner Login
        public const int PARTNER_PASSWORD_EXPIRED = 1001;
        public const int PARTNER_MUST_CHANGE_FIRST_PASS = 1002;
        public const int PARTNER_SERIAL_REQUEST_REJECTED = 1003;
        public const int PARTNER_LOCKED = 1004;
        public const int PARTNER_CODE_OR_PASS_INVALID = 1005;
        public const int PARTNER_CREDENTIALS_REQUIRED = 1006;
        #endregion

        #region Netinfo
        public const int NETINFO_NSS_HAS_ALREADY_DONE = 2001;
        public const int UPGRADETO70_ALREADY_DONE = 2002;
        public const int NETINFO_NSS_IS_NOT_VALID = 2003;
        public const int NETINFO_NSS_DECRYPT_ERROR = 2004;
        public const int NETINFO_NSS_CONVERT_ERROR = 2005;
        public const int NETINFO_NSS_CONTENT_ERROR = 2006;
        #endregion

        #region 7.0 Upgrade
        public const int NOT_AUTHORIZED_TO_UPGRADE_70 = 3001;
        public const int CUSTOMER_VALID_VERSION_NOT_FOUND = 3002;
        #endregion

        #region License
        public const int USER_COUNT_EXCEEDED = 4001;
        public const int ORDER_NO_IS_REQUIRED = 4002;
        public const int NO_PACKAGE_FOUND_AFTER_ORDER_PROCESS = 4003;
        public const int INSTALLMAS_RECORD_NOT_FOUND_FOR_PACKAGE = 4004;
        public const int MACHINE_CREDENTIALS_FAILED = 4005;
        public const int INVALID_LICENSE_REQUEST = 4006;
        public const int LICENSE_MACHINE_AND_ACTUAL_MACHINE_INCOMP = 4007;
        public const int LICENSE_IS_LOCKED = 4008;
        public const int INVALID_ORDER_NUMBER = 4009;
        public const int INVALID_LICENSE_CONTENT = 4010;
        public const int DATABASE_AND_MAIN_VER_INCOMP = 4011;
        public const int NO_VALID_LICENSE_FOR_PACKAGE = 4012;
        public const int INSTALLMAS_ID_CHANGED = 4013;
        public const int NO_TEST_LICENSE = 4013;
        public const int NO_NOTEBOOK_LICENSE = 4014;
        #endregion

        #region New
        public const int COULD_NOT_FIND_CONTRACT_INFO = 5001;
        #endregion

        public const int UNEXPECTEDERROR = 9999;
    }
}
