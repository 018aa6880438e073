/*
 * Shows a list of languages and records which one the user picks. The constructor fills the list
 * box and m_slLanguageFiles side by side, so the row at an index and the file at that index belong
 * together, and BtnOK_Click reads both through one index. OK and Cancel carry the dialog results,
 * so the caller can tell from ShowDialog whether BtnOK_Click ran.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuickAudio
{
	/// <summary>
	/// Lists the built-in language and those of the language list. On OK the chosen file is
	/// handed back in m_sCurrentLanguageFile and the chosen name is kept in the options.
	/// </summary>
	public class FrmLanguage : Form
	{
		public string m_sCurrentLanguageFile;
		private ClassOptions m_tOptions;
		// language file of each list entry, "" for the built-in language
		private List<string> m_slLanguageFiles;
		private System.Windows.Forms.ListBox LisLanguages;
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Button BtnCancel;

		public FrmLanguage(Font tFont, ref ClassOptions tOptions)
		{
			string sLanguage;
			string sFilename;
			ClassInit tLanguageList;

			InitializeComponent();
			Font = tFont;
			m_tOptions = tOptions;
			m_sCurrentLanguageFile = "";
			m_tOptions.m_tFormColors.AssignColorsToForm(this);

			// The built-in texts come first; the list file is walked in name/file pairs as
			// SetLanguageMenu does.
			m_slLanguageFiles = new List<string>();
			LisLanguages.Items.Add(ClassOptions.LANGUAGE_INTERNAL);
			m_slLanguageFiles.Add("");
			tLanguageList = new ClassInit(false, m_tOptions.m_sCharsetInternal);
			if (tLanguageList.LoadFromFile(m_tOptions.m_sLanguagesFile, true) == true)
			{
				sLanguage = tLanguageList.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
				sFilename = tLanguageList.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
				// The walk stops at the first name or file that is missing, so the list gets one
				// row per complete pair: three names with two files give two rows.
				while ((sLanguage != "") && (sFilename != ""))
				{
					LisLanguages.Items.Add(sLanguage);
					m_slLanguageFiles.Add(sFilename);
					sLanguage = tLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
					sFilename = tLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
				}
			}
			// IndexOf gives -1 for a saved name that is not in the list, and Math.Max turns that
			// into row 0, the built-in language.
			LisLanguages.SelectedIndex = Math.Max(0, LisLanguages.Items.IndexOf(m_tOptions.m_sLanguageName));
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when no row is selected, so this falls back to the built-in row
			// as well.
			int iIndex = Math.Max(0, LisLanguages.SelectedIndex);

			m_sCurrentLanguageFile = "";
			if (m_slLanguageFiles[iIndex] != "")
				m_sCurrentLanguageFile = m_tOptions.m_sHomeBase + m_slLanguageFiles[iIndex];
			m_tOptions.m_sLanguageName = LisLanguages.Items[iIndex].ToString();
			m_tOptions.m_bNoIniLanguageName = false;
		}

		private void InitializeComponent()
		{
			this.LisLanguages = new System.Windows.Forms.ListBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// LisLanguages
			// 
			this.LisLanguages.Location = new System.Drawing.Point(12, 12);
			this.LisLanguages.Name = "LisLanguages";
			this.LisLanguages.Size = new System.Drawing.Size(236, 184);
			this.LisLanguages.TabIndex = 0;
			// 
			// BtnOK
			// 
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(12, 206);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(110, 26);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// BtnCancel
			// 
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(138, 206);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(110, 26);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Text = "Cancel";
			// 
			// FrmLanguage
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(260, 244);
			this.Controls.Add(this.LisLanguages);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.BtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLanguage";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Language";
			this.ResumeLayout(false);
		}
	}
}
