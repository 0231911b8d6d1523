using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Failures;
using ea;
using Xunit;

namespace Accounts.Tests
{
    /// <summary>
    /// The panel in a shown form, driven through its own controls, over a service that records
    /// what it is handed. Every message box is closed by a timer, and its caption kept.
    /// </summary>
    public class AccountPanelTests : IDisposable
    {
        /// <summary>
        /// Keeps the last request handed to either overload. When Failure is set, the returned task
        /// faults with it, so the panel meets the exception when it awaits the call.
        /// </summary>
        private class RecordingService : IAccountService
        {
            public object Request;
            public Exception Failure;

            public Task A(RegistrationRequest request) => Record(request);

            public Task A(ClientInfo info) => Record(info);

            private Task Record(object request)
            {
                Request = request;
                return Failure == null ? Task.CompletedTask : Task.FromException(Failure);
            }
        }

        private class TestPanel : AccountPanel
        {
            public TestPanel(IAccountService service, Guid userId) : base(service, userId) { }

            /// <summary>
            /// OnMouseMove is protected, so the subclass exposes it. The tests call this after
            /// typing and before they read labels or the Register button's state.
            /// </summary>
            public void MoveMouse() => OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
        }

        private readonly RecordingService service = new RecordingService();
        private readonly Guid userId = Guid.NewGuid();
        private readonly TestPanel panel;
        private readonly Form form = new Form();

        public AccountPanelTests()
        {
            panel = new TestPanel(service, userId);
            form.Controls.Add(panel);
            // Button.PerformClick does nothing unless the button can be selected, which needs the
            // form to be shown.
            form.Show();
        }

        public void Dispose() => form.Dispose();

        /// <summary>
        /// Searches only the panel's direct children. Single throws if the name matches no control
        /// or more than one.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)panel.Controls.Find(name, false).Single();

        private void Type(string name, string text) => Find<TextBox>(name).Text = text;

        /// <summary>
        /// Clicks the button and returns the caption of the message box the click shows, or null.
        /// </summary>
        private string Click(string buttonName)
        {
            string caption = null;
            // A Windows Forms timer ticks on the UI thread, and the message box's modal loop keeps
            // pumping, so ticks run while the box is open. When no box is shown, the click returns
            // and the timer is disposed before it fires.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Copied with ToList because closing a form removes it from OpenForms during
                    // the loop.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
                    {
                        caption = box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                Find<Button>(buttonName).PerformClick();
            }
            // Null means no box appeared. A box shown with no caption gives "", which the tests
            // tell apart from null.
            return caption;
        }

        private void FillRegistration()
        {
            Type(Messages.FirstNameTextBoxName(), "Ada");
            Type(Messages.LastNameTextBoxName(), "Lovelace");
            Type(Messages.EmailTextBoxName(), "ada@example.org");
            Type(Messages.PhoneTextBoxName(), "+48123456789");
            Find<ComboBox>(Messages.CategoryComboBoxName()).SelectedIndex = 1;
            Type(Messages.PasswordTextBoxName(), "secret");
            Type(Messages.ConfirmPasswordTextBoxName(), "secret");
        }

        [Fact]
        public void RegisterHandsTheServiceTheFormsValues()
        {
            FillRegistration();
            panel.MoveMouse();

            Assert.True(Find<Button>(Messages.RegisterButtonName()).Enabled);
            Assert.Equal("", Click(Messages.RegisterButtonName()));
            // Index 1 from FillRegistration appears both as the number 1 and as the second
            // category option.
            Assert.Equal(
                new RegistrationRequest("Ada", null, "Lovelace", "ada@example.org", new ProfileInfo(1, "+48123456789", null, Messages.CategoryOption2()), "secret", userId, Messages.RegistrationDefault()),
                service.Request);
        }

        [Fact]
        public void InvalidPhoneMismatchedPasswordsAndABadNumberAreShown()
        {
            FillRegistration();
            Type(Messages.PhoneTextBoxName(), "call me");
            Type(Messages.ConfirmPasswordTextBoxName(), "secreT");
            panel.MoveMouse();

            var phoneError = Find<Label>(Messages.PhoneErrorLabelName());
            Assert.Equal((Messages.InvalidPhoneMessage(), System.Drawing.Color.Red), (phoneError.Text, phoneError.ForeColor));
            Assert.True(Find<Label>(Messages.PasswordMismatchLabelName()).Visible);
            Assert.False(Find<Button>(Messages.RegisterButtonName()).Enabled);

            // Filling again restores the phone and the confirmation, so only the number is wrong
            // here.
            FillRegistration();
            Type(Messages.NumberTextBoxName(), "twelve");
            panel.MoveMouse();
            Assert.Equal(Messages.ErrorCaption(), Click(Messages.RegisterButtonName()));
            Assert.Null(service.Request);

            // The first box now differs from the confirmation, so the mismatch is caught from
            // either side.
            Type(Messages.PasswordTextBoxName(), "secreT");
            panel.MoveMouse();
            Assert.True(Find<Label>(Messages.PasswordMismatchLabelName()).Visible);
            Assert.False(Find<Button>(Messages.RegisterButtonName()).Enabled);
        }

        [Fact]
        public void ChangePasswordHandsTheServiceTheLoginAndNewPassword()
        {
            Type(Messages.ChangeLoginTextBoxName(), "ada");
            Type(Messages.NewPasswordTextBoxName(), "n3w");

            Assert.Equal("", Click(Messages.ChangePasswordButtonName()));
            Assert.Equal(new ClientInfo("ada", "n3w", userId), service.Request);
        }

        [Fact]
        public void ChangePasswordWarnsOfAnInvalidPasswordBeforeAServerError()
        {
            // The exception's type, not its message, decides which caption is shown.
            service.Failure = new SpecificException("weak");
            Assert.Equal(Messages.ValidationCaption(), Click(Messages.ChangePasswordButtonName()));

            service.Failure = new AppException2("down");
            Assert.Equal(Messages.ServerErrorCaption(), Click(Messages.ChangePasswordButtonName()));
        }

        [Fact]
        public void GeneratePasswordFillsBothBoxesAndUnmasksTheFirst()
        {
            Click(Messages.GeneratePasswordButtonName());

            var password = Find<TextBox>(Messages.PasswordTextBoxName());
            Assert.Equal(16, password.Text.Length);
            Assert.Equal(password.Text, Find<TextBox>(Messages.ConfirmPasswordTextBoxName()).Text);
            // A PasswordChar of '\0' shows the text unmasked.
            Assert.Equal('\0', password.PasswordChar);
            Assert.False(Find<Label>(Messages.PasswordMismatchLabelName()).Visible);
        }
    }
}
