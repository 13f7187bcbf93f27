/*
 * Declares the sign-in and sign-out operations that the controllers use for forms authentication.
 */
namespace Killboard.Controllers
{
    public interface IFormsAuthentication
    {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
