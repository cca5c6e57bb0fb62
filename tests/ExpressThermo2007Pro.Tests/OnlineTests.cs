using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	/// <summary>Activation and update check, through the program's own code against local stand-ins.</summary>
	public class OnlineTests
	{
		static SettingsBase Settings
		{
			get { return (SettingsBase)typeof(MainForm).Assembly.GetType("ExpressThermo2007Pro.Properties.Settings").GetProperty("Default").GetValue(null); }
		}

		static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		static void Call(MainForm main, string handler, EventArgs e)
		{
			typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, e });
		}

		/// <summary>Help > Activate product: the form owned by the main window (which holds the licence path), but not modal, so the test fills it.</summary>
		[Fact]
		public void ActivationServerRefuses()
		{
			int port = FreePort();
			string licence = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic");
			ActivationServer.Server.Start(port);
			try
			{
				Settings["ExpressThermo_2007_Pro_activation_server_elpsw"] = "http://127.0.0.1:" + port + "/elpsw.asmx";
				List<string> shown = Ui.Run(() =>
				{
					MainForm main = new MainForm(new string[0]) { LicencePath = licence };
					ActivationForm form = new ActivationForm { ShowInTaskbar = false };
					form.Show(main);
					Ui.Field<TextBox>(form, "nameTextBox").Text = "Test customer";
					Ui.Field<TextBox>(form, "emailTextBox").Text = "test@example.org";
					Ui.Field<TextBox>(form, "keyTextBox").Text = "K-1";
					Ui.Field<ComboBox>(form, "moduleComboBox").SelectedItem = "M3000";
					form.AcceptButton.PerformClick();
					Assert.True(form.Visible);
					Assert.NotEqual(DialogResult.OK, form.DialogResult);
				}, "OK");
				Assert.Equal(new[] { "Licence key K-1 is not valid for module M3000. (2)" }, shown);
				Assert.False(File.Exists(licence));
			}
			finally
			{
				ActivationServer.Server.Stop();
			}
		}

		/// <summary>Help > Check for updates against the sample update file, as it is (a newer build) and naming the program's own build.</summary>
		[Theory]
		[InlineData(null, "No", "msgUpdateAvailable")]
		[InlineData("2.10.14.22697", "OK", "msgUpdateNotAvailable")]
		public void UpdateCheckOffersOnlyANewerBuild(string version, string answer, string message)
		{
			string xml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ethermopro2007.xml"));
			if (version != null)
				xml = Regex.Replace(xml, "<UpdateVersion>.*</UpdateVersion>", "<UpdateVersion>" + version + "</UpdateVersion>");
			int port = FreePort();
			HttpListener server = new HttpListener();
			server.Prefixes.Add("http://127.0.0.1:" + port + "/");
			server.Start();
			server.BeginGetContext(r =>
			{
				try
				{
					HttpListenerContext c = server.EndGetContext(r);
					byte[] bytes = Encoding.UTF8.GetBytes(xml);
					c.Response.OutputStream.Write(bytes, 0, bytes.Length);
					c.Response.Close();
				}
				catch (Exception)
				{
					// closed before any request came
				}
			}, null);
			try
			{
				Settings["UpdateCheckURL"] = "http://127.0.0.1:" + port + "/ethermopro2007.xml";
				string[] found = null;
				List<string> shown = Ui.Run(() =>
				{
					// As Help > Check for updates, but on this thread: under Mono the worker would report
					// to the thread that first made a Windows Forms control, an earlier test's.
					MainForm main = new MainForm(new string[0]);
					typeof(MainForm).GetField("updateUserRequest", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, true);
					DoWorkEventArgs work = new DoWorkEventArgs(null);
					Call(main, "checkUpdatesBW_DoWork", work);
					found = (string[])work.Result;
					Call(main, "checkUpdatesBW_RunWorkerCompleted", new RunWorkerCompletedEventArgs(work.Result, null, false));
					Assert.Null(Ui.Field<WebClient>(main, "updateDownloadClient"));
				}, answer);
				Assert.Equal(version ?? "2.10.15.0", found[0]);
				Assert.Equal("http://127.0.0.1:8732/ExpressThermo2007Pro-2.10.15.0.exe", found[1]);
				Assert.Equal(new[] { new ResourceManager("ExpressThermo2007Pro.Resources.Strings", typeof(MainForm).Assembly).GetString(message) }, shown);
			}
			finally
			{
				server.Close();
			}
		}
	}
}
