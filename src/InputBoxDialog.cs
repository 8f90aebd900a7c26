using System.Windows.Forms;

namespace InputBoxDlg
{
	public partial class InputBoxDialog : Form
	{
		public InputBoxDialog()
		{
			InitializeComponent();
		}

		public string FormPrompt
		{
			get { return labelPrompt.Text; }
			set { labelPrompt.Text = value; }
		}

		public string FormCaption
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public string DefaultValue
		{
			get { return textInput.Text; }
			set { textInput.Text = value; }
		}

		/// <summary>
		/// The text typed when the dialog was closed with OK, otherwise an empty string.
		/// </summary>
		public string InputResponse
		{
			get { return this.DialogResult == DialogResult.OK ? textInput.Text : ""; }
		}
	}
}
