/*
 * Shows a panel that collects a sender address, a mail server, free-form notes and a read-only
 * machine status, then sends them over SMTP to a set support recipient with log files and
 * user-picked files attached. The constructor fills the fields through the Reason, Status and
 * InitialText setters and pre-fills address and server from the shared Preferences instance.
 * Pressing Send checks both fields and writes changed values back to Preferences. SendMail then
 * builds the message, with AttachLogFiles and AttachLatestLogFile gathering the newest logs into
 * one list and the file dialog filling a second. Failures reach the host through the LogError and
 * RaiseError events, and Cancel and MailSent tell the host when to close.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using static System.Environment;

#endregion Using Directives

namespace Sollavo.DxlClientCommon.Controls {

	/// <summary>
	/// Simple control used for sending email to support
	/// </summary>
	public class SupportEmail : BaseDesignModeUserControl {

		#region Constants

		/// <summary>
		/// Subject lines chosen by reason; the Reason setter also copies the matching one into the
		/// control's Text.
		/// </summary>
		private const string SUBJECT_ENQUIRY = "GARRALIN Caldera Toolkit Support Enquiry";
		private const string SUBJECT_EXCEPTION = "GARRALIN Caldera Toolkit Exception";

		/// <summary>
		/// Placeholders shown when Preferences hold no address or server. btnSend_Click compares
		/// against these, ignoring case, so a field still showing its placeholder counts as empty.
		/// </summary>
		private const string NO_EMAIL_ADDRESS = "<Please specify a valid email address>";
		private const string NO_MAIL_SERVER = "<Please specify a valid mail server name>";

		private const string TIP_FROM_TEXT = "Please specify a valid email address";
		private const string TIP_MAIL_SERVER_TEXT = "Please specify a valid mail server name";
		private const string TIP_DETAILS_TEXT = "Request details";
		private const string TIP_STATUS_TEXT = "Current status of the machine/session";
		private const string TIP_ATTACHMENTS_CHK = "Enable/Disable attaching the log files to the support email";
		private const string TIP_ATTACHMENTS_TEXT = "Attachments";
		private const string TIP_ATTACH_BUTTON = "Click here to browse for attachments";
		private const string TIP_CLEAR_BUTTON = "Clear the list of attachments";
		private const string TIP_SEND_BUTTON = "Send the support email to GARRALIN Caldera";
		private const string TIP_CANCEL_BUTTON = "Cancel and close this form";


		#endregion Constants

		#region Delegate Definitions

		/// <summary>
		/// LogError carries failures that are only recorded, while RaiseError carries failures
		/// meant to be shown. The bool is passed through unchanged, and every call in this class
		/// passes true.
		/// </summary>
		public delegate void LogErrorEventHandler(Exception ex);
		public delegate void RaiseErrorEventHandler(Exception ex, bool forceStandardMsgBox);
		public delegate void MailServerTextChangedEventHandler(string mailServer);
		public delegate void EmailAddressChangedEventHandler(string emailAddress);

		#endregion Delegate Definitions

		#region Enums

		/// <summary>
		/// Exception switches the notes to a fixed-width font and uses the problem-report texts;
		/// Enquiry uses the enquiry texts.
		/// </summary>
		public enum EmailReason { Exception, Enquiry };

		#endregion Enums

		#region Event Definitons

		public event LogErrorEventHandler LogError;
		public event RaiseErrorEventHandler RaiseError;
		public event MailServerTextChangedEventHandler MailServerTextChanged;
		public event EmailAddressChangedEventHandler EmailAddressChanged;
		public event EventHandler Cancel;
		public event EventHandler MailSent;

		#endregion Event Definitons

		#region Member Variables

		/// <summary>
		/// Log files found automatically at send time. Entries stay between sends and are emptied
		/// only when the log checkbox is off at send time.
		/// </summary>
		private List<string> m_attachments = new List<string>();
		/// <summary>
		/// Files picked through the dialog, kept free of duplicate paths and listed by
		/// ShowAttachments.
		/// </summary>
		private List<string> m_userAttachments = new List<string>();
		private EmailReason m_reason;
		private bool m_showCancelButton = true;
		private string m_logDirectoryName;
		private string m_loaderLogDirectoryName;
		private string m_supportEmail;
		/// <summary>
		/// Raw status as given, without the system-info lines that the Status setter puts in front
		/// of it in the text box.
		/// </summary>
		private string m_status;
		private string m_initialText;

		#endregion Member Variables

		#region Control Designer Event Implementations

		/// <summary>
		/// Show or hide the Cancel button
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Show or hide the Cancel button")]
		public bool ShowCancelButton {
			// Returns the stored flag rather than btnCancel.Visible, since Control.Visible reads
			// false while the control is not yet displayed.
			get { return m_showCancelButton; }
			set {
				m_showCancelButton = value;
				btnCancel.Visible = m_showCancelButton;
			}
		}

		/// <summary>
		/// Show or hide the reason label
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Show or hide the reason label")]
		public bool ShowReasonLabel {
			get { return lblReason.Visible; }
			set { lblReason.Visible = value; }
		}

		/// <summary>
		/// Reason for Email
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Reason for Email")]
		public EmailReason Reason {
			get { return m_reason; }
			set {
				m_reason = value;
				// Only Exception changes the font, so setting Enquiry afterwards keeps whatever
				// font txtNotes already has. A font failure is logged and the setter still goes on
				// to set the texts.
				if (m_reason == EmailReason.Exception) {
					try {
#pragma warning disable IDE0017, IDISP001, IDISP004
						txtNotes.Font = new Font("Courier New", 9);
#pragma warning restore
					} catch (Exception ex) {
						OnLogError(ex);
					}
				}
				// Enquiry returns early; every other value, including Exception, falls through to
				// the problem-report texts.
				if (m_reason == EmailReason.Enquiry) {
					Text = SUBJECT_ENQUIRY;
					lblReason.Text  = "Use this form to submit a support enquiry to GARRALIN Caldera.";
					return;
				}
				Text = SUBJECT_EXCEPTION;
				lblReason.Text  = "Use this form to inform GARRALIN Caldera about a problem.";
			}
		}

		/// <summary>
		/// Status message to be shown.
		/// Note: will be prefixed with some system info
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Status message to be shown. Note: will be prefixed with some system info")]
		public string Status {
			get { return m_status; }
			set {
				m_status = value;
				// Builds three system-info lines and then the status. For example, status
				// "Unknown" gives "OS Version: …", "Machine Name: …" and "User: …", with "Unknown"
				// on the fourth line. A null status adds nothing, and if reading the environment
				// throws, whatever was built so far is still shown.
				var sb = new StringBuilder();
				try {
					// Append some basic system info
					var osVersion = OSVersion.ToString();
					var userName = UserName;
					var machineName = MachineName;
					sb.AppendFormat("OS Version: {0}{1}", osVersion, NewLine);
					sb.AppendFormat("Machine Name: {0}{1}", machineName, NewLine);
					sb.AppendFormat("User: {0}{1}", userName, NewLine);
					sb.Append(m_status);
				} catch (Exception ex) {
					OnLogError(ex);
				}
				txtStatus.Text = sb.ToString();
			}
		}

		/// <summary>
		/// Directory of Toolkit Logs.
		/// Note: will be prefixed with My Documents folder so no need to supply.
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Directory of Toolkit Logs. Note: will be prefixed with My Documents folder so no need to supply.")]
		public string LogDirectoryName {
			// Relative folder name that AttachLogFiles joins to the Personal special folder. A
			// null value makes that join throw, which is logged and stops log collection for that
			// send.
			get { return m_logDirectoryName; }
			set { m_logDirectoryName = value; }
		}

		/// <summary>
		/// Directory of Addin Loader Logs.
		/// Note: will be prefixed with My Documents folder so no need to supply.
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Directory of Addin Loader Logs. Note: will be prefixed with My Documents folder so no need to supply.")]
		public string LoaderLogDirectoryName {
			get { return m_loaderLogDirectoryName; }
			set { m_loaderLogDirectoryName = value; }
		}

		/// <summary>
		/// Support Email recipient of the email to be sent
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Support Email recipient of the email to be sent")]
		public string SupportEmailAddress {
			get { return m_supportEmail; }
			set { m_supportEmail = value; }
		}

		/// <summary>
		/// Initial text to be shown in the notes box
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Initial text to be shown in the notes box")]
		public string InitialText {
			get { return m_initialText; }
			set {
				m_initialText = value;
				// Null or empty shows a prompt instead. The notes box selects all its text on
				// entry, so typing replaces the prompt.
				if (!String.IsNullOrEmpty(m_initialText)) {
					txtNotes.Text = m_initialText;
					return;
				}
				txtNotes.Text = "Use this box to supply any additional information...";
			}
		}

		/// <summary>
		/// Gets/Sets the backcolor of the attachment text box
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Gets/Sets the backcolor of the attachment text box")]
		public Color AttachmentBoxBackColor {
			get { return txtAttachments.BackColor; }
			set { txtAttachments.BackColor = value; }
		}

		/// <summary>
		/// Gets/Sets the backcolor of the status text box
		/// </summary>
		[Browsable(true),
		Category("SupportEmail"), Description("Gets/Sets the backcolor of the status text box")]
		public Color StatusBoxBackColor {
			get { return txtStatus.BackColor; }
			set { txtStatus.BackColor = value; }
		}

		#endregion Control Designer Event Implementations

		#region Constructors

		/// <summary>
		/// Default Constructor for the Support Email User Control
		/// </summary>
		/// <remarks>All of the settings have to be set later, one-by-one</remarks>
		public SupportEmail() : this(EmailReason.Exception, "Unknown", string.Empty, string.Empty, string.Empty) { }

		/// <summary>
		/// Support Email User Control constructor when called from an exception-catching scope.
		/// </summary>
		public SupportEmail(Exception ex, string logDirectoryName, string loaderLogDirectoryName, string supportEmail) : this(EmailReason.Exception, "Unknown", logDirectoryName, loaderLogDirectoryName, supportEmail, ex.ToString()) { }

		/// <summary>
		/// Support Email User Control constructor when called by the toolbar.
		/// </summary>
		public SupportEmail(EmailReason reason, string status, string logDirectoryName, string loaderLogDirectoryName, string supportEmail) : this(reason, status, logDirectoryName, loaderLogDirectoryName, supportEmail, null) { }

		/// <summary>
		/// Support Email User Control constructor when called from an exception-catching scope with initial text for the notes
		/// </summary>
		public SupportEmail(EmailReason reason, string status, string logDirectoryName, string loaderLogDirectoryName, string supportEmail, string initialText) {
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Tooltips are set in design mode too; only the block below is skipped there.
			setToolTips();

			//
			// Stuff that is only executed at runtime
			//
			if (!IsDesignMode) {
				// Set the files and directories
				Reason = reason;
				// These go through the property setters so that their UI side effects run, while
				// the folder names and recipient are stored as plain fields. Preferences are read
				// only at runtime, so the designer never touches them.
				Status = status;
				InitialText = initialText;
				m_logDirectoryName = logDirectoryName;
				m_loaderLogDirectoryName = loaderLogDirectoryName;
				m_supportEmail = supportEmail;
				// Each field shows the stored value, or its placeholder when Preferences hold
				// nothing; for example, an empty stored address shows NO_EMAIL_ADDRESS.
				txtEmailAddress.Text = string.IsNullOrEmpty(Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().EmailAddress) ? NO_EMAIL_ADDRESS : Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().EmailAddress;
				txtMailServer.Text = string.IsNullOrEmpty(Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().MailServer) ? NO_MAIL_SERVER : Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().MailServer;
			}
		}

		#endregion Constructors

		#region Event Implementations

		/// <summary>
		/// Entering any of these boxes selects its whole text, so a placeholder or prompt is
		/// overwritten by typing.
		/// </summary>
		private void txtEmailAddress_Enter(object sender, EventArgs e) {
			SelectAllText(sender as TextBox);
		}
		private void txtMailServer_Enter(object sender, EventArgs e) {
			SelectAllText(sender as TextBox);
		}

		private void txtNotes_Enter(object sender, EventArgs e) {
			SelectAllText(sender as TextBox);
		}

		private void btnAttach_Click(object sender, EventArgs e) {
			// Picked files are added by full path, skipping paths already listed, so picking the
			// same file twice attaches it once.
			if (attachFileDialog.ShowDialog(this) != DialogResult.Cancel) {
				foreach (var file in attachFileDialog.FileNames) {
					if (!m_userAttachments.Contains(file)) {
						m_userAttachments.Add(file);
					}
				}
				ShowAttachments();
			}
		}

		/// <summary>
		/// Only the user-picked list is cleared; log files found automatically are not affected.
		/// </summary>
		private void btnClearAttachments_Click(object sender, EventArgs e) {
			if (m_userAttachments != null) {
				m_userAttachments.Clear();
			}
			ShowAttachments();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			OnCancel(sender, e);
		}

		private void btnSend_Click(object sender, EventArgs e) {
			try {
				// bothOk turns false if either field is empty or still shows its placeholder. Both
				// checks always run, so a valid value is stored even when the other field is
				// invalid.
				bool bothOk = true;
				// Make sure that from is valid
				if (!string.IsNullOrEmpty(txtEmailAddress.Text) && !txtEmailAddress.Text.Equals(NO_EMAIL_ADDRESS, StringComparison.InvariantCultureIgnoreCase)) {
					if (string.IsNullOrEmpty(Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().EmailAddress) || !txtEmailAddress.Text.Equals(Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().EmailAddress, StringComparison.InvariantCultureIgnoreCase)) {
						Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().EmailAddress = txtEmailAddress.Text;
						OnEmailAddressChanged(txtEmailAddress.Text);
					}
				} else {
					bothOk = false;
				}
				// Make sure that the MailServer is validated
				if (!string.IsNullOrEmpty(txtMailServer.Text) && !txtMailServer.Text.Equals(NO_MAIL_SERVER, StringComparison.InvariantCultureIgnoreCase)) {
					if (string.IsNullOrEmpty(Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().MailServer) || !txtMailServer.Text.Equals(Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().MailServer, StringComparison.InvariantCultureIgnoreCase)) {
						Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().MailServer = txtMailServer.Text;
						OnMailServerTextChanged(txtMailServer.Text);
					}
				} else {
					bothOk = false;
				}
				// saveConfig runs whether or not the checks passed; a failure here is only logged
				// and does not block the send.
				try {
					Sollavo.DxlClientCommon.DataModel.Preferences.getInstance().saveConfig();
				} catch (Exception ex) {
					OnLogError(ex);
				}
				// MailSent is raised only when SendMail returns true; SendMail reports its own
				// failures through RaiseError.
				if (!bothOk) {
					MessageBox.Show(this, "Please ensure that you have specified a valid email address and mail server.", "Send Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				} else { 
					if (SendMail()) {
						OnMailSent(this, EventArgs.Empty);
					}
				}
			} catch (Exception ex) {
				// Anything thrown outside SendMail, such as by Preferences, is handed to the host
				// to show.
				OnRaiseError(ex, true);
			}
		}

		#endregion Event Implementations

		#region Tooltips

		private void setToolTips() {
			toolTip.SetToolTip(lblFrom, TIP_FROM_TEXT);
			toolTip.SetToolTip(txtEmailAddress, TIP_FROM_TEXT);
			toolTip.SetToolTip(lblMailServer, TIP_MAIL_SERVER_TEXT);
			toolTip.SetToolTip(txtMailServer, TIP_MAIL_SERVER_TEXT);
			toolTip.SetToolTip(lblDetails, TIP_DETAILS_TEXT);
			toolTip.SetToolTip(txtNotes, TIP_DETAILS_TEXT);
			toolTip.SetToolTip(lblStatus, TIP_STATUS_TEXT);
			toolTip.SetToolTip(txtStatus, TIP_STATUS_TEXT);
			toolTip.SetToolTip(chkAttachLogfiles, TIP_ATTACHMENTS_CHK);
			toolTip.SetToolTip(lblAttachments, TIP_ATTACHMENTS_TEXT);
			toolTip.SetToolTip(txtAttachments, TIP_ATTACHMENTS_TEXT);
			toolTip.SetToolTip(btnAttach, TIP_ATTACH_BUTTON);
			toolTip.SetToolTip(btnClearAttachments, TIP_CLEAR_BUTTON);
			toolTip.SetToolTip(btnSend, TIP_SEND_BUTTON);
			toolTip.SetToolTip(btnCancel, TIP_CANCEL_BUTTON);
		}

		#endregion Tooltips

		#region Mail Implementations

		/// <summary>
		/// This is where we actually send the email
		/// </summary>
		/// <returns>Success</returns>
		private bool SendMail() {
			// ok stays true unless something in the try throws, and the finally block puts the
			// cursor back on both paths.
			bool ok = true;
			try {
				Cursor = Cursors.WaitCursor;
				var mailMessage = new Mono.Mailing.MailMessage();
				mailMessage.To.Add(m_supportEmail);
				mailMessage.From = new Mono.Mailing.MailAddress(txtEmailAddress.Text, txtEmailAddress.Text);
				if (m_reason == EmailReason.Enquiry) {
					mailMessage.Subject = SUBJECT_ENQUIRY;
				} else {
					mailMessage.Subject = SUBJECT_EXCEPTION;
				}
				// The body is the notes, a dashed separator line, an empty line, then the status
				// text. For example, notes "Crash" give "Crash", the dashes, a blank line, then
				// the status lines.
				var sb = new StringBuilder();
				sb.Append(txtNotes.Text);
				sb.AppendLine();
				sb.AppendLine("-------------------------------------------");
				sb.AppendLine();
				sb.AppendLine(txtStatus.Text);
				mailMessage.Body = sb.ToString();
				// Check logfiles we need to attach
				if (chkAttachLogfiles.Checked) {
					AttachLogFiles();
				} else {
					m_attachments.Clear();
				}
				// Check again that we actually do have attachments before we add them - Belt and Braces
				if (m_attachments != null && m_attachments.Count > 0) {
					foreach (var attachment in m_attachments) {
						AddAttachmentFromStream(mailMessage, attachment);
					}
				}
				//Finally add the listbox attachments
				if (m_userAttachments != null && m_userAttachments.Count > 0) {
					foreach (var attachment in m_userAttachments) {
						AddAttachmentFromStream(mailMessage, attachment);
					}
				}
				// The typed server name is used as the SMTP host; no port or credentials are set
				// here.
				var client = new Mono.Mailing.SmtpClient {Host = txtMailServer.Text};
				client.Send(mailMessage);
			} catch (Exception ex) {
				ok = false;
				Cursor = Cursors.Default;
				OnRaiseError(ex, true);
			} finally {
				Cursor = Cursors.Default;
			}
			return ok;
		}

		/// <summary>
		/// Add attachment to a MailMessage from a Stream
		/// </summary>
		/// <param name="message">Email Message to which we are going to add an attachment to</param>
		/// <param name="file">File path of the item we are going to add</param>
		private void AddAttachmentFromStream(Mono.Mailing.MailMessage message, string file) {
			// FileShare.ReadWrite lets the file open while another process still holds it for
			// writing, as a live log may be. The bytes are copied into a memory stream so the file
			// is closed before sending, and Position is reset to 0 so the attachment is read from
			// the start. The attachment is named with the file name only, without its folder.
			using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
				var memoryStream = new MemoryStream();
				memoryStream.SetLength(stream.Length);
				stream.Read(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
				memoryStream.Flush();
				stream.Close();
				memoryStream.Position = 0;
				var attachment = new Mono.Mailing.Attachment(memoryStream, Path.GetFileName(file));
				message.Attachments.Add(attachment);
			}
		}

		/// <summary>
		/// Attach log files from our default log file directory
		/// </summary>
		private void AttachLogFiles() {
			try {
				// Both log folders resolve under the Personal special folder. A null folder name
				// throws here, is logged, and nothing is added.
				var toolkitLogFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), m_logDirectoryName);
				var addinLoaderLogfilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), m_loaderLogDirectoryName);
				var temppath = Path.GetTempPath();
				// Each find is inserted at index 0, so the last added comes first. When all four
				// are new, the order is the application log, adxloader, adxregistrator, then the
				// install log.
				if (Directory.Exists(temppath)) {
					var installLogFile = Path.Combine(temppath, "DxlInstall.log");
					if (File.Exists(installLogFile) && !m_attachments.Contains(installLogFile)) {
						m_attachments.Insert(0, installLogFile);
					}
				}
				AttachLatestLogFile(addinLoaderLogfilesPath, "adxregistrator.log");
				AttachLatestLogFile(addinLoaderLogfilesPath, "adxloader.log");
				AttachLatestLogFile(toolkitLogFilesPath, "ApplicationLog*.txt");

			} catch (Exception ex) {
				OnLogError(ex);
			}
		}

		/// <summary>
		/// Attach latest version of a Log file
		/// </summary>
		/// <param name="logFilePath">The path where we expect to find the file</param>
		/// <param name="pattern">The file pattern to search for</param>
		private void AttachLatestLogFile(string logFilePath, string pattern) {
			try {
				var maxDate = DateTime.MinValue;
				string maxFile = null;
				// Keeps the file with the latest LastWriteTime; on a tie the first one listed
				// wins, because the test is strict. A missing folder throws, is logged, and adds
				// nothing for this pattern. No match leaves maxFile null, which also adds nothing.
				foreach (var fileName in Directory.GetFiles(logFilePath, pattern)) {
					var fi = new FileInfo(fileName);
					if (fi.LastWriteTime > maxDate) {
						maxDate = fi.LastWriteTime;
						maxFile = fileName;
					}
				}
				if (!string.IsNullOrEmpty(maxFile) && !m_attachments.Contains(maxFile)) {
					m_attachments.Insert(0, maxFile);
				}
			} catch (Exception ex) {
				OnLogError(ex);
			}
		}

		#endregion Mail Implementations

		#region Helper Implementations

		/// <summary>
		/// Selects from the start to the end of the current text; empty text leaves the selection
		/// as it is.
		/// </summary>
		private void SelectAllText(TextBox ctrl) {
			var text = ctrl.Text;
			if (!string.IsNullOrEmpty(text)) {
				ctrl.Select(0, text.Length);
			}
		}

		/// <summary>
		/// Joins the file names of user-picked attachments with ", "; for example, "C:\a\x.txt" and
		/// "D:\y.xls" give "x.txt, y.xls". Log files found automatically are not listed.
		/// </summary>
		private void ShowAttachments() {
			var attachments = string.Empty;
			if (m_userAttachments != null) {
				foreach (var file in m_userAttachments) {
					if (attachments.Length > 0) {
						attachments += ", ";
					}
					attachments += Path.GetFileName(file);
				}
			}
			txtAttachments.Text = attachments;
		}

		#endregion Helper Implementations

		#region Event Triggers

		/// <summary>
		/// Each trigger calls its event only when a handler is attached, so with no subscriber the
		/// error or notification is dropped silently.
		/// </summary>
		protected virtual void OnLogError(Exception ex) {
			if (LogError != null) {
				LogError(ex);
			}
		}

		protected virtual void OnRaiseError(Exception ex, bool forceStandardMsgBox) {
			if (RaiseError != null) {
				RaiseError(ex, forceStandardMsgBox);
			}
		}

		protected virtual void OnMailServerTextChanged(string mailServer) {
			if (MailServerTextChanged != null) {
				MailServerTextChanged(mailServer);
			}
		}

		protected virtual void OnEmailAddressChanged(string emailAddress) {
			if (EmailAddressChanged != null) {
				EmailAddressChanged(emailAddress);
			}
		}

		/// <summary>
		/// The sender passed to handlers is this control, not the button that was clicked.
		/// </summary>
		protected virtual void OnCancel(object sender, EventArgs e) {
			if (Cancel != null) {
				Cancel(this, e);
			}
		}

		protected virtual void OnMailSent(object sender, EventArgs e) {
			if (MailSent != null) {
				MailSent(this, e);
			}
		}

		#endregion Event Triggers

		#region Miscellaneous overrides

		/// <summary>
		/// Disposes the designer container only when called with disposing true, then passes on to
		/// the base class.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Miscellaneous overrides

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblReason = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.txtEmailAddress = new System.Windows.Forms.TextBox();
			this.lblMailServer = new System.Windows.Forms.Label();
			this.txtMailServer = new System.Windows.Forms.TextBox();
			this.lblDetails = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.chkAttachLogfiles = new System.Windows.Forms.CheckBox();
			this.lblAttachments = new System.Windows.Forms.Label();
			this.txtAttachments = new System.Windows.Forms.TextBox();
			this.btnAttach = new System.Windows.Forms.Button();
			this.btnClearAttachments = new System.Windows.Forms.Button();
			this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.attachFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tlpMain.SuspendLayout();
			this.flpButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.BackColor = System.Drawing.Color.Transparent;
			this.tlpMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(59)))));
			this.tlpMain.ColumnCount = 4;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.02638F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.15015F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.30622F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.517246F));
			this.tlpMain.Controls.Add(this.lblReason, 0, 0);
			this.tlpMain.Controls.Add(this.lblFrom, 0, 1);
			this.tlpMain.Controls.Add(this.txtEmailAddress, 1, 1);
			this.tlpMain.Controls.Add(this.lblMailServer, 0, 2);
			this.tlpMain.Controls.Add(this.txtMailServer, 1, 2);
			this.tlpMain.Controls.Add(this.lblDetails, 0, 3);
			this.tlpMain.Controls.Add(this.txtNotes, 1, 3);
			this.tlpMain.Controls.Add(this.lblStatus, 0, 4);
			this.tlpMain.Controls.Add(this.txtStatus, 1, 4);
			this.tlpMain.Controls.Add(this.chkAttachLogfiles, 1, 5);
			this.tlpMain.Controls.Add(this.lblAttachments, 0, 6);
			this.tlpMain.Controls.Add(this.txtAttachments, 1, 6);
			this.tlpMain.Controls.Add(this.btnAttach, 2, 6);
			this.tlpMain.Controls.Add(this.btnClearAttachments, 3, 6);
			this.tlpMain.Controls.Add(this.flpButtons, 1, 7);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 8;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.760193F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.760193F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.31526F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.94087F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.760193F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.703096F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.760193F));
			this.tlpMain.Size = new System.Drawing.Size(617, 600);
			this.tlpMain.TabIndex = 0;
			// 
			// lblReason
			// 
			this.lblReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblReason.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tlpMain.SetColumnSpan(this.lblReason, 4);
			this.lblReason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(62)))));
			this.lblReason.Location = new System.Drawing.Point(3, 0);
			this.lblReason.Name = "lblReason";
			this.lblReason.Size = new System.Drawing.Size(611, 23);
			this.lblReason.TabIndex = 0;
			this.lblReason.Text = "Use this form to send support feeback to GARRALIN Caldera.";
			this.lblReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFrom
			// 
			this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(44, 30);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(33, 13);
			this.lblFrom.TabIndex = 1;
			this.lblFrom.Text = "From:";
			// 
			// txtEmailAddress
			// 
			this.tlpMain.SetColumnSpan(this.txtEmailAddress, 3);
			this.txtEmailAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEmailAddress.Location = new System.Drawing.Point(83, 26);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Size = new System.Drawing.Size(531, 20);
			this.txtEmailAddress.TabIndex = 2;
			this.txtEmailAddress.Enter += new System.EventHandler(this.txtEmailAddress_Enter);
			// 
			// lblMailServer
			// 
			this.lblMailServer.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblMailServer.AutoSize = true;
			this.lblMailServer.Location = new System.Drawing.Point(14, 57);
			this.lblMailServer.Name = "lblMailServer";
			this.lblMailServer.Size = new System.Drawing.Size(63, 13);
			this.lblMailServer.TabIndex = 3;
			this.lblMailServer.Text = "Mail Server:";
			// 
			// txtMailServer
			// 
			this.tlpMain.SetColumnSpan(this.txtMailServer, 3);
			this.txtMailServer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMailServer.Location = new System.Drawing.Point(83, 53);
			this.txtMailServer.Name = "txtMailServer";
			this.txtMailServer.Size = new System.Drawing.Size(531, 20);
			this.txtMailServer.TabIndex = 4;
			this.txtMailServer.Enter += new System.EventHandler(this.txtMailServer_Enter);
			// 
			// lblDetails
			// 
			this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDetails.AutoSize = true;
			this.lblDetails.Location = new System.Drawing.Point(35, 77);
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Size = new System.Drawing.Size(42, 13);
			this.lblDetails.TabIndex = 5;
			this.lblDetails.Text = "Details:";
			// 
			// txtNotes
			// 
			this.tlpMain.SetColumnSpan(this.txtNotes, 3);
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.Location = new System.Drawing.Point(83, 80);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(531, 191);
			this.txtNotes.TabIndex = 6;
			this.txtNotes.Enter += new System.EventHandler(this.txtNotes_Enter);
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(37, 274);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(40, 13);
			this.lblStatus.TabIndex = 7;
			this.lblStatus.Text = "Status:";
			// 
			// txtStatus
			// 
			this.tlpMain.SetColumnSpan(this.txtStatus, 3);
			this.txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtStatus.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtStatus.Location = new System.Drawing.Point(83, 277);
			this.txtStatus.Multiline = true;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ReadOnly = true;
			this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtStatus.Size = new System.Drawing.Size(531, 235);
			this.txtStatus.TabIndex = 8;
			// 
			// chkAttachLogfiles
			// 
			this.chkAttachLogfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkAttachLogfiles.AutoSize = true;
			this.chkAttachLogfiles.Checked = true;
			this.chkAttachLogfiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAttachLogfiles.Location = new System.Drawing.Point(83, 522);
			this.chkAttachLogfiles.Name = "chkAttachLogfiles";
			this.chkAttachLogfiles.Size = new System.Drawing.Size(96, 17);
			this.chkAttachLogfiles.TabIndex = 9;
			this.chkAttachLogfiles.Text = "Send Log Files";
			this.chkAttachLogfiles.UseVisualStyleBackColor = true;
			// 
			// lblAttachments
			// 
			this.lblAttachments.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAttachments.AutoSize = true;
			this.lblAttachments.Location = new System.Drawing.Point(8, 549);
			this.lblAttachments.Name = "lblAttachments";
			this.lblAttachments.Size = new System.Drawing.Size(69, 13);
			this.lblAttachments.TabIndex = 10;
			this.lblAttachments.Text = "Attachments:";
			// 
			// txtAttachments
			// 
			this.txtAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAttachments.Location = new System.Drawing.Point(83, 545);
			this.txtAttachments.Name = "txtAttachments";
			this.txtAttachments.ReadOnly = true;
			this.txtAttachments.Size = new System.Drawing.Size(451, 20);
			this.txtAttachments.TabIndex = 11;
			// 
			// btnAttach
			// 
			this.btnAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAttach.Image = global::Sollavo.DxlClientCommon.Properties.Resources.Attachment;
			this.btnAttach.Location = new System.Drawing.Point(540, 545);
			this.btnAttach.Name = "btnAttach";
			this.btnAttach.Size = new System.Drawing.Size(20, 21);
			this.btnAttach.TabIndex = 12;
			this.btnAttach.UseVisualStyleBackColor = true;
			this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
			// 
			// btnClearAttachments
			// 
			this.btnClearAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClearAttachments.Location = new System.Drawing.Point(568, 545);
			this.btnClearAttachments.Name = "btnClearAttachments";
			this.btnClearAttachments.Size = new System.Drawing.Size(46, 21);
			this.btnClearAttachments.TabIndex = 13;
			this.btnClearAttachments.Text = "Clear";
			this.btnClearAttachments.UseVisualStyleBackColor = true;
			this.btnClearAttachments.Click += new System.EventHandler(this.btnClearAttachments_Click);
			// 
			// flpButtons
			// 
			this.tlpMain.SetColumnSpan(this.flpButtons, 3);
			this.flpButtons.Controls.Add(this.btnCancel);
			this.flpButtons.Controls.Add(this.btnSend);
			this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flpButtons.Location = new System.Drawing.Point(80, 569);
			this.flpButtons.Margin = new System.Windows.Forms.Padding(0);
			this.flpButtons.Name = "flpButtons";
			this.flpButtons.Size = new System.Drawing.Size(537, 31);
			this.flpButtons.TabIndex = 16;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(459, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSend
			// 
			this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSend.Location = new System.Drawing.Point(378, 3);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 23);
			this.btnSend.TabIndex = 14;
			this.btnSend.Text = "Send";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// attachFileDialog
			// 
			this.attachFileDialog.Filter = "Text files|*.txt|Excel files|*.xls;*.xlsx|All files|*.*";
			this.attachFileDialog.Multiselect = true;
			this.attachFileDialog.Title = "Attach Files";
			// 
			// SupportEmail
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tlpMain);
			this.Name = "SupportEmail";
			this.Size = new System.Drawing.Size(617, 600);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.flpButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Container created in InitializeComponent that owns the tooltip; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.Label lblReason;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.TextBox txtEmailAddress;
		private System.Windows.Forms.Label lblMailServer;
		private System.Windows.Forms.TextBox txtMailServer;
		private System.Windows.Forms.Label lblDetails;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.CheckBox chkAttachLogfiles;
		private System.Windows.Forms.Label lblAttachments;
		private System.Windows.Forms.TextBox txtAttachments;
		private Button btnClearAttachments;
		/// <summary>
		/// Multiselect dialog with the filters set in InitializeComponent; btnAttach_Click reads
		/// its FileNames after any result other than Cancel.
		/// </summary>
		private OpenFileDialog attachFileDialog;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnCancel;
		private FlowLayoutPanel flpButtons;
		private ToolTip toolTip;
		private System.Windows.Forms.Button btnAttach;

		#endregion Designer generated code
	}
}
