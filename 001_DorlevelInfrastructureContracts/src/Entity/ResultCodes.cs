/*
 * Defines the numeric result codes carried in license server replies. Zero means success and one
 * means a warning. Failures are grouped in thousands by area: partner in the 1000s, shared key and
 * upgrade in the 2000s, customer in the 3000s, licensing in the 4000s and contract lookup in the
 * 5000s, with 9999 for anything unexpected.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    /// <summary>
    /// Holds constants only. C# copies const values into the code that uses them, so changing a
    /// number means rebuilding every caller.
    /// </summary>
    public sealed class ResultCodes
    {
        /// <summary>
        /// OK is 0, which is the default of an int, so a reply whose code was never set reads as
        /// success.
        /// </summary>
        public const int OK = 0;
        public const int WARNING = 1;

        #region PARTNER : 1000-1999

        // 1000's Partner Request Related Error Codes
        public const int PARTNER_PASSWORD_EXPIRED = 1001;
        public const int PARTNER_MUST_CHANGE_FIRST_PASS = 1002;
        public const int PARTNER_SERIAL_REQUEST_REJECTED = 1003;
        public const int PARTNER_LOCKED = 1004;
        public const int PARTNER_CODE_OR_PASS_INVALID = 1005;
        public const int PARTNER_CREDENTIALS_REQUIRED = 1006;

        #endregion

        #region NETINFO : 2000-2999

        // 2000's Netinfo/SharedKey Related Error Codes
        public const int NETINFO_NSS_HAS_ALREADY_DONE = 2001;
        /// <summary>
        /// This upgrade code sits in the 2000s block with the shared key codes, not in the customer
        /// block that holds the other upgrade code.
        /// </summary>
        public const int UPGRADETO70_ALREADY_DONE = 2002;
        public const int NETINFO_NSS_IS_NOT_VALID = 2003;
        public const int NETINFO_NSS_DECRYPT_ERROR = 2004;
        public const int NETINFO_NSS_CONVERT_ERROR = 2005;
        public const int NETINFO_NSS_CONTENT_ERROR = 2006;

        #endregion

        #region CUSTOMER : 3000-3999            

        // 3000's Customer Related Error Codes
        public const int NOT_AUTHORIZED_TO_UPGRADE_70 = 3001;
        public const int CUSTOMER_VALID_VERSION_NOT_FOUND = 3002;
       
        #endregion
       
        #region LICENSE : 4000-4999

        // 4000's License Related Error Codes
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

        #region CONTRACT 5000-5999
        public const int COULD_NOT_FIND_CONTRACT_INFO = 5001;
        #endregion

        public const int UNEXPECTEDERROR = 9999;
    }
}
