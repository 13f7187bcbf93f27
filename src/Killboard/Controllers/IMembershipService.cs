/*
 * Declares the membership operations the controllers use: checking credentials, creating users,
 * changing passwords and reporting the minimum password length.
 */
using System.Web.Security;

namespace Killboard.Controllers
{
    public interface IMembershipService
    {
        int MinPasswordLength { get; }

        bool ValidateUser(string userName, string password);
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }
}
