/*
 * Loads display flags and a list of named custom code entries from the application settings into a
 * dialog, lets the user edit them, and writes everything back only when OK is pressed. The
 * CustomCodes list and the listCustomNames items are kept at matching indices, and the selected
 * index decides which entry the editor boxes read from and write into. Each editor's change
 * handler writes straight into that entry, so edits pile up in memory. btnOK_Click then serializes
 * the whole list to XML and saves the settings, while Cancel closes without touching them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace TalsaDex
{
	public partial class frmSettings : Form
	{
		/// <summary>
		/// Entry i here belongs to listCustomNames.Items[i]; add and delete change both together,
		/// and every handler indexes this list by the list box's SelectedIndex.
		/// </summary>
		List<clsCustomCode> CustomCodes = new List<clsCustomCode>();

		public frmSettings()
		{
			InitializeComponent();
			// Mono does not pass F1 on from the focused control to its form, so each control hands it on.
			foreach (Control control in Controls) control.HelpRequested += frmSettings_HelpRequested;
		}

		private void frmSettings_Load(object sender, EventArgs e)
		{
			checkShowTalsaDex.Checked = Properties.Settings.Default.ShowTalsaDex;
			checkShowTradingPosterDVDP.Checked = Properties.Settings.Default.ShowTradingPosterDVDP;
			checkShowWhatYaGot.Checked = Properties.Settings.Default.ShowWhatYaGot;
			checkShowImageTag.Checked = Properties.Settings.Default.ShowImageTag;
			checkShowCustom.Checked = Properties.Settings.Default.ShowCustom;
			textWhatYaGotURL.Text = Properties.Settings.Default.WhatYaGotURL;
			// Editors start disabled because no entry is selected yet to receive their text.
			EnableCustomControls(false);

			LoadCustomCodes();
			foreach (clsCustomCode a in CustomCodes)
			{
				listCustomNames.Items.Add(a.Name);
			}

			// These placeholder names are only offered for insertion into the body editor by
			// listCustomTags_Click.
			listCustomTags.Items.Add("TP_Title");
			listCustomTags.Items.Add("TP_Title_FileName");
			listCustomTags.Items.Add("TP_OriginalTitle");
			listCustomTags.Items.Add("TP_OriginalTitle_FileName");
			listCustomTags.Items.Add("TP_Edition");
			listCustomTags.Items.Add("TP_ProfileID");
			listCustomTags.Items.Add("TP_ImageURL");
			listCustomTags.Items.Add("TP_ReleaseDate");
			listCustomTags.Items.Add("TP_Regions");
			listCustomTags.Items.Add("TP_Format");
			listCustomTags.Items.Add("TP_AspectRatio");
			listCustomTags.Items.Add("TP_MediaType");
			listCustomTags.Items.Add("TP_MediaImageURL");
			listCustomTags.Items.Add("TP_Genres");
			listCustomTags.Items.Add("TP_Rating");
			listCustomTags.Items.Add("TP_ProductionYear");
			listCustomTags.Items.Add("TP_PurchaseDate");
			listCustomTags.Items.Add("TP_PurchasePrice");
			listCustomTags.Items.Add("TP_PurchasePlace");
			listCustomTags.Items.Add("TP_SRP");
			listCustomTags.Items.Add("TP_Runtime");
			listCustomTags.Items.Add("TP_Overview");
			listCustomTags.Items.Add("TP_OverviewBBCode");
			listCustomTags.Items.Add("TP_Notes");
			listCustomTags.Items.Add("TP_NotesBBCode");
			listCustomTags.Items.Add("TP_CountryOfOrigin");
			listCustomTags.Items.Add("TP_RatingDetails");
			listCustomTags.Items.Add("TP_PurchasePlaceURL");
			listCustomTags.Items.Add("TP_MyLink(LinkName)");
		}

		void LoadCustomCodes()
		{
			XmlDocument doc = new XmlDocument();
			// Keeps line breaks and indentation inside stored entries, so the OuterXml handed to
			// SetXML still carries them.
			doc.PreserveWhitespace = true;

			CustomCodes.Clear();
			// CustomXML must parse as XML or LoadXml throws and the form load stops; only direct
			// CustomCode children of the root are read.
			doc.LoadXml(Properties.Settings.Default.CustomXML);
			foreach (XmlNode a in doc.DocumentElement.SelectNodes("CustomCode"))
			{
				clsCustomCode b = new clsCustomCode();

				b.SetXML(a.OuterXml);
				CustomCodes.Add(b);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.ShowTalsaDex = checkShowTalsaDex.Checked;
			Properties.Settings.Default.ShowTradingPosterDVDP = checkShowTradingPosterDVDP.Checked;
			Properties.Settings.Default.ShowWhatYaGot = checkShowWhatYaGot.Checked;
			Properties.Settings.Default.ShowImageTag = checkShowImageTag.Checked;
			Properties.Settings.Default.WhatYaGotURL = textWhatYaGotURL.Text;
			Properties.Settings.Default.ShowCustom = checkShowCustom.Checked;

			// The root is rebuilt from scratch and each GetXML result is appended as a fragment in
			// list order; LoadCustomCodes only reads it back if GetXML yields a CustomCode
			// element.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<CustomCodes/>");
			foreach (clsCustomCode a in CustomCodes)
			{
				XmlDocumentFragment b = doc.CreateDocumentFragment();
				b.InnerXml = a.GetXML();
				doc.DocumentElement.AppendChild(b);
			}
			Properties.Settings.Default.CustomXML = doc.OuterXml;

			// Without Save the new values would last only for the running process.
			Properties.Settings.Default.Save();
			this.Close();
		}


		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnAddCustom_Click(object sender, EventArgs e)
		{
			string a = TalsaDexMain.InputBox("Enter name of new custom code: ", "Custom Code Name", "");

			// An empty answer adds no entry.
			if (a.Length > 0)
			{
				clsCustomCode b = new clsCustomCode();

				b.Name = a;
				b.Header = "";
				b.Divider = "";
				b.RepeatDivider = 3;
				b.Body = "";
				b.Footer = "";
				CustomCodes.Add(b);
				listCustomNames.Items.Add(a);
				// Selecting the new item fires listCustomNames_SelectedIndexChanged, which fills
				// the editors with its blank fields and a repeat count of 3.
				listCustomNames.SelectedIndex = listCustomNames.Items.Count - 1;
				EnableCustomControls(true);
			}
		}

		void EnableCustomControls(bool Enable)
		{
			textCustomHeader.Enabled = Enable;
			textCustomDivider.Enabled = Enable;
			textCustomBody.Enabled = Enable;
			textCustomFooter.Enabled = Enable;
			numRepeatCustomDivider.Enabled = Enable;
		}

		private void btnDeleteCustom_Click(object sender, EventArgs e)
		{
			int a = listCustomNames.SelectedIndex;

			if (a == -1)
			{
				return;
			}
			// Both removals use the same index so the list and the list box stay aligned.
			CustomCodes.RemoveAt(a);
			listCustomNames.Items.RemoveAt(a);
			EnableCustomControls(false);
		}

		private void listCustomNames_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Disabling first means an empty selection returns with the editors off.
			EnableCustomControls(false);
			int a = listCustomNames.SelectedIndex;

			if (a == -1)
			{
				return;
			}

			// SelectedIndex already points at the new entry, so the TextChanged events raised by
			// these assignments write the same values back into b, not into the previous entry.
			clsCustomCode b = CustomCodes[a];
			textCustomHeader.Text = b.Header;
			textCustomDivider.Text = b.Divider;
			// The designer sets no range, so a stored RepeatDivider outside the NumericUpDown
			// default of 0 to 100 makes this assignment throw.
			numRepeatCustomDivider.Value = b.RepeatDivider;
			textCustomBody.Text = b.Body;
			textCustomFooter.Text = b.Footer;
			EnableCustomControls(true);
		}

		private void textCustomHeader_TextChanged(object sender, EventArgs e)
		{
			// TextChanged can fire with nothing selected, so the -1 guard skips the write; the
			// other editor handlers follow the same pattern.
			int a = listCustomNames.SelectedIndex;

			if (a == -1)
			{
				return;
			}

			clsCustomCode b = CustomCodes[a];

			b.Header = textCustomHeader.Text;
		}

		private void textCustomBody_TextChanged(object sender, EventArgs e)
		{
			int a = listCustomNames.SelectedIndex;

			if (a == -1)
			{
				return;
			}

			clsCustomCode b = CustomCodes[a];

			b.Body = textCustomBody.Text;
		}



		private void numRepeatCustomDivider_ValueChanged(object sender, EventArgs e)
		{
			int a = listCustomNames.SelectedIndex;

			if (a == -1)
			{
				return;
			}

			clsCustomCode b = CustomCodes[a];

			b.RepeatDivider = (int)numRepeatCustomDivider.Value;

		}

		private void textCustomDivider_TextChanged(object sender, EventArgs e)
		{
			int a = listCustomNames.SelectedIndex;

			if (a == -1)
			{
				return;
			}

			clsCustomCode b = CustomCodes[a];

			b.Divider = textCustomDivider.Text;
		}

		private void textCustomFooter_TextChanged(object sender, EventArgs e)
		{
			int a = listCustomNames.SelectedIndex;

			if (a == -1)
			{
				return;
			}

			clsCustomCode b = CustomCodes[a];

			b.Footer = textCustomFooter.Text;
		}

		private void frmSettings_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling stops the form from entering the question-mark help cursor mode and opens
			// the readme directly.
			e.Cancel = true;
			OpenHelp();
		}

		private void frmSettings_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			OpenHelp();
		}

		void OpenHelp()
		{
			// Process.Start on a file path opens it with the shell's associated program; the path
			// sits under the executable's folder.
			Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + @"\Plugins\TalsaDex\Readme.txt");
		}

		private void listCustomTags_Click(object sender, EventArgs e)
		{
			// Tags insert only while an entry is selected; SelectedText replaces the current
			// selection or inserts at the caret, and the resulting TextChanged stores the body.
			if (textCustomBody.Enabled && listCustomTags.SelectedItem != null)
			{
				textCustomBody.SelectedText = (string)listCustomTags.SelectedItem;
			}
		}
	}
}
