namespace Configuration {
	/// <summary>
	/// One "[State" block of the config file as ReadFromFile gathers it. It is complete once it has
	/// seen its VarSet type, a trigger1 and a var line that set both the var number and the value.
	/// </summary>
	internal class StateController {

		#region Private fields

		private int varNumber;
		private int value;
		private bool isVarNumberSet;
		private bool isValueSet;

		#endregion

		#region Public properties

		public string Type {
			get;
			set;
		}

		public string Trigger1 {
			get;
			set;
		}

		/// <summary>
		/// 0 is a real var number, so setting it is recorded apart from the number itself.
		/// </summary>
		public int VarNumber {
			get {
				return this.varNumber;
			}
			set {
				this.varNumber = value;
				this.isVarNumberSet = true;
			}
		}

		/// <summary>
		/// 0 and -1 are real values, so setting it is recorded apart from the value itself.
		/// </summary>
		public int Value {
			get {
				return this.value;
			}
			set {
				this.value = value;
				this.isValueSet = true;
			}
		}

		public bool IsComplete {
			get {
				return (this.Type != null) && (this.Trigger1 != null) && this.isVarNumberSet && this.isValueSet;
			}
		}

		#endregion

	}
}
