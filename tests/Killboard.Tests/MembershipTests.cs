/*
 * Takes one user through AccountMembershipService: creating it, refusing a second user of the same
 * name, validating and changing the password. After the change only the new password validates.
 */
using System.Web.Security;
using Killboard.Controllers;
using Xunit;

namespace Killboard.Tests
{
    public class MembershipTests
    {
        [Fact]
        public void CreateValidateAndChangePassword()
        {
            AccountMembershipService service = new AccountMembershipService();
            Assert.Equal(MembershipCreateStatus.Success, service.CreateUser("member", "first!pass", "member@example.com"));
            // A second user with the same name is refused even with another password and email.
            Assert.Equal(MembershipCreateStatus.DuplicateUserName, service.CreateUser("member", "other!pass", "other@example.com"));

            Assert.True(service.ValidateUser("member", "first!pass"));
            Assert.False(service.ValidateUser("member", "wrong!pass"));

            Assert.True(service.ChangePassword("member", "first!pass", "second!pass"));
            Assert.True(service.ValidateUser("member", "second!pass"));
            Assert.False(service.ValidateUser("member", "first!pass"));
        }
    }
}
