/*
 * Runs the configuration window. On load it builds the character's Configuration and options,
 * creates one label and combo box row per option, then reads config.txt and shows the values in
 * the combo boxes. Saving copies each combo box selection back into the options by variable number
 * and rewrites config.txt. The other buttons open the readme or the website, or compare the local
 * version with a server XML file. Controls and options are linked only through BoundVarNumber and
 * VarNumber, so each option needs a distinct number.
 */
namespace Configuration {
	using System;
	using System.IO;
	using System.Windows.Forms;

	public partial class MainForm : Form {

		#region Constructors

		/// <summary>
		/// Images and the icon come from the Resource class. The options are built in the Load
		/// handler, not here.
		/// </summary>
		public MainForm() {
			InitializeComponent();
			this.BigPortraitBox.Image = Resource.CharacterBigPortrait;
			this.BackgroundImage = Resource.KOF02Bg;
			this.Icon = Resource.CharacterMiniPortrait;
			this.Load += new EventHandler(MainForm_Load);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Order matters: options must be added before ReadFromFile, which throws on an empty list,
		/// and the combo boxes must exist before AssignValueToOptionComboBox can find them.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e) {
			if (!File.Exists(Path.Combine("docs", "readme.html"))) {
				// Without the readme, its button is hidden and Save moves up into its slot, so the
				// button column has no gap.
				buttonViewReadMe.Visible = false;
				buttonSave.Top = buttonViewReadMe.Top;
			}

			// Create configuration
			this.Configuration = new Configuration(
				"Robert Garcia",
				"The King of Fighters 98 (c) SNK/SNK Playmore",
				"Sample Author",
				"1.0.0.0",
				5910,
				"robert98"
			);

			// Game mode
			var gameMode = new Option(
				"Game mode",
				58,
				"Defines the game mode (KOF02 or Retro). That game mode can be " +
				"toggled by\npressing Start during a taunt if the functionality " +
				"is enabled (see below)."
			);
			// Choice values are what SaveToFile writes into var(58), and they may be negative, as
			// -1 shows.
			gameMode.Choices.Add(
				new OptionChoice(
					"Selection key defines the mode",
					-1,
					"X, Y or Z = KOF02 mode\nA, B or C = Retro mode"
				)
			);
			gameMode.Choices.Add(new OptionChoice("KOF02 mode by default", 0, string.Empty));
			gameMode.Choices.Add(new OptionChoice("Retro mode by default", 1, string.Empty));
			this.Configuration.Options.Add(gameMode);

			// Game mode toggle
			var gameModeToggle = new Option(
				"Game mode toggle",
				53,
				"Allows / disallows the player to toggle the game mode."
			);
			gameModeToggle.Choices.Add(
				new OptionChoice("Off, game mode cannot be changed during a match", 0, string.Empty)
			);
			gameModeToggle.Choices.Add(
				new OptionChoice("On, game mode can be changed during a match", 1, string.Empty)
			);
			this.Configuration.Options.Add(gameModeToggle);

			// Dodge
			var dodge = new Option(
				"Dodge",
				52,
				"Allows / disallows the character to dodge like KOF Extra mode.\n" +
				"If dodge is enabled, it can be perform by pressing A+B without holding\n" +
				"forwards or backwards. If you hold one of the direction, a roll will be \n" +
				"performed instead."
			);
			dodge.Choices.Add(
				new OptionChoice("Off, dodge is disabled", 0, string.Empty)
			);
			dodge.Choices.Add(
				new OptionChoice("On, dodge is enabled", 1, string.Empty)
			);
			this.Configuration.Options.Add(dodge);

			// Power charge
			var powerCharge = new Option(
				"Power charge",
				51,
				"Allows / disallows the character to power charge in order to increase its\n" +
				"power bar level."
			);
			powerCharge.Choices.Add(
				new OptionChoice("Off, charge is disabled", 0, string.Empty)
			);
			powerCharge.Choices.Add(
				new OptionChoice("On, charge is enabled", 1, string.Empty)
			);
			this.Configuration.Options.Add(powerCharge);

			// Background
			var background = new Option(
				"HSDM background",
				50,
				"Selects the blue KOF02 or the green KOF02UM HSDM background effect."
			);
			background.Choices.Add(
				new OptionChoice("KOF02 HSDM background effect", 0, string.Empty)
			);
			background.Choices.Add(
				new OptionChoice("KOF02UM HSDM background effect", 1, string.Empty)
			);
			this.Configuration.Options.Add(background);

			// Dynamically assign options to form
			var rowNumber = 0;
			// Each option gets one row. Row n sits at top 12 + 24n, so row 2 is at 60, and its
			// combo box starts at left 6 + 120 + 5 = 131.
			foreach (var option in this.Configuration.Options) {
				var optionLabel = new OptionLabel();
				optionLabel.Text = option.Name;

				var optionComboBox = new OptionComboBox();
				optionComboBox.BindToOption(option);
				optionComboBox.SelectedValueChanged += (s, args) => {};
				// Hovering over or clicking a box shows its prebuilt tooltip text in the
				// description label, and leaving the box clears it.
				optionComboBox.MouseHover += (s, args) => {
					var comboBox = (OptionComboBox)s;
					this.labelDescription.Text = comboBox.ToolTip;
				};
				optionComboBox.MouseClick += (s, args) => {
					var comboBox = (OptionComboBox)s;
					this.labelDescription.Text = comboBox.ToolTip;
				};
				optionComboBox.MouseLeave += (s, args) => {
					this.labelDescription.Text = string.Empty;
				};

				optionLabel.Parent = this;
				optionLabel.Top = 12 + (rowNumber * 24);
				optionLabel.Left = 6;
				optionLabel.Width = 120;
				optionLabel.SendToBack();

				optionComboBox.Parent = this;
				optionComboBox.Top = optionLabel.Top;
				optionComboBox.Left = optionLabel.Left + optionLabel.Width + 5;
				optionComboBox.Width = 280;

				rowNumber++;
			}

			// Set Windows title
			this.Text = "Configuration tool for " + this.Configuration.FullyQualifiedCharacterName;

			// Read config file if exists
			this.Configuration.ReadFromFile("config.txt");
			// Pushes each option's value into its combo box, whether it was read from the file or
			// is still the default 0.
			foreach (var option in this.Configuration.Options) {
				this.AssignValueToOptionComboBox(option.VarNumber, option.Value);
			}
		}

		/// <summary>
		/// Reads each combo box selection back into the option with the same variable number before
		/// writing. SelectedValue is the string in the table's Value column, so Convert.ToInt32
		/// turns "-1" back into -1.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e) {
			// Retrieve values
			foreach (Control control in this.Controls) {
				if (control is OptionComboBox) {
					var comboBox = control as OptionComboBox;
					this.Configuration.AssignValueOption(comboBox.BoundVarNumber, Convert.ToInt32(comboBox.SelectedValue));
				}
			}

			// Write config file
			this.Configuration.SaveToFile("config.txt");
		}

		/// <summary>
		/// Matches boxes by BoundVarNumber and selects by string, because the bound table stores
		/// its values as text.
		/// </summary>
		private void AssignValueToOptionComboBox(int varNumber, int value) {
			foreach (Control control in this.Controls) {
				if (control is OptionComboBox) {
					var comboBox = control as OptionComboBox;
					if (comboBox.BoundVarNumber == varNumber) {
						comboBox.SelectedValue = value.ToString();
					}
				}
			}
		}

		private void buttonClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Opens the base site address, not the version file address.
		/// </summary>
		private void buttonOpenWebsite_Click(object sender, EventArgs e) {
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(DSAReference.BaseURL));
		}

		/// <summary>
		/// First checks that the site answers with status OK. It then reads the XML file and stops
		/// at the first character element whose id matches CharacterId, taking its url and version
		/// attributes. Any exception in this part is swallowed and leaves version null, so network
		/// and XML failures both end in the "unable to get version" message.
		/// </summary>
		private void buttonCheckUpdate_Click(object sender, EventArgs e) {
			if (this.Configuration == null) {
				return;
			}

			var xml = default(System.Xml.XmlTextReader);
			var id = default(string);
			var url = default(string);
			var version = default(string);
			var availableVersion = default(Version);
			var found = false;

			try {
				var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(DSAReference.BaseURL);
				var response = (System.Net.HttpWebResponse)request.GetResponse();

				if (response.StatusCode != System.Net.HttpStatusCode.OK) {
					MessageBox.Show("Cannot reach the character official Website for a check.", "Check for update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					response.Close();
					return;
		        }
				response.Close();

				xml = new System.Xml.XmlTextReader(DSAReference.XMLURL);

				xml.MoveToContent();
				while (! found && xml.Read()) {
					if (xml.NodeType == System.Xml.XmlNodeType.Element && xml.Name == "character") {
						id = xml.GetAttribute("id");
						if (id == this.Configuration.CharacterId) {
							url = xml.GetAttribute("url");
							version = xml.GetAttribute("version");
							found = true;
						}
					}
				}
			} catch (Exception) {
				/* Ignore exception */
			} finally {
				if (xml != null) {
					xml.Close();
				}
			}

			if (version == null || ! Version.TryParse(version, out availableVersion)) {
				MessageBox.Show("Unable to get version information from server.", "Check for update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			var compareResult = availableVersion.CompareTo(new Version(this.Configuration.CharacterVersion));
			if (compareResult > 0) {
				// Character is out of date
				var downloadUri = default(Uri);
				// The url attribute is used only if it parses as an absolute http or https
				// address. Anything else is reported as missing.
				if (url == null
					|| ! Uri.TryCreate(url, UriKind.Absolute, out downloadUri)
					|| (downloadUri.Scheme != Uri.UriSchemeHttp && downloadUri.Scheme != Uri.UriSchemeHttps)) {
					MessageBox.Show("Cannot find the character URL.", "Check for update", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				} else {
					if (MessageBox.Show(
						"A newer version of " + this.Configuration.CharacterName + " by " + this.Configuration.AuthorName +
						" is available:\n" +
						"- Your version: " + this.Configuration.CharacterVersion + "\n" +
						"- Available version: " + version + "\n\n" +
						"Would you like to download it?",
						"Check for update",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Information) == DialogResult.Yes
					) {
						System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(downloadUri.AbsoluteUri));
					}
				}
			} else if (compareResult == 0) {
				// Character is up to date
				MessageBox.Show(
					"Your version of " + this.Configuration.CharacterName + " by " + this.Configuration.AuthorName + " is already up-to-date:\n" +
					"- Your version: " + this.Configuration.CharacterVersion + "\n" +
					"- Available version: " + version,
					"Check for update",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
			} else {
				// Version is too advanced
				MessageBox.Show(
					"How the hell did you manage to get this unofficial version???",
					"Check for update",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}
		}

		/// <summary>
		/// Opens the relative path docs/readme.html, which is resolved against the current working
		/// directory, the same path the Load handler checks.
		/// </summary>
		private void buttonViewReadMe_Click(object sender, EventArgs e) {
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine("docs", "readme.html")));
		}

		#endregion

	}
}
