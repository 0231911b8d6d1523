namespace ea;

/// <summary>
/// The project's own strings: the knock server's and the account panel's. Compiled into both
/// assemblies.
/// </summary>
public static class Messages
{
    // Knock listener: rejection messages and log templates.
    public static string MissingClientIdMessage() => "The datagram is too short to hold a client id";
    public static string UnknownClientMessage() => "The client id is not known";
    public static string ExpiredKnockMessage() => "The knock is older than the valid ticket period";
    public static string ClientMismatchMessage() => "The fingerprint or host name does not match the registered client";
    public static string DisabledClientLogTemplate() => "Knock from disabled client {HostName} at {RemoteEndPoint} ignored";
    public static string AcceptedKnockLogTemplate() => "Accepted knock from {HostName}";
    public static string RejectedKnockLogTemplate() => "Rejected knock from {RemoteEndPoint}";
    /// <summary>
    /// A comma is the separator iptables multiport expects between ports in a --dports list.
    /// </summary>
    public static string PortSeparator() => ",";

    // Packet.
    public static string TextName() => "text";
    public static string BytesName() => "bytes";
    public static string FingerprintLengthMessage() => "A fingerprint is 39 characters long";
    public static string FingerprintByteCountMessage() => "A fingerprint is 39 bytes long";
    /// <summary>
    /// Eight groups of four characters and seven colons: 8 × 4 + 7 = 39, the length both messages
    /// above give.
    /// </summary>
    public static string SampleFingerprint() => "0000:0000:0000:0000:0000:0000:0000:0000";

    // ServerJsonContext: converter errors and encoded property names.
    public static string ConverterCannotConvertFormat() => "The converter '{0}' cannot convert the type '{1}'";
    public static string InvalidFactoryResultFormat() => "The converter factory '{0}' returned null or another factory";
    public static string ap() => "interfaceAddress";
    public static string aq() => "listenerPort";
    public static string bn() => "validTicketPeriod";
    public static string aS() => "id";
    public static string aP() => "firstName";
    public static string aR() => "encryptionKey";
    public static string ar() => "enabled";
    public static string bO() => "hostName";
    public static string aT() => "fingerprint";
    public static string at() => "securedPorts";
    public static string Bf() => "updated";
    public static string Bg() => "key";
    public static string BH() => "login";
    public static string BG() => "password";
    public static string Bi() => "userId";
    public static string BJ() => "secondName";
    public static string bo() => "lastName";
    public static string Bx() => "email";
    public static string BU() => "profile";
    public static string Bl() => "role";
    public static string BM() => "kind";
    public static string BO() => "phone";
    public static string Bo() => "number";
    public static string BP() => "category";
    public static string Bp() => "clientId";
    public static string BS() => "address";
    public static string Bs() => "port";
    public static string BT() => "state";
    public static string Bt() => "items";
    public static string ba() => "route";
    public static string bB() => "lease";
    public static string bb() => "expires";
    /// <summary>
    /// bE returns the same "id" as aS, and bH the same "key" as Bg; each feeds its own encoded
    /// field.
    /// </summary>
    public static string bE() => "id";
    public static string be() => "text";
    public static string bF() => "count";
    public static string bf() => "note";
    public static string bH() => "key";
    public static string bh() => "label";
    public static string bP() => "length";
    public static string bp() => "buffer";
    public static string bQ() => "version";
    public static string bq() => "clients";
    public static string bR() => "request";
    public static string br() => "metadata";
    public static string bS() => "result";
    public static string bs() => "data";
    public static string bT() => "fingerprints";

    // Account panel.
    public static string AccountPanelName() => "AccountPanel";
    /// <summary>
    /// An optional leading + and then 9 to 15 digits, anchored at both ends: "+123456789" matches,
    /// while "12345678" or any space or dash fails.
    /// </summary>
    public static string PhonePattern() => @"^\+?[0-9]{9,15}$";
    public static string InvalidPhoneMessage() => "Invalid phone number";
    public static string CategoryRequiredMessage() => "Choose a category";
    public static string RegistrationDefault() => "User";
    public static string SuccessMessage() => "Done";
    public static string ServerErrorCaption() => "Server error";
    public static string ErrorCaption() => "Error";
    public static string InvalidPasswordMessage() => "The new password does not meet the password rules";
    public static string ValidationCaption() => "Invalid password";
    public static string HeaderFontName() => "Segoe UI";
    public static string FirstNameLabelName() => "firstNameLabel";
    public static string FirstNameLabelText() => "First name";
    public static string FirstNameTextBoxName() => "firstNameTextBox";
    public static string SecondNameTextBoxName() => "secondNameTextBox";
    public static string SecondNameLabelName() => "secondNameLabel";
    public static string SecondNameLabelText() => "Second name";
    public static string LastNameTextBoxName() => "lastNameTextBox";
    public static string LastNameLabelName() => "lastNameLabel";
    public static string LastNameLabelText() => "Last name";
    public static string EmailTextBoxName() => "emailTextBox";
    public static string EmailLabelName() => "emailLabel";
    public static string EmailLabelText() => "E-mail";
    public static string PhoneTextBoxName() => "phoneTextBox";
    public static string PhoneLabelName() => "phoneLabel";
    public static string PhoneLabelText() => "Phone";
    public static string RegisterButtonName() => "registerButton";
    public static string RegisterButtonText() => "Register";
    public static string EmailErrorLabelName() => "emailErrorLabel";
    public static string PhoneErrorLabelName() => "phoneErrorLabel";
    public static string CategoryLabelName() => "categoryLabel";
    public static string CategoryLabelText() => "Type";
    public static string CategoryOption1() => "Private";
    public static string CategoryOption2() => "Business";
    public static string CategoryOption3() => "Other";
    public static string CategoryComboBoxName() => "categoryComboBox";
    public static string NumberTextBoxName() => "numberTextBox";
    public static string NumberLabelName() => "numberLabel";
    public static string NumberLabelText() => "Number";
    public static string ChangePasswordButtonName() => "changePasswordButton";
    public static string ChangePasswordText() => "Change password";
    public static string NewPasswordTextBoxName() => "newPasswordTextBox";
    public static string NewPasswordLabelName() => "newPasswordLabel";
    public static string NewPasswordLabelText() => "Password";
    public static string ChangeLoginTextBoxName() => "changeLoginTextBox";
    public static string ChangeLoginLabelName() => "changeLoginLabel";
    public static string ChangeLoginLabelText() => "Login";
    public static string RegisterHeaderLabelName() => "registerHeaderLabel";
    public static string RegisterHeaderText() => "Register";
    public static string ChangePasswordHeaderLabelName() => "changePasswordHeaderLabel";
    public static string PasswordTextBoxName() => "passwordTextBox";
    public static string PasswordLabelName() => "passwordLabel";
    public static string PasswordLabelText() => "Password";
    public static string ConfirmPasswordTextBoxName() => "confirmPasswordTextBox";
    public static string ConfirmPasswordLabelName() => "confirmPasswordLabel";
    public static string ConfirmPasswordLabelText() => "Confirm";
    public static string PasswordMismatchLabelName() => "passwordMismatchLabel";
    public static string PasswordMismatchText() => "The passwords do not match";
    public static string GeneratePasswordButtonName() => "generatePasswordButton";
    public static string GeneratePasswordButtonText() => "Generate";

    // The server's start and its firewall controller.
    public static string ServerSettingsFileName() => "server.json";
    public static string ClientsFileName() => "clients.json";
    public static string FirewallCommand() => "iptables";
    /// <summary>
    /// -w waits for the xtables lock instead of failing while another iptables call holds it. -I
    /// inserts at the head of INPUT, so the newest rule is checked first.
    /// </summary>
    public static string FirewallInsertArguments() => "-w -I INPUT";
    /// <summary>
    /// -D removes the first rule matching the full specification, so deleting needs the same rule
    /// text that was inserted.
    /// </summary>
    public static string FirewallDeleteArguments() => "-w -D INPUT";
    /// <summary>
    /// {0} is the source address and {1} the destination port list; the multiport match takes at
    /// most 15 ports, a range counting as two. {2}/{3} form the rule's comment.
    /// </summary>
    public static string FirewallAcceptRule() => "-p tcp -s {0} -m multiport --dports {1} -m comment --comment {2}/{3} -j ACCEPT";
    /// <summary>
    /// Drops all traffic from {0}. Since rules are inserted at the head, one inserted after an
    /// ACCEPT for the same source is checked before it.
    /// </summary>
    public static string FirewallDropRule() => "-s {0} -j DROP";
}
