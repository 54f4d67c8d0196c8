/*
 * One allowed value of an option: the integer written to the file, its label, and an optional
 * description whose newlines become separate lines.
 */
namespace Configuration {
	public class OptionChoice {

		#region Constructors

		public OptionChoice(string name, int value, string description) {
			this.Name = name;
			this.Value = value;
			this.Description = description;
		}

		#endregion

		#region Public properties

		public string Name {
			get;
			set;
		}

		public int Value {
			get;
			set;
		}

		public string Description {
			get;
			set;
		}

		#endregion

	}
}
