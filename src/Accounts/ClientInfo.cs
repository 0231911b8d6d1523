using System;

namespace Accounts
{
    /// <summary>
    /// A password change: the login, its new password and the user who asks.
    /// </summary>
    public record ClientInfo(string Login, string Password, Guid UserId);
}
