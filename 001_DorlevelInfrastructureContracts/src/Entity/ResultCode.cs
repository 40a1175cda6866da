using System;
using System.Linq;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public enum ResultCode
    {
        OK = 0,

        WARNING = 1,

        /// <summary>
        /// Partner code or password parameter is not sent
        /// </summary>
        PARTNER_CREDENTIALS_REQUIRED = 2,

        /// <summary>
        /// Partner password is expired
        /// </summary>
        PARTNER_PASSWORD_EXPIRED = 3,

        /// <summary>
        /// Serial update is request is rejected since there are other users logged into NetOpenX
        /// </summary>
        PARTNER_SERIAL_REQUEST_REJECTED = 4,

        /// <summary>
        /// Parner needs to change their password through web
        /// </summary>
        PARTNER_MUST_CHANGE_FIRST_PASS = 5,

        /// <summary>
        /// Partner is locked
        /// </summary>
        PARTNER_LOCKED = 6,

        /// <summary>
        /// Partner code or password is invalid
        /// </summary>
        PARTNER_CODE_OR_PASS_INVALID = 7,

        /// <summary>
        /// Order number is not found, sent order number to NetOpenX-PartnerServices.Control Service is invalid
        /// </summary>
        INVALID_ORDER_NUMBER = 8,

        /// <summary>
        /// Contract info for customer is not found, sent contract in the request (KayitliFirmaKodu) is invalid
        /// </summary>
        INVALID_CONTRACT = 9,

        /// <summary>
        /// Required otomas row information for customer version check hasn't been found in Otomas table
        /// </summary>
        OTOMAS_RECORD_NOT_FOUND = 10,

        /// <summary>
        /// NETINFO NSS is not valid
        /// </summary>
        NETINFO_NSS_IS_NOT_VALID = 11,

        /// <summary>
        /// Exception occured during NETINFO NSS decryption
        /// </summary>
        NETINFO_NSS_DECRYPT_ERROR = 12,

        /// <summary>
        /// Exception occured during NETINFO NSS parsing
        /// </summary>
        NETINFO_NSS_CONVERT_ERROR = 13,

        /// <summary>
        /// NETINFO NSS Content must be: CustomerCode&CustomerPass 
        /// </summary>
        NETINFO_NSS_CONTENT_ERROR = 14,

        /// <summary>
        /// Conversion is not allowed
        /// </summary>
        NETINFO_NSS_CONVERSION_NOT_ALLOWED = 15,

        /// <summary>
        /// License request is invalid
        /// </summary>
        INVALID_LICENSE_REQUEST = 16,

        /// <summary>
        /// Machine credentials couldn't be validated.
        /// </summary>
        MACHINE_CREDENTIALS_FAILED = 17,

        /// <summary>
        /// Current account code must be sent for current customer.
        /// </summary>
        CURRENT_ACCOUNT_CODE_IS_REQUIRED = 18,

        /// <summary>
        /// Order No is required for the requested operation.
        /// </summary>
        ORDER_NO_IS_REQUIRED = 19,

        /// <summary>
        /// Server time contains a value in an incorrect format. The time should NOT be sent as UTC (i.e. no Z literal at the end of the date string.) 
        /// </summary>
        SERVER_TIME_IS_NOT_VALID = 20,

        /// <summary>
        /// Current customer licenses and new package (new license) are incompatible (i.e. both can't be installed together).
        /// </summary>
        CUSTOMER_LICENSES_AND_NEW_LICENSE_NONCOMPATIBLE = 21,

        /// <summary>
        /// Customer cannot have multiple versions of the same package.
        /// </summary>
        CUSTOMER_CANNOT_BUY_MULTIPLE_VERSIONS_OF_PACKAGE = 22,

        /// <summary>
        /// License for requested product or package couldn't be FOUND.
        /// </summary>
        LICENSE_NOT_FOUND = 23,    
        
        /// <summary>
        /// Customer's valid version of database couldn't be retrieved from Control Service.
        /// </summary>
        CUSTOMER_VALID_VERSION_NOT_FOUND = 24,

        /// <summary>
        /// NETINFO NSS requires license/package conversion.
        /// </summary>
        NETINFO_NSS_CONVERSION_IS_REQUIRED = 25,

        /// <summary>
        /// Current license is not appropriate for adding user to the system, buy a new package that includes the user which would normally be added.
        /// </summary>
        PACKAGE_LICENSE_REQUIRED_FOR_ADD_USER = 26,

        /// <summary>
        /// Current license is not appropriate for installing requested module, buy a new package that includes the module.
        /// </summary>
        PACKAGE_LICENSE_REQUIRED_FOR_MODULE = 27,

        /// <summary>
        /// New license content is not valid.
        /// </summary>
        INVALID_LICENSE_CONTENT = 28,

        /// <summary>
        /// No matching record found in INSTALLMAS table for requested package.
        /// </summary>
        INSTALLMAS_RECORD_NOT_FOUND_FOR_PACKAGE = 29,

        /// <summary>
        /// Machine ID or Server ID or both are invaild
        /// </summary>
        LICENSE_MACHINE_AND_ACTUAL_MACHINE_INCOMP = 30,

        /// <summary>
        /// Order content is not valid.
        /// </summary>
        INVALID_ORDER_CONTENT = 31,

        /// <summary>
        /// User count defined on license is exceeded
        /// </summary>
        USER_COUNT_EXCEEDED = 32,

        /// <summary>
        /// Database version and Main version is incompatible
        /// </summary>
        DATABASE_AND_MAIN_VER_INCOMP = 33,

        /// <summary>
        /// Current License is locked
        /// </summary>
        LICENSE_IS_LOCKED = 34,

        /// <summary>
        /// Upgrade Default 7.0 version is not authorized
        /// </summary>
        NOT_AUTHORIZED_TO_UPGRADE_70 = 35,

        /// <summary>
        /// Module license not found on server
        /// </summary>
        MODULE_LICENSE_NOT_FOUND = 36,

        /// <summary>
        /// Contract info couldn't be found for this customer.
        /// </summary>
        COULD_NOT_FIND_CONTRACT_INFO = 37,

        /// <summary>
        /// Unexpected error
        /// </summary>
        UNEXPECTED_ERROR = 38
    }
}
