/*
 * Lists the two kinds of account verification: inactive account and password reset.
 */
namespace Advantech.EdgeHub
{
    public enum VerifyAccountType
    {
        InactiveAccount = 0,
        ResetPassword = 1
    }
}
