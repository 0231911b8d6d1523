/*
 * Hosts two forms on one panel: registration on the left and a login/password change form anchored
 * to the right. Text and selection events on the registration fields set four validity flags.
 * Mouse movement over the panel turns those flags and the name fields into the register button's
 * enabled state. Each click handler builds a request, awaits the service and reports success or
 * any exception in a message box.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using ea;

namespace Accounts
{
    public class AccountPanel : UserControl
    {
        /// <summary>
        /// The number box is optional and is not checked here.
        /// </summary>
        private bool IsProfileValid() => categorySelected && phoneValid;

        /// <summary>
        /// Every validity flag starts false, so registration stays blocked until each field has
        /// raised its event at least once.
        /// </summary>
        private bool emailValid = false;
        private bool categorySelected = false;
        private bool phoneValid = false;
        private bool passwordsMatch = false;

        private IAccountService service;
        private Guid userId;
        private Label firstNameLabel;
        private TextBox firstNameTextBox;
        private TextBox secondNameTextBox;
        private Label secondNameLabel;
        private TextBox lastNameTextBox;
        private Label lastNameLabel;
        private TextBox emailTextBox;
        private Label emailLabel;
        private TextBox phoneTextBox;
        private Label phoneLabel;
        private Button registerButton;
        private Label emailErrorLabel;
        private Label phoneErrorLabel;
        private Label categoryLabel;
        private ComboBox categoryComboBox;
        private TextBox numberTextBox;
        private Label numberLabel;
        private Button changePasswordButton;
        private TextBox newPasswordTextBox;
        private Label newPasswordLabel;
        private TextBox changeLoginTextBox;
        private Label changeLoginLabel;
        private Label registerHeaderLabel;
        private Label changePasswordHeaderLabel;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private TextBox confirmPasswordTextBox;
        private Label confirmPasswordLabel;
        private Label passwordMismatchLabel;
        private System.ComponentModel.IContainer components = null;
        private Button generatePasswordButton;

        public AccountPanel(IAccountService service, Guid userId)
        {
            InitializeComponent();
            this.service = service;
            this.userId = userId;

            // Both password boxes share one handler, so editing either box re-runs the comparison.
            phoneTextBox.TextChanged += OnPhoneChanged;
            emailTextBox.TextChanged += OnEmailChanged;
            confirmPasswordTextBox.TextChanged += OnConfirmPasswordChanged;
            passwordTextBox.TextChanged += OnConfirmPasswordChanged;
            // This is the only caller of UpdateRegisterButton. The button's state catches up when
            // the pointer moves over the panel's own surface, not on each keystroke.
            this.MouseMove += OnMouseMove;
        }

        public void SetService(IAccountService service) {
            this.service = service;
        }

        public void SetUserId(Guid userId) {
            this.userId = userId;
        }

        /// <summary>
        /// Two empty boxes count as a match.
        /// </summary>
        private void OnConfirmPasswordChanged(object sender, EventArgs e) {
            if (confirmPasswordTextBox.Text != passwordTextBox.Text) {
                passwordMismatchLabel.Visible = true;
                passwordsMatch = false;
            }
            else {
                passwordsMatch = true;
                passwordMismatchLabel.Visible = false;
            }
        }

        private void OnEmailChanged(object sender, EventArgs e)
        {
            // Only an '@' anywhere is required, so "a@" passes and "user.example" fails.
            if (emailTextBox.Text.Contains('@'))
            {
                emailValid = true;
            }
            else
            {
                emailValid = false;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e) {
            this.UpdateRegisterButton();
        }

        private void OnPhoneChanged(object sender, EventArgs e) {
            if (!System.Text.RegularExpressions.Regex.IsMatch(phoneTextBox.Text, Messages.PhonePattern()))
            {
                phoneValid = false;
                phoneErrorLabel.ForeColor = Color.Red;
                phoneErrorLabel.Text = Messages.InvalidPhoneMessage();
            }
            else {
                phoneValid = true;
                // On success the text is cleared but the colour stays red, ready for the next
                // failure.
                phoneErrorLabel.ResetText();                
            }
        }

        private async void OnRegisterClick(object sender, EventArgs e)
        {
            // Building the request can throw before the service is reached. That happens when the
            // number box is not a valid int, or when no category is selected, which raises a
            // FormatException with the category message. Both errors show under the generic error
            // caption. An empty second name or number is sent as null.
            try
            {
                // rejestracja
                RegistrationRequest request = new RegistrationRequest(
                    firstNameTextBox.Text,
                    string.IsNullOrEmpty(secondNameTextBox.Text) ? null : secondNameTextBox.Text,
                    lastNameTextBox.Text,
                    emailTextBox.Text,
                    new ProfileInfo(1, phoneTextBox.Text, string.IsNullOrEmpty(numberTextBox.Text) ? null : int.Parse(numberTextBox.Text), categoryComboBox.SelectedItem as string ?? throw new FormatException(Messages.CategoryRequiredMessage())),
                    passwordTextBox.Text,
                    userId,
                    Messages.RegistrationDefault()
                );

                await service.A(request);
                MessageBox.Show(Messages.SuccessMessage());
            }
            catch (AppException2 ex)
            {
                MessageBox.Show(ex.Message, Messages.ServerErrorCaption());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Messages.ErrorCaption());
            }
        }

        /// <summary>
        /// The flag is never reset, so it stays set after the first selection.
        /// </summary>
        private void OnCategorySelected(object sender, EventArgs e)
        {
            categorySelected = true;
        }

        /// <summary>
        /// The second name and number are not required for registration.
        /// </summary>
        void UpdateRegisterButton()
        {
            if (string.IsNullOrEmpty(firstNameTextBox.Text) || string.IsNullOrEmpty(lastNameTextBox.Text) || !emailValid || !IsProfileValid() || !passwordsMatch)
            {
                registerButton.Enabled = false;
            }
            else
            {
                registerButton.Enabled = true;
            }
        }

        /// <summary>
        /// Catch clauses are tried top to bottom. SpecificException gets a fixed invalid-password
        /// warning. AppException2 shows its own message under the server-error caption, and
        /// anything else shows under the generic caption.
        /// </summary>
        private async void OnChangePasswordClick(object sender, EventArgs e) {
            // zmiana hasła
            
            try {
                await service.A(new ClientInfo(changeLoginTextBox.Text, newPasswordTextBox.Text, userId)).ConfigureAwait(false);
                MessageBox.Show(Messages.SuccessMessage());
            }
            catch (App.Failures.SpecificException) {
                MessageBox.Show(Messages.InvalidPasswordMessage(), Messages.ValidationCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch(AppException2 ex) {
                MessageBox.Show(ex.Message, Messages.ServerErrorCaption());
            }
            catch(Exception ex) {
                MessageBox.Show(ex.Message, Messages.ErrorCaption());
            }
        }

        private void OnGeneratePasswordClick(object sender, EventArgs e) {
            byte[] bytes = new byte[12];
            RandomNumberGenerator.Fill(bytes);
            // Twelve bytes form 4 groups of 3, each encoding to 4 characters, giving 16 Base64
            // characters with no padding, within the 50-character limit.
            string password = Convert.ToBase64String(bytes);
            // Setting this box fires the shared handler while the confirm box still holds the old
            // text. Setting the confirm box next re-runs the handler and leaves passwordsMatch
            // true.
            passwordTextBox.Text = password;
            confirmPasswordTextBox.Text = password;
            // Only this box is unmasked, so the generated value can be read; the confirm box stays
            // masked.
            passwordTextBox.PasswordChar = '\0';
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The change-password controls anchor Top|Right, so they stay at the right edge when the
        /// panel is resized. The register button starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.firstNameLabel = new Label();
            this.firstNameTextBox = new TextBox();
            this.secondNameTextBox = new TextBox();
            this.secondNameLabel = new Label();
            this.lastNameTextBox = new TextBox();
            this.lastNameLabel = new Label();
            this.emailTextBox = new TextBox();
            this.emailLabel = new Label();
            this.phoneTextBox = new TextBox();
            this.phoneLabel = new Label();
            this.registerButton = new Button();
            this.emailErrorLabel = new Label();
            this.phoneErrorLabel = new Label();
            this.categoryLabel = new Label();
            this.categoryComboBox = new ComboBox();
            this.numberTextBox = new TextBox();
            this.numberLabel = new Label();
            this.changePasswordButton = new Button();
            this.newPasswordTextBox = new TextBox();
            this.newPasswordLabel = new Label();
            this.changeLoginTextBox = new TextBox();
            this.changeLoginLabel = new Label();
            this.registerHeaderLabel = new Label();
            this.changePasswordHeaderLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.passwordLabel = new Label();
            this.confirmPasswordTextBox = new TextBox();
            this.confirmPasswordLabel = new Label();
            this.passwordMismatchLabel = new Label();
            this.generatePasswordButton = new Button();
            this.SuspendLayout();
            this.firstNameLabel.AutoSize = true;
            this.firstNameLabel.Location = new Point(28, 44);
            this.firstNameLabel.Name = Messages.FirstNameLabelName();
            this.firstNameLabel.Size = new Size(69, 15);
            this.firstNameLabel.TabIndex = 0;
            this.firstNameLabel.Text = Messages.FirstNameLabelText();
            this.firstNameLabel.TextAlign = ContentAlignment.MiddleRight;
            this.firstNameTextBox.Location = new Point(98, 41);
            this.firstNameTextBox.Name = Messages.FirstNameTextBoxName();
            this.firstNameTextBox.Size = new Size(168, 23);
            this.firstNameTextBox.TabIndex = 1;
            this.secondNameTextBox.Location = new Point(98, 70);
            this.secondNameTextBox.Name = Messages.SecondNameTextBoxName();
            this.secondNameTextBox.Size = new Size(168, 23);
            this.secondNameTextBox.TabIndex = 3;
            this.secondNameLabel.AutoSize = true;
            this.secondNameLabel.Location = new Point(13, 73);
            this.secondNameLabel.Name = Messages.SecondNameLabelName();
            this.secondNameLabel.Size = new Size(79, 15);
            this.secondNameLabel.TabIndex = 2;
            this.secondNameLabel.Text = Messages.SecondNameLabelText();
            this.secondNameLabel.TextAlign = ContentAlignment.MiddleRight;
            this.lastNameTextBox.Location = new Point(98, 99);
            this.lastNameTextBox.Name = Messages.LastNameTextBoxName();
            this.lastNameTextBox.Size = new Size(168, 23);
            this.lastNameTextBox.TabIndex = 5;
            this.lastNameLabel.AutoSize = true;
            this.lastNameLabel.Location = new Point(28, 102);
            this.lastNameLabel.Name = Messages.LastNameLabelName();
            this.lastNameLabel.Size = new Size(68, 15);
            this.lastNameLabel.TabIndex = 4;
            this.lastNameLabel.Text = Messages.LastNameLabelText();
            this.lastNameLabel.TextAlign = ContentAlignment.MiddleRight;
            this.emailTextBox.Location = new Point(98, 128);
            this.emailTextBox.Name = Messages.EmailTextBoxName();
            this.emailTextBox.Size = new Size(168, 23);
            this.emailTextBox.TabIndex = 7;
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new Point(55, 131);
            this.emailLabel.Name = Messages.EmailLabelName();
            this.emailLabel.Size = new Size(41, 15);
            this.emailLabel.TabIndex = 6;
            this.emailLabel.Text = Messages.EmailLabelText();
            this.emailLabel.TextAlign = ContentAlignment.MiddleRight;
            this.phoneTextBox.Location = new Point(98, 174);
            this.phoneTextBox.Name = Messages.PhoneTextBoxName();
            this.phoneTextBox.Size = new Size(168, 23);
            this.phoneTextBox.TabIndex = 9;
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new Point(50, 177);
            this.phoneLabel.Name = Messages.PhoneLabelName();
            this.phoneLabel.Size = new Size(46, 15);
            this.phoneLabel.TabIndex = 8;
            this.phoneLabel.Text = Messages.PhoneLabelText();
            this.phoneLabel.TextAlign = ContentAlignment.MiddleRight;
            this.registerButton.Anchor = AnchorStyles.None;
            this.registerButton.AutoSize = true;
            this.registerButton.Enabled = false;
            this.registerButton.Location = new Point(164, 319);
            this.registerButton.Name = Messages.RegisterButtonName();
            this.registerButton.Size = new Size(102, 25);
            this.registerButton.TabIndex = 19;
            this.registerButton.Text = Messages.RegisterButtonText();
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Click += OnRegisterClick;
            this.emailErrorLabel.AutoSize = true;
            this.emailErrorLabel.Location = new Point(272, 131);
            this.emailErrorLabel.Name = Messages.EmailErrorLabelName();
            this.emailErrorLabel.Size = new Size(0, 15);
            this.emailErrorLabel.TabIndex = 13;
            this.emailErrorLabel.TextAlign = ContentAlignment.MiddleRight;
            this.phoneErrorLabel.AutoSize = true;
            this.phoneErrorLabel.Location = new Point(272, 177);
            this.phoneErrorLabel.Name = Messages.PhoneErrorLabelName();
            this.phoneErrorLabel.Size = new Size(0, 15);
            this.phoneErrorLabel.TabIndex = 14;
            this.phoneErrorLabel.TextAlign = ContentAlignment.MiddleRight;
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Location = new Point(138, 235);
            this.categoryLabel.Name = Messages.CategoryLabelName();
            this.categoryLabel.Size = new Size(36, 15);
            this.categoryLabel.TabIndex = 15;
            this.categoryLabel.Text = Messages.CategoryLabelText();
            this.categoryLabel.TextAlign = ContentAlignment.MiddleRight;
            this.categoryComboBox.FormattingEnabled = true;
            this.categoryComboBox.Items.AddRange(new object[] { Messages.CategoryOption1(), Messages.CategoryOption2(), Messages.CategoryOption3() });
            this.categoryComboBox.Location = new Point(175, 232);
            this.categoryComboBox.Name = Messages.CategoryComboBoxName();
            this.categoryComboBox.Size = new Size(91, 23);
            this.categoryComboBox.TabIndex = 16;
            this.categoryComboBox.SelectedIndexChanged += OnCategorySelected;
            this.numberTextBox.Location = new Point(175, 203);
            this.numberTextBox.Name = Messages.NumberTextBoxName();
            this.numberTextBox.Size = new Size(91, 23);
            this.numberTextBox.TabIndex = 10;
            this.numberLabel.AutoSize = true;
            this.numberLabel.Location = new Point(111, 206);
            this.numberLabel.Name = Messages.NumberLabelName();
            this.numberLabel.Size = new Size(58, 15);
            this.numberLabel.TabIndex = 18;
            this.numberLabel.Text = Messages.NumberLabelText();
            this.numberLabel.TextAlign = ContentAlignment.MiddleRight;
            this.changePasswordButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.changePasswordButton.AutoSize = true;
            this.changePasswordButton.Location = new Point(510, 104);
            this.changePasswordButton.Name = Messages.ChangePasswordButtonName();
            this.changePasswordButton.Size = new Size(102, 25);
            this.changePasswordButton.TabIndex = 19;
            this.changePasswordButton.Text = Messages.ChangePasswordText();
            this.changePasswordButton.UseVisualStyleBackColor = true;
            this.changePasswordButton.Click += OnChangePasswordClick;
            this.newPasswordTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.newPasswordTextBox.Location = new Point(444, 75);
            this.newPasswordTextBox.MaxLength = 50;
            this.newPasswordTextBox.Name = Messages.NewPasswordTextBoxName();
            this.newPasswordTextBox.PasswordChar = '●';
            this.newPasswordTextBox.Size = new Size(168, 23);
            this.newPasswordTextBox.TabIndex = 23;
            this.newPasswordLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.newPasswordLabel.AutoSize = true;
            this.newPasswordLabel.Location = new Point(381, 78);
            this.newPasswordLabel.Name = Messages.NewPasswordLabelName();
            this.newPasswordLabel.Size = new Size(57, 15);
            this.newPasswordLabel.TabIndex = 22;
            this.newPasswordLabel.Text = Messages.NewPasswordLabelText();
            this.newPasswordLabel.TextAlign = ContentAlignment.MiddleRight;
            this.changeLoginTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.changeLoginTextBox.Location = new Point(444, 46);
            this.changeLoginTextBox.Name = Messages.ChangeLoginTextBoxName();
            this.changeLoginTextBox.Size = new Size(168, 23);
            this.changeLoginTextBox.TabIndex = 21;
            this.changeLoginLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.changeLoginLabel.AutoSize = true;
            this.changeLoginLabel.Location = new Point(402, 49);
            this.changeLoginLabel.Name = Messages.ChangeLoginLabelName();
            this.changeLoginLabel.Size = new Size(36, 15);
            this.changeLoginLabel.TabIndex = 20;
            this.changeLoginLabel.Text = Messages.ChangeLoginLabelText();
            this.changeLoginLabel.TextAlign = ContentAlignment.MiddleRight;
            this.registerHeaderLabel.AutoSize = true;
            this.registerHeaderLabel.Font = new Font(Messages.HeaderFontName(), 14.25f, FontStyle.Bold);
            this.registerHeaderLabel.Location = new Point(98, 11);
            this.registerHeaderLabel.Name = Messages.RegisterHeaderLabelName();
            this.registerHeaderLabel.Size = new Size(120, 25);
            this.registerHeaderLabel.TabIndex = 24;
            this.registerHeaderLabel.Text = Messages.RegisterHeaderText();
            this.registerHeaderLabel.TextAlign = ContentAlignment.MiddleRight;
            this.changePasswordHeaderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.changePasswordHeaderLabel.AutoSize = true;
            this.changePasswordHeaderLabel.Font = new Font(Messages.HeaderFontName(), 14.25f, FontStyle.Bold);
            this.changePasswordHeaderLabel.Location = new Point(444, 11);
            this.changePasswordHeaderLabel.Name = Messages.ChangePasswordHeaderLabelName();
            this.changePasswordHeaderLabel.Size = new Size(63, 25);
            this.changePasswordHeaderLabel.TabIndex = 25;
            this.changePasswordHeaderLabel.Text = Messages.ChangePasswordText();
            this.changePasswordHeaderLabel.TextAlign = ContentAlignment.MiddleRight;
            this.passwordTextBox.Location = new Point(98, 261);
            this.passwordTextBox.MaxLength = 50;
            this.passwordTextBox.Name = Messages.PasswordTextBoxName();
            this.passwordTextBox.PasswordChar = '●';
            this.passwordTextBox.Size = new Size(168, 23);
            this.passwordTextBox.TabIndex = 17;
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(35, 264);
            this.passwordLabel.Name = Messages.PasswordLabelName();
            this.passwordLabel.Size = new Size(62, 15);
            this.passwordLabel.TabIndex = 26;
            this.passwordLabel.Text = Messages.PasswordLabelText();
            this.passwordLabel.TextAlign = ContentAlignment.MiddleRight;
            this.confirmPasswordTextBox.Location = new Point(98, 290);
            this.confirmPasswordTextBox.MaxLength = 50;
            this.confirmPasswordTextBox.Name = Messages.ConfirmPasswordTextBoxName();
            this.confirmPasswordTextBox.PasswordChar = '●';
            this.confirmPasswordTextBox.Size = new Size(168, 23);
            this.confirmPasswordTextBox.TabIndex = 18;
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Location = new Point(36, 293);
            this.confirmPasswordLabel.Name = Messages.ConfirmPasswordLabelName();
            this.confirmPasswordLabel.Size = new Size(56, 15);
            this.confirmPasswordLabel.TabIndex = 28;
            this.confirmPasswordLabel.Text = Messages.ConfirmPasswordLabelText();
            this.confirmPasswordLabel.TextAlign = ContentAlignment.MiddleRight;
            this.passwordMismatchLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.passwordMismatchLabel.AutoSize = true;
            this.passwordMismatchLabel.ForeColor = Color.Red;
            this.passwordMismatchLabel.Location = new Point(272, 293);
            this.passwordMismatchLabel.Name = Messages.PasswordMismatchLabelName();
            this.passwordMismatchLabel.Size = new Size(137, 15);
            this.passwordMismatchLabel.TabIndex = 30;
            this.passwordMismatchLabel.Text = Messages.PasswordMismatchText();
            this.passwordMismatchLabel.Visible = false;
            this.generatePasswordButton.Anchor = AnchorStyles.None;
            this.generatePasswordButton.AutoSize = true;
            this.generatePasswordButton.Location = new Point(50, 319);
            this.generatePasswordButton.Name = Messages.GeneratePasswordButtonName();
            this.generatePasswordButton.Size = new Size(122, 25);
            this.generatePasswordButton.TabIndex = 31;
            this.generatePasswordButton.Text = Messages.GeneratePasswordButtonText();
            this.generatePasswordButton.UseVisualStyleBackColor = true;
            this.generatePasswordButton.Click += OnGeneratePasswordClick;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.generatePasswordButton);
            base.Controls.Add(this.passwordMismatchLabel);
            base.Controls.Add(this.confirmPasswordTextBox);
            base.Controls.Add(this.confirmPasswordLabel);
            base.Controls.Add(this.passwordTextBox);
            base.Controls.Add(this.passwordLabel);
            base.Controls.Add(this.changePasswordHeaderLabel);
            base.Controls.Add(this.registerHeaderLabel);
            base.Controls.Add(this.newPasswordTextBox);
            base.Controls.Add(this.newPasswordLabel);
            base.Controls.Add(this.changeLoginTextBox);
            base.Controls.Add(this.changeLoginLabel);
            base.Controls.Add(this.changePasswordButton);
            base.Controls.Add(this.numberLabel);
            base.Controls.Add(this.numberTextBox);
            base.Controls.Add(this.categoryComboBox);
            base.Controls.Add(this.categoryLabel);
            base.Controls.Add(this.phoneErrorLabel);
            base.Controls.Add(this.emailErrorLabel);
            base.Controls.Add(this.registerButton);
            base.Controls.Add(this.phoneTextBox);
            base.Controls.Add(this.phoneLabel);
            base.Controls.Add(this.emailTextBox);
            base.Controls.Add(this.emailLabel);
            base.Controls.Add(this.lastNameTextBox);
            base.Controls.Add(this.lastNameLabel);
            base.Controls.Add(this.secondNameTextBox);
            base.Controls.Add(this.secondNameLabel);
            base.Controls.Add(this.firstNameTextBox);
            base.Controls.Add(this.firstNameLabel);
            base.Name = Messages.AccountPanelName();
            base.Size = new Size(678, 377);
            this.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
