/*
 * Holds a character's identity and its list of options, and moves option values between that list
 * and a text file of state blocks. ReadFromFile parses lines back into option values by variable
 * number. SaveToFile writes a header, then one VarSet block per option, then a closing ChangeState
 * block. ExportToHTMLReadMe writes the same options as an HTML fragment. The option list must be
 * filled before reading, because values are matched against it by VarNumber through
 * AssignValueOption.
 */
namespace Configuration {
	using System;
    using System.IO;
	using System.Linq;
	using System.Text;

	public class Configuration {

		#region Constructors

		/// <summary>
		/// Starts with an empty option list. The caller adds options afterwards, and until then
		/// ReadFromFile throws.
		/// </summary>
		public Configuration(string characterName, string characterOrigin, string authorName, string characterVersion, int stateNo, string characterId) {
			this.Options = new OptionCollection();
			this.CharacterName = characterName;
			this.CharacterOrigin = characterOrigin;
			this.AuthorName = authorName;
			this.CharacterVersion = characterVersion;
			this.StateNo = stateNo;
			this.CharacterId = characterId;
		}

		#endregion

		#region Public properties

		public OptionCollection Options {
			get;
			set;
		}

		public string CharacterName {
			get;
			set;
		}

		public string CharacterOrigin {
			get;
			set;
		}

		public string AuthorName {
			get;
			set;
		}

		public string CharacterVersion {
			get;
			set;
		}

		public int StateNo {
			get;
			set;
		}

		public string CharacterId {
			get;
			set;
		}

		public string QualifiedCharacterName {
			get {
				return this.CharacterName + " by " + this.AuthorName;
			}
		}

		public string FullyQualifiedCharacterName {
			get {
				return this.QualifiedCharacterName + " V" + this.CharacterVersion;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Scans the file line by line, keeping one StateController for the latest [state header
		/// and feeding it the type, trigger1 and var(n)=v lines that follow. Whenever that
		/// controller reports complete, its value goes to every option with that variable number.
		/// Lines before the first [state header are ignored, and [statedef headers do not start a
		/// new block.
		/// </summary>
		public void ReadFromFile(string fileName) {
			if (this.Options.Count == 0) {
				throw new Exception("Configuration options not set yet.");
			}

			// Open file
			if (! File.Exists(fileName)) {
				// A missing file is not an error: options keep their current values, which are 0
				// unless set earlier.
				return;
			}

			using (var sr = File.OpenText(fileName)) {
				var state = default(StateController);
				var line = string.Empty;

				while ((line = sr.ReadLine()) != null) {
					// Lines arrive lowercased, with comments and all spaces removed, so "type =
					// VarSet" becomes "type=varset" and matches the tests below.
					line = this.CleanLine(line);

					if (line != string.Empty) {
						if ((line.StartsWith("[state")) && (! line.StartsWith("[statedef"))) {
							state = new StateController();
						} else if (line.StartsWith("type=varset")) {
							if (state != null) {
								state.Type = line;
							}
						} else if (line.StartsWith("trigger1=")) {
							if (state != null) {
								state.Trigger1 += line;
							}
						} else if (line.StartsWith("var(") && state != null) {
							// Example: "var(58)=1" splits on ')' into "var(58" and "=1". That
							// gives variable 58, and after '=' becomes a space, value 1. A
							// non-numeric part makes Convert.ToInt32 throw, which ends the read.
							var splitted = line.Split(new char[]{')'});
							if (splitted.Count() > 1) {
								var varNumber = splitted[0].Replace("var(", string.Empty);
								if (varNumber.Trim().Length > 0) {
									state.VarNumber = Convert.ToInt32(varNumber);
								}
								var val = splitted[1].Replace('=', ' ');
								if (val.Trim().Length > 0) {
									state.Value = Convert.ToInt32(val);
								}
							}
						}

						// Checked after each line rather than at the end of a block, so the value
						// is applied as soon as the controller reports complete.
						if ((state != null) && state.IsComplete) {
							this.AssignValueOption(state.VarNumber, state.Value);
						}
					}
				}

				// Close file
				sr.Close();
			}
		}

		/// <summary>
		/// Trims and lowercases the line, drops whole-line comments and anything after the first
		/// ';', then removes every space. Example: "  Var(58) = 1 ; note" becomes "var(58)=1". An
		/// empty or comment-only line becomes empty and is skipped by the caller.
		/// </summary>
		private string CleanLine(string line) {
			line = line.Trim().ToLower();
			if ((line != string.Empty) && (line[0] != ';')) {
				var splitted = line.Split(new char[]{';'});
				line = splitted[0].Trim();
				splitted = line.Split(new char[]{' '});
				line = string.Join(string.Empty, splitted);
			} else {
				line = string.Empty;
			}

			return line;
		}

		/// <summary>
		/// Sets the value on every option whose VarNumber matches. An unknown number changes
		/// nothing.
		/// </summary>
		public void AssignValueOption(int varNumber, int value) {
			foreach (var option in this.Options) {
				if (option.VarNumber == varNumber) {
					option.Value = value;
				}
			}
		}

		/// <summary>
		/// Overwrites the file with a commented header and a [Statedef StateNo] line. For each
		/// option it then writes a comment block listing the choices and a VarSet state setting
		/// var(VarNumber) to the option's current Value, and it ends with a ChangeState block. The
		/// lowercased forms of these lines are what ReadFromFile recognises, so the two methods
		/// must change together.
		/// </summary>
		public void SaveToFile(string fileName) {
			var separator = ";-=========================================================================-";

			using (var tw = File.CreateText(fileName)) {
				tw.WriteLine(separator);
				tw.WriteLine("; * Character:          " + this.CharacterName);
				tw.WriteLine("; * From :              " + this.CharacterOrigin);
				tw.WriteLine("; * Mugen converter:    " + this.AuthorName);
				tw.WriteLine("; * Contents:           Configuration switches");
				tw.WriteLine(separator);
				tw.WriteLine(string.Empty);
				tw.WriteLine("[Statedef " + this.StateNo + "]");
				tw.WriteLine("type = S");
				tw.WriteLine(string.Empty);

				foreach (var option in this.Options) {
					tw.WriteLine(separator);
					tw.WriteLine("; " + option.Name);
					tw.WriteLine(separator);
					foreach (var line in option.Description.Split(new char[]{'\n'})) {
						tw.WriteLine("; " + line);
					}
					tw.WriteLine(";");
					tw.WriteLine("; Values:");
					foreach (var choice in option.Choices) {
						// PadLeft(2) lines up the values: 0 prints as " 0" and -1 as "-1".
						tw.Write(";\t" + choice.Value.ToString().PadLeft(2, ' ') + " = " + choice.Name);

						if (choice.Description != string.Empty) {
							tw.WriteLine(":");

							var descLines = choice.Description.Split(new char[]{'\n'});
							foreach (var descLine in descLines) {
								tw.WriteLine(";\t\t* " + descLine);
							}
						} else {
							tw.WriteLine(string.Empty);
						}
					}
					tw.WriteLine(string.Empty);

					// Builds the state label by capitalising the first letter of each
					// space-separated word, so "Game mode" gives "DefineGameMode". Empty pieces
					// from repeated spaces add nothing.
					var names = option.Name.Split(new char[]{' '});
					var stateName = new StringBuilder("Define");
					foreach (var name in names) {
						for (var i=0; i<name.Length ; i++) {
							if (i == 0) {
								stateName.Append(char.ToUpper(name[i]));
							} else {
								stateName.Append(name[i]);
							}
						}
					}

					tw.WriteLine("[State " + StateNo + ", " + stateName.ToString() + "]");
					tw.WriteLine("type = VarSet");
					tw.WriteLine("trigger1 = !Time");
					tw.WriteLine("var(" + option.VarNumber + ") = " + option.Value + "\t; <- Put your value here");
					tw.WriteLine(string.Empty);
				}

				tw.WriteLine("[State " + this.StateNo + ", GoToResume]");
				tw.WriteLine("type = ChangeState");
				tw.WriteLine("trigger1 = !Time");
				tw.WriteLine("value = 5900");
				tw.WriteLine("ctrl = 0");

				tw.Close();
			}
		}

		/// <summary>
		/// Writes an HTML fragment with no html or body element. Option descriptions are joined
		/// onto one line, while each line of a choice description becomes its own nested list item.
		/// </summary>
		public void ExportToHTMLReadMe(string fileName) {
			using (var tw = File.CreateText(fileName)) {
				// Configuration technical section
				tw.WriteLine("\t<h1><a name=\"configuration\">Configuration</a></h1>");
				tw.WriteLine("\t<p>The configuration <b>file</b> name is <b>config.txt</b> and is located in the root directory of the character.</p>");
				tw.WriteLine("\t<p>");
				tw.WriteLine("\t\tThis file allows you to configure the following <b>points</b>:");
				tw.WriteLine("\t\t<ul>");
				foreach (var option in this.Options) {
					tw.WriteLine("\t\t\t<li>");
					tw.WriteLine("\t\t\t\t<b>" + option.Name + ":</b><br />");
					tw.WriteLine("\t\t\t\t<blockquote>");
					tw.WriteLine(string.Join(" ", option.Description.Split(new char[]{'\n'})) + "<br /><br />");
					tw.WriteLine("\t\t\t\t\tValues:");
					tw.WriteLine("\t\t\t\t\t<ul>");
					foreach (var choice in option.Choices) {
						tw.Write("\t\t\t\t\t\t<li>" + choice.Value.ToString().PadLeft(2, ' ') + " = " + choice.Name);

						if (choice.Description != string.Empty) {
							tw.WriteLine(":</li>");
							tw.WriteLine("\t\t\t\t\t\t    <ul>");

							var descLines = choice.Description.Split(new char[]{'\n'});
							foreach (var descLine in descLines) {
								tw.WriteLine("\t\t\t\t\t\t        <li>" + descLine + "</li>");
							}

							tw.WriteLine("\t\t\t\t\t\t    </ul>");
						} else {
							tw.WriteLine("</li>");
						}
					}
					tw.WriteLine("\t\t\t\t\t</ul>");
					tw.WriteLine("\t\t\t\t</blockquote>");
					tw.WriteLine("\t\t\t</li>");
				}
				tw.WriteLine("\t\t</ul>");
				tw.WriteLine("\t</p>");
				tw.WriteLine("\t<p align=\"right\"><a href=\"#top\">Back to top</a> || <a href=\"#toc\">Back to TOC</a></p>");

				tw.Close();
			}
		}

		#endregion

	}
}
