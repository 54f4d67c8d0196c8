/*
 * Plain list of options, whose order sets both row order and file order.
 */
namespace Configuration {
	using System.Collections.Generic;

	public class OptionCollection : List<Option> {

		#region Constructors

		public OptionCollection() : base() {
			// Do nothing
		}

		#endregion

	}
}
