// Libraries to use
using System.Drawing;
using System.Windows.Forms;

namespace QuickAudio
{
	public partial class FrmHelp : Form
    {
        #region --- captions ---
        // language handler
        private readonly ClassInit? m_tLanguage;
		/// <summary>
		/// Supplies the form colors and DPI scaling used in the constructor.
		/// </summary>
		private readonly ClassOptions? m_tOptions;
		#endregion

		#region --- Logic ---
		#region --- constructor ---
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="tFont">Font for this form</param>
		public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
		{
			// required
			InitializeComponent();

			// store parameters
			m_tLanguage = tLanguage;
			// Both references must be stored before the color, DPI and SetLanguage calls below,
			// which read them.
			m_tOptions = tOptions;

			// set colors for this form
			m_tOptions.m_tFormColors.AssignColorsToForm(this);

			// set font
			Font = tFont;

			// Adapt size for high resolution
			MemHelp.Height = m_tOptions.CalcDPIValue(346);

			// apply current language to gui
			SetLanguage();
		}
		#endregion
		#region --- SetLanguage ---
		/// <summary>
		/// Sets the output language and caption of the GUI.
		/// </summary>
		private void SetLanguage()
		{
			// caption
			Text = m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");

			// MemHelp
			MemHelp.Text = m_tLanguage.EntryGetString("FrmHelp.MemHelp",
				"Alternate Quick Audio Converter\r\n\r\n" +
				"This program is a simple converter for audio/video files.\r\n\r\n" +
				"Simply arrange them in the file-list by using 'Add files', 'Remove files'\r\n" +
				"or 'Clear files', choose a target format, an optional destination \r\n" +
				"folder and select 'Convert files' to start the converting. Note that\r\n" +
				"removing files from the list will not remove them physically from disc.\r\n\r\n" +
				"You may also select, if source-files shall be deleted (physically!)\r\n" +
				"after converting as well as some media tags like artist, \r\n" +
				"album, year and title. In addition you may adjust the audio\r\n" +
				"and/or audio bitrate.\r\n\r\n" +
				"Some additioal options can be found in the options dialog (View->Options).\r\n" +
				"NOTE: If you choose to shutdown your computer after the converting process\r\n" +
				"please make sure that all your data has been saved! It is recommended\r\n" +
				"to close all other running programs while choosing this action.\r\n");

            // BtnOK
            BtnOK.Text = m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");
		}
		#endregion
		#endregion
	}
}
