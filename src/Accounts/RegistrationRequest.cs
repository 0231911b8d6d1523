using System;

namespace Accounts
{
    /// <summary>
    /// A new account as the panel's register form fills it.
    /// </summary>
    public record RegistrationRequest(string FirstName, string SecondName, string LastName, string Email, ProfileInfo Profile, string Password, Guid UserId, string Role);

    public record ProfileInfo(int Kind, string Phone, int? Number, string Category);
}
