using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Accounts;
using ea;

namespace AccountPanelDemo
{
    /// <summary>
    /// Shows the account panel in a window, over a service that writes each request it gets to
    /// the console.
    /// </summary>
    internal static class Program
    {
        private class ConsoleAccountService : IAccountService
        {
            public Task A(RegistrationRequest request)
            {
                Console.WriteLine(request);
                return Task.CompletedTask;
            }

            public Task A(ClientInfo info)
            {
                Console.WriteLine(info);
                return Task.CompletedTask;
            }
        }

        [STAThread]
        private static void Main()
        {
            var form = new Form { Text = Messages.AccountPanelName(), AutoSize = true };
            form.Controls.Add(new AccountPanel(new ConsoleAccountService(), Guid.NewGuid()));
            Application.Run(form);
        }
    }
}
