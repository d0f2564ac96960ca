/*
 * Account level and authentication result codes for the device's account and login operations.
 * Each result carries readable text in a Description attribute.
 */
namespace Advantech.AdamForm.AdamRestfulLib
{
    using System.ComponentModel;

    /// <summary>
    /// Account level on the device.
    /// </summary>
    public enum AccountLevelType
    {
        /// <summary>
        /// Numbering starts at 1, so default(AccountLevelType), which is 0, matches no named level.
        /// </summary>
        Admin = 1,
        User = 2,
    }

    /// <summary>
    /// Result status of account and login operations.
    /// </summary>
    public enum AuthStatus
    {
        /// <summary>
        /// Results take consecutive values from 0 to 15 in declaration order, so adding or moving a
        /// member renumbers every later one.
        /// </summary>
        [Description("Initial login successful (password change required)")]
        AUTH_INITIAL_LOGIN = 0,
        [Description("Admin login successful")]
        AUTH_ADMIN_LOGIN,
        [Description("User login successful")]
        AUTH_USER_LOGIN,
        [Description("Password expired")]
        AUTH_PASSWORD_EXPIRED,
        [Description("Account not found")]
        AUTH_NOT_FOUND,
        [Description("Password incorrect")]
        AUTH_PASSWORD_WRONG,
        [Description("Account locked")]
        AUTH_ACCOUNT_LOCKED,
        [Description("Logout successful")]
        AUTH_LOGOUT_SUCCESS,
        [Description("Account created successfully")]
        AUTH_CREATED_SUCCESS,
        [Description("Account already exists")]
        AUTH_ACCOUNT_EXISTS,
        [Description("Account limit exceeded")]
        AUTH_EXCEEDS_LIMIT,
        [Description("Password changed successfully")]
        AUTH_CHANGED_SUCCESS,
        [Description("Old password incorrect")]
        AUTH_OLD_PASSWORD_WRONG,
        [Description("Account/password rule validation failed")]
        AUTH_RULE_VALID_WRONG,
        [Description("Account deleted successfully")]
        AUTH_DELETE_SUCCESS,
        [Description("Permission denied")]
        AUTH_PERMISSION_DENIED,
    }
}
