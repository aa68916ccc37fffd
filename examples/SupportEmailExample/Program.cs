/*
 * Windows Forms example for 001_Sollavo: a window hosting the SupportEmail panel, which mails the
 * support address given on the command line (default support@example.com). The window closes on
 * Cancel and once the mail is sent; RaiseError is shown in a message box, LogError on the console.
 */
using System;
using System.Windows.Forms;
using Sollavo.DxlClientCommon.Controls;

namespace SupportEmailExample
{
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			string supportAddress = args.Length > 0 ? args[0] : "support@example.com";
			// The log folder names are taken under the Personal (home) folder.
			SupportEmail supportEmail = new SupportEmail(SupportEmail.EmailReason.Enquiry,
				"Started from SupportEmailExample", "SollavoLogs", "SollavoLoaderLogs", supportAddress);
			Form form = new Form();
			form.Text = supportEmail.Text;
			form.ClientSize = supportEmail.Size;
			supportEmail.Dock = DockStyle.Fill;
			form.Controls.Add(supportEmail);

			supportEmail.Cancel += delegate { form.Close(); };
			supportEmail.MailSent += delegate
			{
				Console.WriteLine("Mail sent to " + supportAddress);
				form.Close();
			};
			supportEmail.RaiseError += delegate(Exception ex, bool forceStandardMsgBox)
			{
				MessageBox.Show(form, ex.Message, "Support mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			supportEmail.LogError += delegate(Exception ex) { Console.WriteLine(ex); };
			Application.Run(form);
		}
	}
}
