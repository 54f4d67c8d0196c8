/*
 * Tests config reading, saving, the HTML readme export, the main form and the update check. xUnit
 * makes a new instance for each test, so each test gets its own temporary folder, created in the
 * constructor and removed in Dispose. Helper configurations start every option at a known value,
 * so a read that sets nothing leaves that value visible. The form tests change process-wide state,
 * the current directory and the static DSAReference URLs, and put it back in finally blocks.
 */
namespace Configuration.Tests {
	using System;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;
	using System.Reflection;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using Xunit;

	/// <summary>
	/// Reads, writes and exports config files through the program's own Configuration class.
	/// </summary>
	public class ConfigurationTests : IDisposable {

		#region Private fields

		/// <summary>
		/// A new Guid for each instance keeps tests from seeing one another's files.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		#endregion

		#region Constructors

		public ConfigurationTests() {
			Directory.CreateDirectory(this.folder);
		}

		public void Dispose() {
			// The recursive delete also removes the subfolders and files the form tests write.
			Directory.Delete(this.folder, true);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Three options on vars 58, 53 and 52, each with the choices -1, 0 and 1, all set to value.
		/// </summary>
		private static Configuration NewConfiguration(int value) {
			var configuration = new Configuration("Robert Garcia", "Origin", "Author", "1.0.0.0", 5910, "robert98");
			foreach (var varNumber in new int[]{58, 53, 52}) {
				var option = new Option("Option " + varNumber, varNumber, "Describes var " + varNumber + "\nover two lines");
				option.Choices.Add(new OptionChoice("Minus one", -1, "First detail\nSecond detail"));
				option.Choices.Add(new OptionChoice("Zero", 0, string.Empty));
				option.Choices.Add(new OptionChoice("One", 1, string.Empty));
				option.Value = value;
				configuration.Options.Add(option);
			}
			return configuration;
		}

		private Configuration Read(string text) {
			var fileName = Path.Combine(this.folder, "config.txt");
			File.WriteAllText(fileName, text);
			// 7 is not one of the choices, so an option the file never sets keeps 7 and the
			// assertions can tell it apart from one that was read.
			var configuration = NewConfiguration(7);
			configuration.ReadFromFile(fileName);
			return configuration;
		}

		private static int[] Values(Configuration configuration) {
			// The values come in option order: vars 58, 53, 52.
			return configuration.Options.Select(option => option.Value).ToArray();
		}

		#endregion

		#region Tests

		[Fact]
		public void SaveThenReadGivesTheSameValues() {
			var fileName = Path.Combine(this.folder, "config.txt");
			var saved = NewConfiguration(0);
			// Setting the options to -1, 0 and 1 means a mixed-up var number would show in the
			// round trip.
			saved.Options[0].Value = -1;
			saved.Options[2].Value = 1;
			saved.SaveToFile(fileName);

			var read = NewConfiguration(7);
			read.ReadFromFile(fileName);

			Assert.Equal(new int[]{-1, 0, 1}, Values(read));
		}

		[Fact]
		public void ReadFromFileThrowsWithoutOptions() {
			var configuration = new Configuration("Name", "Origin", "Author", "1.0.0.0", 5910, "id");
			// The file is never written here, and the missing-file test shows a missing file alone
			// does not throw, so the throw comes from the empty option list.
			Assert.Throws<Exception>(() => configuration.ReadFromFile(Path.Combine(this.folder, "config.txt")));
		}

		[Fact]
		public void ReadFromFileLeavesValuesWhenTheFileIsMissing() {
			var configuration = NewConfiguration(7);
			configuration.ReadFromFile(Path.Combine(this.folder, "missing.txt"));
			Assert.Equal(new int[]{7, 7, 7}, Values(configuration));
		}

		[Fact]
		public void ReadFromFileIgnoresCommentsCaseAndSpaces() {
			// Only the last line should apply. The leading var line is commented out, the header
			// has indentation and a trailing comment, and the keys differ in case, so var(58) ends
			// as -1 while 53 and 52 keep 7.
			var configuration = this.Read(
				"; var(58) = 1\n" +
				"[STATEDEF 5910]\n" +
				"  [State 5910, A]  ; header\n" +
				"TYPE = varSet\n" +
				"Trigger1 = !Time\n" +
				"\tVAR( 58 ) = -1\t; <- Put your value here\n"
			);
			Assert.Equal(new int[]{-1, 7, 7}, Values(configuration));
		}

		[Fact]
		public void ReadFromFileAppliesOnlyCompleteStatesAndKnownVars() {
			// Each block lacks one part: the first var comes before any State header, and then
			// there is no type, no trigger1, an empty value, and var 99, which no option has, so
			// all three stay 7.
			var configuration = this.Read(
				"var(58) = 1\n" +
				"[State 5910, NoType]\n" +
				"trigger1 = !Time\n" +
				"var(58) = 1\n" +
				"[State 5910, NoTrigger]\n" +
				"type = VarSet\n" +
				"var(53) = 1\n" +
				"[State 5910, NoValue]\n" +
				"type = VarSet\n" +
				"trigger1 = !Time\n" +
				"var(52) =\n" +
				"[State 5910, Unknown]\n" +
				"type = VarSet\n" +
				"trigger1 = !Time\n" +
				"var(99) = 1\n"
			);
			Assert.Equal(new int[]{7, 7, 7}, Values(configuration));
		}

		[Fact]
		public void ExportToHTMLReadMeListsEachOption() {
			var fileName = Path.Combine(this.folder, "readme.html");
			NewConfiguration(0).ExportToHTMLReadMe(fileName);
			var html = File.ReadAllText(fileName);

			foreach (var varNumber in new int[]{58, 53, 52}) {
				Assert.Contains("<b>Option " + varNumber + ":</b>", html);
				// The newline in the description appears as a space in the HTML.
				Assert.Contains("Describes var " + varNumber + " over two lines<br />", html);
			}
			Assert.Contains("<li>-1 = Minus one:</li>", html);
			Assert.Contains("<li>Second detail</li>", html);
			// The one-digit value 1 gets a leading space so it lines up with -1.
			Assert.Contains("<li> 1 = One</li>", html);
		}

		[Fact]
		public void FormShowsTheFileAndSavesTheSelections() {
			var directory = Environment.CurrentDirectory;
			Directory.CreateDirectory(Path.Combine(this.folder, "docs"));
			File.WriteAllText(Path.Combine(this.folder, "docs", "readme.html"), "<html></html>");
			File.WriteAllText(Path.Combine(this.folder, "config.txt"),
				"[State 5910, A]\ntype = VarSet\ntrigger1 = !Time\nvar(58) = -1\n" +
				"[State 5910, B]\ntype = VarSet\ntrigger1 = !Time\nvar(52) = 1\n"
			);

			try {
				// The form loads config.txt and docs/readme.html from the current directory.
				Environment.CurrentDirectory = this.folder;
				using (var form = new MainForm()) {
					form.Show();
					// Sorting by Top puts the boxes in screen order. There are five boxes, and the
					// saved file later shows vars 51 and 50 after the three from the file.
					var comboBoxes = form.Controls.OfType<ComboBox>().OrderBy(comboBox => comboBox.Top).ToArray();

					Assert.Equal("Configuration tool for Robert Garcia by Sample Author V1.0.0.0", form.Text);
					Assert.True(form.Controls["buttonViewReadMe"].Visible);
					Assert.Equal(new object[]{"-1", "0", "1", "0", "0"}, comboBoxes.Select(comboBox => comboBox.SelectedValue).ToArray());

					// The fourth box is var 51, and its second entry is saved as 1, as the check
					// at the end expects.
					comboBoxes[3].SelectedIndex = 1;
					((Button)form.Controls["buttonSave"]).PerformClick();
				}
			} finally {
				Environment.CurrentDirectory = directory;
			}

			// The file is read only after the form is disposed and the directory is restored.
			var saved = File.ReadAllText(Path.Combine(this.folder, "config.txt"));
			Assert.Contains("var(58) = -1", saved);
			Assert.Contains("var(53) = 0", saved);
			Assert.Contains("var(52) = 1", saved);
			Assert.Contains("var(51) = 1", saved);
			Assert.Contains("var(50) = 0", saved);
		}

		/// <summary>
		/// The check runs against a local site listing 1.0.10.0 while the form says 1.0.9.0: a
		/// newer version has to be offered with a Yes / No question.
		/// </summary>
		[Fact]
		public void CheckForUpdateOffersAVersionWithMoreDigits() {
			// DSAReference holds static URLs, so they are saved here and restored in finally.
			var baseURL = DSAReference.BaseURL;
			var xmlURL = DSAReference.XMLURL;
			var xml = Encoding.UTF8.GetBytes("<characters><character id=\"robert98\" version=\"1.0.10.0\" url=\"http://127.0.0.1/robert98.zip\" /></characters>");
			// Port 0 lets the system pick a free port. The listener is stopped so that
			// HttpListener can take that number.
			var tcpListener = new TcpListener(IPAddress.Loopback, 0);
			tcpListener.Start();
			var port = ((IPEndPoint)tcpListener.LocalEndpoint).Port;
			tcpListener.Stop();
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			// Answers every request with the version list, the base URL's probe included, until
			// the listener is closed.
			ThreadPool.QueueUserWorkItem(state => {
				try {
					while (true) {
						var response = listener.GetContext().Response;
						response.OutputStream.Write(xml, 0, xml.Length);
						response.Close();
					}
				} catch (Exception) {
					/* The listener was closed */
				}
			});

			var buttons = default(string[]);
			// A Windows Forms timer ticks on the UI thread, so it still runs while the message
			// box's modal loop blocks PerformClick.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			// Reads the buttons of the message box that the check shows, then answers No or OK.
			timer.Tick += (sender, args) => {
				var messageBox = Application.OpenForms.OfType<Form>().FirstOrDefault(form => form.Text == "Check for update");
				if (messageBox != null) {
					timer.Stop();
					buttons = messageBox.Controls.OfType<Button>().Select(button => button.Text).ToArray();
					messageBox.Controls.OfType<Button>().Last().PerformClick();
				}
			};

			try {
				DSAReference.BaseURL = "http://127.0.0.1:" + port + "/";
				DSAReference.XMLURL = DSAReference.BaseURL + "chars/version.xml";
				using (var form = new MainForm()) {
					form.Show();
					// The private Configuration field is set to a lower version than the site
					// lists.
					var configuration = (Configuration)typeof(MainForm).GetField("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					configuration.CharacterVersion = "1.0.9.0";
					timer.Start();
					((Button)form.Controls["buttonCheckUpdate"]).PerformClick();
				}
			} finally {
				timer.Dispose();
				listener.Close();
				DSAReference.BaseURL = baseURL;
				DSAReference.XMLURL = xmlURL;
			}

			Assert.Equal(new string[]{"Yes", "No"}, buttons);
		}

		#endregion

	}
}
