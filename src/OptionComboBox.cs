/*
 * Drop-down list restricted to its items and bound to one option's choices through a two-column
 * table, with tooltip text assembled from the option and choice descriptions.
 */
namespace Configuration {
	using System;
	using System.Data;
	using System.Windows.Forms;

	internal class OptionComboBox : ComboBox {

		#region Constructors

		public OptionComboBox() : base() {
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		#endregion

		#region Public properties

		public string ToolTip {
			get;
			set;
		}

		public int BoundVarNumber {
			get;
			set;
		}

		#endregion

		#region Public methods

		public void BindToOption(Option option) {
			this.BoundVarNumber = option.VarNumber;

			// Columns added by name only are string columns, so values come back as strings such
			// as "-1", and callers convert or compare them as text.
			var table = new DataTable();
			table.Columns.Add("Value");
			table.Columns.Add("Display");

			this.ToolTip = option.Description + "\n\n";

			foreach (var choice in option.Choices) {
				table.Rows.Add(new object[]{choice.Value, choice.Name});

				this.ToolTip += "- " + choice.Name;
				if (choice.Description.Length > 0) {
					this.ToolTip += ":\n";
					var splitted = choice.Description.Split(new char[]{'\n'});
					foreach (var line in splitted) {
						this.ToolTip += "    * " + line + "\n";
					}
				} else {
					this.ToolTip += "\n";
				}
			}

			this.DataSource = table;
			this.DisplayMember = "Display";
			this.ValueMember = "Value";
		}

		#endregion

	}
}
