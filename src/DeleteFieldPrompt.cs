namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Asks the user to confirm deleting fields: the field confirmation prompt, with the alert
	/// icon, showing the text the caller chooses.
	/// </summary>
	public class DeleteFieldPrompt : FieldSavePrompt
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		public DeleteFieldPrompt()
		{
			this.Name = "DeleteFieldPrompt";
			this.Text = "Delete Field Confirmation";
		}

		/// <summary>
		/// Gets or sets the question shown in the dialog; set it before the dialog is shown.
		/// </summary>
		public string PromptText
		{
			get { return WarningLabel; }
			set { WarningLabel = value; }
		}
	}
}
