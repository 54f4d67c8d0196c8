/*
 * Label for an option row, with white bold text on a transparent background so the form's
 * background image shows through.
 */
namespace Configuration {
	using System.Windows.Forms;

	internal class OptionLabel : Label {

		#region Constructors

		public OptionLabel() {
			this.ForeColor = System.Drawing.Color.White;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Font = new System.Drawing.Font(this.Font, this.Font.Style | System.Drawing.FontStyle.Bold);
		}

		#endregion

	}
}
