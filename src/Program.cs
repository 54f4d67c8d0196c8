namespace Configuration {
	using System;
	using System.Windows.Forms;

	internal static class Program {

		#region Entry point

		/// <summary>
		/// Starts the configuration tool in the character folder it is run from.
		/// </summary>
		[STAThread]
		private static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}

		#endregion

	}
}
