/*
 * Plain list of an option's choices, kept in display and file-writing order.
 */
namespace Configuration {
	using System.Collections.Generic;

	public class OptionChoiceCollection : List<OptionChoice> {

		#region Constructors

		public OptionChoiceCollection() : base() {
			// Do nothing
		}

		#endregion

	}
}
