/*
 * Jobs 1 to 4: the SupportEmail control built by its constructor in a shown form, its private
 * buttons clicked as a user would, a timer closing the warning box and the file dialog, and a real
 * aiosmtpd on port 25 receiving the mail. Preferences live under the application-data folder, which
 * Mono takes from XDG_CONFIG_HOME, so each test points it at a fresh temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Sollavo.DxlClientCommon.Controls;
using Sollavo.DxlClientCommon.DataModel;
using Xunit;

namespace SollavoTests
{
	public class SupportEmailTests : IDisposable
	{
		/// <summary>
		/// The constructor deletes and rebuilds ROOT. Because xunit makes a new object for each
		/// test, every test starts with empty log folders and no saved preferences.
		/// </summary>
		private static readonly string ROOT = Path.Combine(Path.GetTempPath(), "SollavoSupportEmailTests");
		private static readonly string LOGS = Path.Combine(ROOT, "logs");
		private static readonly string LOADER_LOGS = Path.Combine(ROOT, "loader");

		/// <summary>
		/// One form serves all start calls of a test and is disposed in Dispose.
		/// </summary>
		private Form m_form = new Form();
		private SupportEmail m_control;
		/// <summary>
		/// Caption of the last message box the click timer closed, so a test can tell which warning
		/// appeared.
		/// </summary>
		private string m_boxText;

		public SupportEmailTests()
		{
			if (Directory.Exists(ROOT))
			{
				Directory.Delete(ROOT, true);
			}
			Directory.CreateDirectory(LOGS);
			Directory.CreateDirectory(LOADER_LOGS);
			// The preferences file lands under ROOT/config, which the delete above has just
			// removed.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(ROOT, "config"));
		}

		public void Dispose()
		{
			m_form.Dispose();
		}

		/// <summary>
		/// A new start of the host: Preferences are loaded again from the file.
		/// </summary>
		private void start()
		{
			// getInstance keeps the loaded Preferences in this static field. Clearing it makes the
			// new control load the file again, as after a restart.
			typeof(Preferences).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static)
				.SetValue(null, null);
			m_control = new SupportEmail(SupportEmail.EmailReason.Enquiry, "All fine",
				LOGS, LOADER_LOGS, "support@example.com");
			// The old control is removed so the form holds only the new one.
			m_form.Controls.Clear();
			m_form.Controls.Add(m_control);
			m_form.Show();
		}

		private T get<T>(string name)
		{
			return (T)typeof(SupportEmail).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)
				.GetValue(m_control);
		}

		/// <summary>
		/// Clicks a button; a warning box it opens is closed, and a file dialog picks pickFile.
		/// </summary>
		private void click(string button, string pickFile = null)
		{
			// The file name is set on every click; it is null for buttons that open no dialog.
			get<OpenFileDialog>("attachFileDialog").FileName = pickFile;
			// A Windows Forms timer ticks through the message loop that a modal box or dialog
			// runs. It therefore fires while PerformClick below is still blocked inside that box.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name.EndsWith("MessageBoxForm"))
					{
						timer.Stop();
						m_boxText = form.Text;
						form.Close();
						return;
					}
					// Pressing the dialog's accept button picks the FileName set above.
					if (form.GetType().Name == "DialogForm")
					{
						timer.Stop();
						((IButtonControl)form.AcceptButton).PerformClick();
						return;
					}
				}
			};
			timer.Start();
			get<Button>(button).PerformClick();
			// The timer is stopped in case nothing opened, so it cannot close a box in a later
			// click.
			timer.Stop();
		}

		/// <summary>
		/// The file holds its own name. The write time is set so the log tests can tell an hour-old
		/// ApplicationLog1 from a current ApplicationLog2; only the newer one is mailed.
		/// </summary>
		private static string write(string dir, string name, DateTime written)
		{
			string path = Path.Combine(dir, name);
			File.WriteAllText(path, name);
			File.SetLastWriteTime(path, written);
			return path;
		}

		[Fact]
		public void FieldsShowSavedPreferencesOrPlaceholders()
		{
			start();
			// With no saved preferences, both fields show their placeholder text.
			Assert.Equal("<Please specify a valid email address>", get<TextBox>("txtEmailAddress").Text);
			Assert.Equal("<Please specify a valid mail server name>", get<TextBox>("txtMailServer").Text);
			Assert.Equal("Use this form to submit a support enquiry to GARRALIN Caldera.", get<Label>("lblReason").Text);
			Assert.Contains("Machine Name: " + Environment.MachineName, get<TextBox>("txtStatus").Text);
			Assert.EndsWith(Environment.NewLine + "All fine", get<TextBox>("txtStatus").Text);
			Assert.Equal("Use this box to supply any additional information...", get<TextBox>("txtNotes").Text);

			// saveConfig writes under the XDG folder set in the constructor. start then reloads
			// that file, so the fields show these values.
			Preferences.getInstance().EmailAddress = "me@example.com";
			Preferences.getInstance().MailServer = "mail.example.com";
			Preferences.getInstance().saveConfig();
			start();
			Assert.Equal("me@example.com", get<TextBox>("txtEmailAddress").Text);
			Assert.Equal("mail.example.com", get<TextBox>("txtMailServer").Text);
		}

		[Fact]
		public void AttachListsPickedFilesOnceAndClearEmptiesTheList()
		{
			start();
			string picked = write(ROOT, "picked.txt", DateTime.Now);
			click("btnAttach", picked);
			// Picking the same file twice lists it once.
			click("btnAttach", picked);
			// The list shows the file name only, not the path.
			Assert.Equal("picked.txt", get<TextBox>("txtAttachments").Text);
			click("btnClearAttachments");
			Assert.Equal("", get<TextBox>("txtAttachments").Text);
		}

		[Fact]
		public void SendWithPlaceholderWarnsAndSendsNothing()
		{
			start();
			bool sent = false;
			m_control.MailSent += delegate { sent = true; };
			// The address is still the placeholder, so Send warns with a "Send Error" box and
			// sends nothing.
			get<TextBox>("txtMailServer").Text = "localhost";
			click("btnSend");
			Assert.Equal("Send Error", m_boxText);
			Assert.False(sent);
			// the valid field is still kept
			Assert.Equal("localhost", Preferences.getInstance().MailServer);
		}

		[Fact]
		public void SendDeliversTheMailAndSavesPreferences()
		{
			write(LOGS, "ApplicationLog1.txt", DateTime.Now.AddHours(-1));
			write(LOGS, "ApplicationLog2.txt", DateTime.Now);
			write(LOADER_LOGS, "adxloader.log", DateTime.Now);
			string picked = write(ROOT, "picked.txt", DateTime.Now);
			StringBuilder received = new StringBuilder();
			// -u keeps Python's output unbuffered so each line reaches OutputDataReceived as it is
			// printed. aiosmtpd's default handler prints every received message to standard
			// output, ending with an END MESSAGE line the loop below waits for.
			Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
				"-u -m aiosmtpd -n -l 127.0.0.1:25")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true
			});
			try
			{
				// The handler runs on another thread while the test thread reads, so both sides
				// lock on received.
				smtp.OutputDataReceived += (sender, e) => { lock (received) { received.AppendLine(e.Data); } };
				smtp.BeginOutputReadLine();
				// The loop waits for the server to accept connections, trying up to 51 times 200
				// ms apart. Once i reaches 50 the filter lets the last SocketException through and
				// the test fails.
				for (int i = 0; ; i++)
				{
					try
					{
						new TcpClient("127.0.0.1", 25).Close();
						break;
					}
					catch (SocketException) when (i < 50)
					{
						Thread.Sleep(200);
					}
				}

				start();
				string changedAddress = null;
				bool sent = false;
				Exception error = null;
				m_control.EmailAddressChanged += address => changedAddress = address;
				m_control.MailSent += delegate { sent = true; };
				m_control.RaiseError += (ex, force) => error = ex;
				get<TextBox>("txtEmailAddress").Text = "me@example.com";
				get<TextBox>("txtMailServer").Text = "127.0.0.1";
				get<TextBox>("txtNotes").Text = "It broke";
				click("btnAttach", picked);
				click("btnSend");
				// A null error means RaiseError was not raised during the send.
				Assert.Null(error);
				Assert.True(sent);
				// Sending raises EmailAddressChanged with the address typed above.
				Assert.Equal("me@example.com", changedAddress);

				string mail = "";
				// The printed mail is polled for up to about ten seconds until the END MESSAGE
				// line arrives.
				for (int i = 0; i < 50 && !mail.Contains("END MESSAGE"); i++)
				{
					Thread.Sleep(200);
					lock (received) { mail = received.ToString(); }
				}
				Assert.Contains("To: support@example.com", mail);
				// The notes are followed by the dashed separator line.
				Assert.Contains("It broke" + Environment.NewLine + "-------------------------------------------", mail);
				Assert.Contains("User: " + Environment.UserName, mail);
				Assert.Contains("ApplicationLog2.txt", mail);
				// The hour-old application log is left out of the mail.
				Assert.DoesNotContain("ApplicationLog1.txt", mail);
				Assert.Contains("adxloader.log", mail);
				Assert.Contains("picked.txt", mail);
			}
			finally
			{
				// Killing the server in finally frees port 25 even when an assert fails.
				smtp.Kill();
			}
			// After a restart the address saved by the send is shown again.
			start();
			Assert.Equal("me@example.com", get<TextBox>("txtEmailAddress").Text);
		}

		[Fact]
		public void CancelRaisesCancel()
		{
			start();
			object cancelled = null;
			// The Cancel handler stores its sender, and the assert checks that it is the control
			// itself.
			m_control.Cancel += (sender, e) => cancelled = sender;
			click("btnCancel");
			Assert.Same(m_control, cancelled);
		}
	}
}
