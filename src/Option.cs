/*
 * One configurable setting: a display name, the variable number that ties it to config.txt and to
 * its combo box, an integer Value that is 0 until set, a description and its allowed choices.
 */
namespace Configuration {
	public class Option {

		#region Constructors

		public Option(string name, int varNumber, string description) {
			this.Choices = new OptionChoiceCollection();

			this.Name = name;
			this.VarNumber = varNumber;
			this.Description = description;
		}

		#endregion

		#region Public properties

		public string Name {
			get;
			set;
		}

		public int VarNumber {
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

		public OptionChoiceCollection Choices {
			get;
			set;
		}

		#endregion

	}
}
