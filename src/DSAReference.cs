/*
 * Static web addresses. XMLURL is concatenated once when the type is initialised, so later changes
 * to BaseURL do not reach it.
 */
namespace Configuration {
	public static class DSAReference {

		#region Public properties

		public static string BaseURL = "http://characters.example/";
		private static string CharacterSubDirectory = "chars/";
		private static string XMLFile = "version.xml";
		public static string XMLURL = BaseURL + CharacterSubDirectory + XMLFile;

		#endregion

	}
}
