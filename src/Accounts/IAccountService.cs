using System.Threading.Tasks;

namespace Accounts
{
    /// <summary>
    /// The account back end that the panel's caller hands in.
    /// </summary>
    public interface IAccountService
    {
        Task A(RegistrationRequest request);

        Task A(ClientInfo info);
    }
}
