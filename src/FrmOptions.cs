/*
 * Shows a modal options dialog that loads the values of a ClassOptions object into checkboxes,
 * combo boxes, a path box, colour swatches and a font button, lets the user edit them, and writes
 * them back only when StoreOptions is called. The constructor must build the controls first, then
 * apply font and colours, then translate the captions, and finally load the option values. Colour
 * edits go to a private copy of the form colours that is reapplied to this form at once as a live
 * preview. The stored colours are changed only by StoreOptions. The OK and Cancel buttons close
 * the dialog with the matching DialogResult.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QuickAudio
{
    public class FrmOptions : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnFontReset;
        private System.Windows.Forms.Button BtnFont;
        private System.Windows.Forms.Label LblFont;
        private System.Windows.Forms.CheckBox ChkUseLinuxFFMPEG;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.FontDialog FodFont;
        /// <summary>
        /// Public so the caller can read it; set to true when a font is picked in the font dialog
        /// and to false by the font reset button, then copied into the options by StoreOptions.
        /// </summary>
        public bool m_bUseFontSettings;
        /// <summary>
        /// Source of the translated captions and tooltips; each lookup passes an English fallback
        /// text.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Options object that InitOptions reads from and StoreOptions writes into.
        /// </summary>
        private ClassOptions m_tOptions;
        private System.Windows.Forms.Button BtnUseLinuxFFMPEGReset;
        private System.Windows.Forms.TextBox EdtUseLinuxFFMPEG;
        private System.Windows.Forms.Button BtnUseLinuxFFMPEG;
        private System.Windows.Forms.OpenFileDialog OpdFile;
        private System.Windows.Forms.ToolTip TolTip;
        private System.Windows.Forms.ComboBox CbbShutdownCommand;
        private System.Windows.Forms.Label LblShutdownCommand;
        private System.Windows.Forms.CheckBox ChkOverwrite;
        private System.Windows.Forms.ComboBox CbbAdditionalParameter;
        private System.Windows.Forms.Label LblAdditionalParameter;
        private System.Windows.Forms.Button BtnTagYearReset;
        private System.Windows.Forms.Label LblTagYear;
        private System.Windows.Forms.Button BtnTagAlbumReset;
        private System.Windows.Forms.Label LblTagAlbum;
        private System.Windows.Forms.Button BtnTagArtistReset;
        private System.Windows.Forms.Label LblTagArtist;
        private System.Windows.Forms.Button BtnTagTitleReset;
        private System.Windows.Forms.Label LblTagTitle;
        private System.Windows.Forms.Label LblTags;
        private System.Windows.Forms.ComboBox CbbTagYear;
        private System.Windows.Forms.ComboBox CbbTagArtist;
        private System.Windows.Forms.ComboBox CbbTagAlbum;
        private System.Windows.Forms.ComboBox CbbTagTitle;
        private System.Windows.Forms.Panel PnlColorPanel;
        private System.Windows.Forms.Panel PnlColorForm;
        private System.Windows.Forms.Panel PnlColorControlFont;
        private System.Windows.Forms.Panel PnlColorButton;
        private System.Windows.Forms.Panel PnlColorButtonFont;
        private System.Windows.Forms.Button BtnColorsReset;
        private System.Windows.Forms.Panel PnlColorEdit;
        private System.Windows.Forms.Panel PnlColorEditFont;
        private System.Windows.Forms.Label LblColors;
        private System.Windows.Forms.ColorDialog CldColor;
        private System.Windows.Forms.CheckBox ChkRecycleFiles;
        /// <summary>
        /// Working copy of the stored form colours, used to preview colour changes on this dialog
        /// without writing them to the options.
        /// </summary>
        private ClassFormColors m_tTempFormColors;
        /// <summary>
        /// Picks which default set the colours reset button applies next; it starts true and flips
        /// on every click.
        /// </summary>
        private bool m_bDefaultColorReset;


#region Windows Form Designer generated code
	private System.ComponentModel.IContainer components;
		
	/// <summary>
	/// Controls exist only after InitializeComponent, so it must run before anything else here; the
	/// font passed in then replaces the designer font.
	/// </summary>
	public FrmOptions(System.Drawing.Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
	{
		//This call is required by the Windows Form Designer.
		InitializeComponent();

        // set font
        this.Font = tFont;
        // The background panel gets the font as well, so the controls inside it use it.
        this.PnlBackground.Font = tFont;

        // store arguments
        this.m_tLanguage = tLanguage;
        this.m_tOptions = tOptions;

        // set variables
        m_bDefaultColorReset = true;

        // options temp form colors
        m_tTempFormColors = new ClassFormColors();
        // Copies the stored colours into the working copy, so preview changes do not touch the
        // stored set.
        m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);

        // exclude itself to be set with form color
        m_tTempFormColors.AddExcludedControl(this.PnlColorEditFont);
        // Swatch panels are excluded so that applying form colours does not repaint them; their
        // BackColor has to keep showing the chosen colour.
        m_tTempFormColors.AddExcludedControl(this.PnlColorEdit);
        m_tTempFormColors.AddExcludedControl(this.PnlColorButtonFont);
        m_tTempFormColors.AddExcludedControl(this.PnlColorButton);
        m_tTempFormColors.AddExcludedControl(this.PnlColorControlFont);
        m_tTempFormColors.AddExcludedControl(this.PnlColorForm);
        m_tTempFormColors.AddExcludedControl(this.PnlColorPanel);
        // Runs after the exclusions are registered, otherwise the swatches would be painted with
        // the form colours.
        m_tTempFormColors.AssignColorsToForm(this);

        // Starts from the stored flag, so only the font dialog or the font reset button change it.
        m_bUseFontSettings = m_tOptions.m_bUseFontSettings;

        // set language
        SetLanguage();

        // init options
        InitOptions();
    }

    /// <summary>
    /// Puts the default Linux FFMPEG path back into the path box; nothing is stored until
    /// StoreOptions runs.
    /// </summary>
    private void BtnUseLinuxFFMPEGReset_Click(object sender, System.EventArgs e)
    {
        EdtUseLinuxFFMPEG.Text = ClassOptions.QUICKAUDIO_FFMPEG_LINUX;
    }

    /// <summary>
    /// Replaces the path only when the file dialog returns OK; on cancel the previous text stays.
    /// </summary>
    private void BtnUseLinuxFFMPEG_Click(object sender, System.EventArgs e)
    {
        if (OpdFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            EdtUseLinuxFFMPEG.Text = OpdFile.FileName;
        }
    }

    /// <summary>
    /// Each tag reset button writes its ClassOptions default into its combo text; the value is
    /// stored only by StoreOptions.
    /// </summary>
    private void BtnTagTitleReset_Click(object sender, System.EventArgs e)
    {
        CbbTagTitle.Text = ClassOptions.QUICKAUDIO_TAGTITLE_DEF;
    }

    private void BtnTagArtistReset_Click(object sender, System.EventArgs e)
    {
        CbbTagArtist.Text = ClassOptions.QUICKAUDIO_TAGARTIST_DEF;
    }

    private void BtnTagAlbumReset_Click(object sender, System.EventArgs e)
    {
        CbbTagAlbum.Text = ClassOptions.QUICKAUDIO_TAGALBUM_DEF;
    }

    private void BtnTagYearReset_Click(object sender, System.EventArgs e)
    {
        CbbTagYear.Text = ClassOptions.QUICKAUDIO_TAGYEAR_DEF;
    }

    /// <summary>
    /// Shared click handler for all seven colour swatches; the swatch clicked is taken from sender,
    /// so one handler serves every colour type.
    /// </summary>
    private void PnlColorEditFont_Click(object sender, System.EventArgs e)
    {
        // The cast holds because the designer wires this handler only to Panel controls.
        System.Windows.Forms.Panel tPnl = (System.Windows.Forms.Panel)sender;

        // preset current color
        CldColor.Color = tPnl.BackColor;

        // set custom colors
		m_tOptions.m_tFormColors.SetColorDialogCustomColors(CldColor);

		// show color dialog
		if (CldColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			// After the new colour is set, all seven swatch colours are pushed into the working
			// copy, not just the clicked one, and the whole dialog is repainted. Example: choosing
			// a new button colour changes PnlColorButton and then restyles the dialog's buttons at
			// once.
			tPnl.BackColor = CldColor.Color;

			// assign colors
			m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
            m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
            m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
            m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
            m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
            m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
            m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
			// Applies the preview; the swatches stay unchanged because they were excluded in the
			// constructor.
			m_tTempFormColors.AssignColorsToForm(this);

			// store colors
			m_tOptions.m_tFormColors.GetColorDialogCustomColors(CldColor);
		}
    }

    /// <summary>
    /// Alternates between the two default colour sets. The first click applies ResetDefaultColors
    /// and sets the flag to false, the second applies ResetDefaultColorsDark and sets it back to
    /// true, and so on.
    /// </summary>
    private void BtnColorsReset_Click(object sender, System.EventArgs e)
    {
        if (m_bDefaultColorReset == true)
        {
            m_bDefaultColorReset = false;
            m_tTempFormColors.ResetDefaultColors();
        }
        else
        {
            m_bDefaultColorReset = true;
            m_tTempFormColors.ResetDefaultColorsDark();
        }

        // Called after the default set is chosen, before the colours are read back into the
        // swatches.
        m_tTempFormColors.ResetColors();

        // Copies the reset colours into the swatches, because StoreOptions later reads the colours
        // from the swatch BackColor values.
        PnlColorEditFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.EditFont);
        PnlColorEdit.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Edit);
        PnlColorButtonFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
        PnlColorButton.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Button);
        PnlColorControlFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
        PnlColorForm.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
        PnlColorPanel.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Panel);

        // Repaints the dialog with the reset colours as a preview.
        m_tTempFormColors.AssignColorsToForm(this);
    }

    /// <summary>
    /// On OK the picked font applies to the dialog and the background panel, and the button caption
    /// shows the font name.
    /// </summary>
    private void BtnFont_Click(object sender, System.EventArgs e)
    {
        if (FodFont.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            this.Font = FodFont.Font;
            PnlBackground.Font = this.Font;

            this.BtnFont.Text = this.Font.Name;

            // Marks the font as chosen by the user; StoreOptions copies this flag into the
            // options.
            this.m_bUseFontSettings = true;
        }
    }

    /// <summary>
    /// Goes back to the system icon title font and clears the user font flag. The dialog's font is
    /// also set so that it opens on this font next time.
    /// </summary>
    private void BtnFontReset_Click(object sender, System.EventArgs e)
    {
        // StoreOptions still saves this font's name and size; only the flag records that no user
        // font is chosen.
        this.Font = System.Drawing.SystemFonts.IconTitleFont;
        PnlBackground.Font = this.Font;
        FodFont.Font = this.Font;
        this.BtnFont.Text = this.Font.Name;

        this.m_bUseFontSettings = false;
    }

    /// <summary>
    /// Fills the controls from the options; it runs once from the constructor, after SetLanguage.
    /// </summary>
    private void InitOptions()
    {
        ChkOverwrite.Checked = m_tOptions.m_bOverwrite;
        ChkUseLinuxFFMPEG.Checked = m_tOptions.m_bUseLinuxFFMPEG;
        EdtUseLinuxFFMPEG.Text = m_tOptions.m_sLinuxFFMPEGPath;
        ChkRecycleFiles.Checked = m_tOptions.m_bRecycleFiles;

        // On non-Windows systems the recycle option is unchecked and disabled, so StoreOptions
        // always stores false there.
        if (m_tOptions.IsNonWindowsSystem())
        {
            ChkRecycleFiles.Checked = false;
            ChkRecycleFiles.Enabled = false;
        }

        // Clearing the selection first lets the combo show the stored text, which can be any
        // string and not only one of the list items.
        CbbTagTitle.SelectedIndex = -1;
        CbbTagTitle.Text = m_tOptions.m_sTagTitle;
        CbbTagArtist.SelectedIndex = -1;
        CbbTagArtist.Text = m_tOptions.m_sTagArtist;
        CbbTagAlbum.SelectedIndex = -1;
        CbbTagAlbum.Text = m_tOptions.m_sTagAlbum;
        CbbTagYear.SelectedIndex = -1;
        CbbTagYear.Text = m_tOptions.m_sTagYear;
        CbbAdditionalParameter.SelectedIndex = -1;
        CbbAdditionalParameter.Text = m_tOptions.m_sAdditionalParameter;
        CbbShutdownCommand.SelectedIndex = -1;
        CbbShutdownCommand.Text = m_tOptions.m_sShutdownCommand;

        // get user form colors
        PnlColorEditFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
        // Swatches show the stored colours; the working copy holds the same values at this point
        // because it was copied in the constructor.
        PnlColorEdit.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
        PnlColorButtonFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
        PnlColorButton.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Button);
        PnlColorControlFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
        PnlColorForm.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
        PnlColorPanel.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Panel);

        // set font button
        BtnFont.Text = this.Font.Name;

        // set dialog font
        FodFont.Font = this.Font;
    }

    /// <summary>
    /// Writes every control value back into the options. Colours are read from the swatch BackColor
    /// values, not from the working copy. Font name and size are always written, whatever the user
    /// font flag says.
    /// </summary>
    public void StoreOptions()
    {
        // store data
        m_tOptions.m_bOverwrite = ChkOverwrite.Checked;
        m_tOptions.m_bUseLinuxFFMPEG = ChkUseLinuxFFMPEG.Checked;
        m_tOptions.m_sLinuxFFMPEGPath = EdtUseLinuxFFMPEG.Text;
        m_tOptions.m_bRecycleFiles = ChkRecycleFiles.Checked;
        m_tOptions.m_sTagTitle = CbbTagTitle.Text;
		m_tOptions.m_sTagArtist = CbbTagArtist.Text;
		m_tOptions.m_sTagAlbum = CbbTagAlbum.Text;
		m_tOptions.m_sTagYear = CbbTagYear.Text;
        m_tOptions.m_sAdditionalParameter = CbbAdditionalParameter.Text;
        m_tOptions.m_sShutdownCommand = CbbShutdownCommand.Text;

        // store user font settings
        m_tOptions.m_bUseFontSettings = this.m_bUseFontSettings;

        // store user form colors
        m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
        m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
        m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
        m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
        m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
        m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
        m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);

        // Takes the dialog's current font, which is either the picked font, the reset font or the
        // font passed to the constructor.
        m_tOptions.m_sFontName = this.Font.Name;
        m_tOptions.m_fFontSize = this.Font.Size;
    }

    /// <summary>
    /// Each EntryGetString call takes a key and an English fallback text. Several reset tooltips
    /// share the FrmOptions.BtnFontReset key, so one translation covers them all.
    /// </summary>
    private void SetLanguage()
    {
        // set the controls language.
        this.Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");
        // Overrides the designer captions, so the designer texts show only if SetLanguage is not
        // called.
        ChkOverwrite.Text = m_tLanguage.EntryGetString("FrmOptions.ChkOverwrite", "Overwrite without prompting");
        ChkUseLinuxFFMPEG.Text = m_tLanguage.EntryGetString("FrmOptions.ChkUseLinuxFFMPEG", "Use Linux FFMPEG version");
        ChkRecycleFiles.Text = m_tLanguage.EntryGetString("FrmOptions.ChkRecycleFiles", "Delete to recycle bin");
        LblTags.Text = m_tLanguage.EntryGetString("FrmOptions.LblTags", "Tags");
        LblTagTitle.Text = m_tLanguage.EntryGetString("FrmOptions.LblTagTitle", "Title");
        LblTagArtist.Text = m_tLanguage.EntryGetString("FrmOptions.LblTagArtist", "Artist");
        LblTagAlbum.Text = m_tLanguage.EntryGetString("FrmOptions.LblTagAlbum", "Album");
        LblTagYear.Text = m_tLanguage.EntryGetString("FrmOptions.LblTagYear", "Year");
        LblAdditionalParameter.Text = m_tLanguage.EntryGetString("FrmOptions.LblAdditionalParameter", "Additional parameter");
        LblShutdownCommand.Text = m_tLanguage.EntryGetString("FrmOptions.LblShutdownCommand", "Shutdown command");
        LblColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblColors", "Colors");
        LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");
        BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
        BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");

        TolTip.SetToolTip(PnlColorEditFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
        TolTip.SetToolTip(PnlColorEdit, m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
        TolTip.SetToolTip(PnlColorButtonFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
        TolTip.SetToolTip(PnlColorButton, m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
        TolTip.SetToolTip(PnlColorControlFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
        TolTip.SetToolTip(PnlColorForm, m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
        TolTip.SetToolTip(PnlColorPanel, m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));
        TolTip.SetToolTip(BtnColorsReset, m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
        TolTip.SetToolTip(BtnFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
        // Reuses the font reset key and its Reset text for the path reset button.
        TolTip.SetToolTip(BtnUseLinuxFFMPEGReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
        TolTip.SetToolTip(BtnUseLinuxFFMPEG, m_tLanguage.EntryGetString("FrmOptions.BtnUseLinuxFFMPEG", "Select"));
        TolTip.SetToolTip(BtnTagTitleReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
        TolTip.SetToolTip(BtnTagArtistReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
        TolTip.SetToolTip(BtnTagAlbumReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
        TolTip.SetToolTip(BtnTagYearReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
    }

    /// <summary>
    /// Disposes the container that owns the tooltip component, then lets the base form release its
    /// controls.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

#endregion

/// <summary>
/// Designer layout: all controls except OK and Cancel sit on the anchored background panel. The
/// seven swatches share one click handler, and each combo box is editable with preset entries. OK
/// and Cancel are the accept and cancel buttons and close the dialog with their DialogResult.
/// </summary>
private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.PnlColorPanel = new System.Windows.Forms.Panel();
            this.PnlColorForm = new System.Windows.Forms.Panel();
            this.PnlColorControlFont = new System.Windows.Forms.Panel();
            this.PnlColorButton = new System.Windows.Forms.Panel();
            this.PnlColorButtonFont = new System.Windows.Forms.Panel();
            this.BtnColorsReset = new System.Windows.Forms.Button();
            this.PnlColorEdit = new System.Windows.Forms.Panel();
            this.PnlColorEditFont = new System.Windows.Forms.Panel();
            this.LblColors = new System.Windows.Forms.Label();
            this.CbbTagTitle = new System.Windows.Forms.ComboBox();
            this.CbbTagAlbum = new System.Windows.Forms.ComboBox();
            this.CbbTagArtist = new System.Windows.Forms.ComboBox();
            this.CbbTagYear = new System.Windows.Forms.ComboBox();
            this.BtnTagYearReset = new System.Windows.Forms.Button();
            this.LblTagYear = new System.Windows.Forms.Label();
            this.BtnTagAlbumReset = new System.Windows.Forms.Button();
            this.LblTagAlbum = new System.Windows.Forms.Label();
            this.BtnTagArtistReset = new System.Windows.Forms.Button();
            this.LblTagArtist = new System.Windows.Forms.Label();
            this.BtnTagTitleReset = new System.Windows.Forms.Button();
            this.LblTagTitle = new System.Windows.Forms.Label();
            this.LblTags = new System.Windows.Forms.Label();
            this.CbbAdditionalParameter = new System.Windows.Forms.ComboBox();
            this.LblAdditionalParameter = new System.Windows.Forms.Label();
            this.ChkOverwrite = new System.Windows.Forms.CheckBox();
            this.CbbShutdownCommand = new System.Windows.Forms.ComboBox();
            this.LblShutdownCommand = new System.Windows.Forms.Label();
            this.BtnUseLinuxFFMPEG = new System.Windows.Forms.Button();
            this.BtnUseLinuxFFMPEGReset = new System.Windows.Forms.Button();
            this.EdtUseLinuxFFMPEG = new System.Windows.Forms.TextBox();
            this.BtnFontReset = new System.Windows.Forms.Button();
            this.BtnFont = new System.Windows.Forms.Button();
            this.LblFont = new System.Windows.Forms.Label();
            this.ChkUseLinuxFFMPEG = new System.Windows.Forms.CheckBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.FodFont = new System.Windows.Forms.FontDialog();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.TolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CldColor = new System.Windows.Forms.ColorDialog();
            this.ChkRecycleFiles = new System.Windows.Forms.CheckBox();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.ChkRecycleFiles);
            this.PnlBackground.Controls.Add(this.PnlColorPanel);
            this.PnlBackground.Controls.Add(this.PnlColorForm);
            this.PnlBackground.Controls.Add(this.PnlColorControlFont);
            this.PnlBackground.Controls.Add(this.PnlColorButton);
            this.PnlBackground.Controls.Add(this.PnlColorButtonFont);
            this.PnlBackground.Controls.Add(this.BtnColorsReset);
            this.PnlBackground.Controls.Add(this.PnlColorEdit);
            this.PnlBackground.Controls.Add(this.PnlColorEditFont);
            this.PnlBackground.Controls.Add(this.LblColors);
            this.PnlBackground.Controls.Add(this.CbbTagTitle);
            this.PnlBackground.Controls.Add(this.CbbTagAlbum);
            this.PnlBackground.Controls.Add(this.CbbTagArtist);
            this.PnlBackground.Controls.Add(this.CbbTagYear);
            this.PnlBackground.Controls.Add(this.BtnTagYearReset);
            this.PnlBackground.Controls.Add(this.LblTagYear);
            this.PnlBackground.Controls.Add(this.BtnTagAlbumReset);
            this.PnlBackground.Controls.Add(this.LblTagAlbum);
            this.PnlBackground.Controls.Add(this.BtnTagArtistReset);
            this.PnlBackground.Controls.Add(this.LblTagArtist);
            this.PnlBackground.Controls.Add(this.BtnTagTitleReset);
            this.PnlBackground.Controls.Add(this.LblTagTitle);
            this.PnlBackground.Controls.Add(this.LblTags);
            this.PnlBackground.Controls.Add(this.CbbAdditionalParameter);
            this.PnlBackground.Controls.Add(this.LblAdditionalParameter);
            this.PnlBackground.Controls.Add(this.ChkOverwrite);
            this.PnlBackground.Controls.Add(this.CbbShutdownCommand);
            this.PnlBackground.Controls.Add(this.LblShutdownCommand);
            this.PnlBackground.Controls.Add(this.BtnUseLinuxFFMPEG);
            this.PnlBackground.Controls.Add(this.BtnUseLinuxFFMPEGReset);
            this.PnlBackground.Controls.Add(this.EdtUseLinuxFFMPEG);
            this.PnlBackground.Controls.Add(this.BtnFontReset);
            this.PnlBackground.Controls.Add(this.BtnFont);
            this.PnlBackground.Controls.Add(this.LblFont);
            this.PnlBackground.Controls.Add(this.ChkUseLinuxFFMPEG);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(522, 424);
            this.PnlBackground.TabIndex = 0;
            // 
            // PnlColorPanel
            // 
            this.PnlColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorPanel.Location = new System.Drawing.Point(408, 356);
            this.PnlColorPanel.Name = "PnlColorPanel";
            this.PnlColorPanel.Size = new System.Drawing.Size(38, 24);
            this.PnlColorPanel.TabIndex = 30;
            this.PnlColorPanel.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorForm
            // 
            this.PnlColorForm.BackColor = System.Drawing.SystemColors.Control;
            this.PnlColorForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorForm.Location = new System.Drawing.Point(364, 356);
            this.PnlColorForm.Name = "PnlColorForm";
            this.PnlColorForm.Size = new System.Drawing.Size(38, 24);
            this.PnlColorForm.TabIndex = 29;
            this.PnlColorForm.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorControlFont
            // 
            this.PnlColorControlFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorControlFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorControlFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorControlFont.Location = new System.Drawing.Point(320, 356);
            this.PnlColorControlFont.Name = "PnlColorControlFont";
            this.PnlColorControlFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorControlFont.TabIndex = 28;
            this.PnlColorControlFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButton
            // 
            this.PnlColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.PnlColorButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorButton.Location = new System.Drawing.Point(279, 356);
            this.PnlColorButton.Name = "PnlColorButton";
            this.PnlColorButton.Size = new System.Drawing.Size(35, 24);
            this.PnlColorButton.TabIndex = 27;
            this.PnlColorButton.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButtonFont
            // 
            this.PnlColorButtonFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorButtonFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorButtonFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorButtonFont.Location = new System.Drawing.Point(235, 356);
            this.PnlColorButtonFont.Name = "PnlColorButtonFont";
            this.PnlColorButtonFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorButtonFont.TabIndex = 26;
            this.PnlColorButtonFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // BtnColorsReset
            // 
            this.BtnColorsReset.Location = new System.Drawing.Point(452, 356);
            this.BtnColorsReset.Name = "BtnColorsReset";
            this.BtnColorsReset.Size = new System.Drawing.Size(27, 26);
            this.BtnColorsReset.TabIndex = 31;
            this.BtnColorsReset.Text = "<";
            this.BtnColorsReset.UseVisualStyleBackColor = true;
            this.BtnColorsReset.Click += new System.EventHandler(this.BtnColorsReset_Click);
            // 
            // PnlColorEdit
            // 
            this.PnlColorEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorEdit.Location = new System.Drawing.Point(191, 356);
            this.PnlColorEdit.Name = "PnlColorEdit";
            this.PnlColorEdit.Size = new System.Drawing.Size(38, 24);
            this.PnlColorEdit.TabIndex = 25;
            this.PnlColorEdit.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorEditFont
            // 
            this.PnlColorEditFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorEditFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorEditFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorEditFont.Location = new System.Drawing.Point(147, 356);
            this.PnlColorEditFont.Name = "PnlColorEditFont";
            this.PnlColorEditFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorEditFont.TabIndex = 24;
            this.PnlColorEditFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // LblColors
            // 
            this.LblColors.AutoSize = true;
            this.LblColors.Location = new System.Drawing.Point(9, 362);
            this.LblColors.Name = "LblColors";
            this.LblColors.Size = new System.Drawing.Size(42, 15);
            this.LblColors.TabIndex = 23;
            this.LblColors.Text = "Colors";
            // 
            // CbbTagTitle
            // 
            this.CbbTagTitle.AutoCompleteCustomSource.AddRange(new string[] {
            "album",
            "grouping",
            "genre"});
            this.CbbTagTitle.FormattingEnabled = true;
            this.CbbTagTitle.Items.AddRange(new object[] {
            "title",
            "comment"});
            this.CbbTagTitle.Location = new System.Drawing.Point(107, 161);
            this.CbbTagTitle.Name = "CbbTagTitle";
            this.CbbTagTitle.Size = new System.Drawing.Size(105, 23);
            this.CbbTagTitle.TabIndex = 8;
            // 
            // CbbTagAlbum
            // 
            this.CbbTagAlbum.AutoCompleteCustomSource.AddRange(new string[] {
            "album",
            "grouping",
            "genre"});
            this.CbbTagAlbum.FormattingEnabled = true;
            this.CbbTagAlbum.Items.AddRange(new object[] {
            "album",
            "grouping",
            "genre"});
            this.CbbTagAlbum.Location = new System.Drawing.Point(107, 198);
            this.CbbTagAlbum.Name = "CbbTagAlbum";
            this.CbbTagAlbum.Size = new System.Drawing.Size(105, 23);
            this.CbbTagAlbum.TabIndex = 14;
            // 
            // CbbTagArtist
            // 
            this.CbbTagArtist.AutoCompleteCustomSource.AddRange(new string[] {
            "artist",
            "album_artist",
            "composer",
            "publisher"});
            this.CbbTagArtist.FormattingEnabled = true;
            this.CbbTagArtist.Items.AddRange(new object[] {
            "artist",
            "album_artist",
            "composer",
            "copyright"});
            this.CbbTagArtist.Location = new System.Drawing.Point(370, 161);
            this.CbbTagArtist.Name = "CbbTagArtist";
            this.CbbTagArtist.Size = new System.Drawing.Size(105, 23);
            this.CbbTagArtist.TabIndex = 11;
            // 
            // CbbTagYear
            // 
            this.CbbTagYear.FormattingEnabled = true;
            this.CbbTagYear.Items.AddRange(new object[] {
            "year",
            "date"});
            this.CbbTagYear.Location = new System.Drawing.Point(370, 198);
            this.CbbTagYear.Name = "CbbTagYear";
            this.CbbTagYear.Size = new System.Drawing.Size(105, 23);
            this.CbbTagYear.TabIndex = 17;
            // 
            // BtnTagYearReset
            // 
            this.BtnTagYearReset.Location = new System.Drawing.Point(481, 198);
            this.BtnTagYearReset.Name = "BtnTagYearReset";
            this.BtnTagYearReset.Size = new System.Drawing.Size(27, 26);
            this.BtnTagYearReset.TabIndex = 18;
            this.BtnTagYearReset.Text = "<";
            this.BtnTagYearReset.UseVisualStyleBackColor = true;
            this.BtnTagYearReset.Click += new System.EventHandler(this.BtnTagYearReset_Click);
            // 
            // LblTagYear
            // 
            this.LblTagYear.AutoSize = true;
            this.LblTagYear.Location = new System.Drawing.Point(264, 201);
            this.LblTagYear.Name = "LblTagYear";
            this.LblTagYear.Size = new System.Drawing.Size(32, 15);
            this.LblTagYear.TabIndex = 16;
            this.LblTagYear.Text = "Year";
            // 
            // BtnTagAlbumReset
            // 
            this.BtnTagAlbumReset.Location = new System.Drawing.Point(222, 198);
            this.BtnTagAlbumReset.Name = "BtnTagAlbumReset";
            this.BtnTagAlbumReset.Size = new System.Drawing.Size(27, 26);
            this.BtnTagAlbumReset.TabIndex = 15;
            this.BtnTagAlbumReset.Text = "<";
            this.BtnTagAlbumReset.UseVisualStyleBackColor = true;
            this.BtnTagAlbumReset.Click += new System.EventHandler(this.BtnTagAlbumReset_Click);
            // 
            // LblTagAlbum
            // 
            this.LblTagAlbum.AutoSize = true;
            this.LblTagAlbum.Location = new System.Drawing.Point(9, 201);
            this.LblTagAlbum.Name = "LblTagAlbum";
            this.LblTagAlbum.Size = new System.Drawing.Size(42, 15);
            this.LblTagAlbum.TabIndex = 13;
            this.LblTagAlbum.Text = "Album";
            // 
            // BtnTagArtistReset
            // 
            this.BtnTagArtistReset.Location = new System.Drawing.Point(481, 161);
            this.BtnTagArtistReset.Name = "BtnTagArtistReset";
            this.BtnTagArtistReset.Size = new System.Drawing.Size(27, 26);
            this.BtnTagArtistReset.TabIndex = 12;
            this.BtnTagArtistReset.Text = "<";
            this.BtnTagArtistReset.UseVisualStyleBackColor = true;
            this.BtnTagArtistReset.Click += new System.EventHandler(this.BtnTagArtistReset_Click);
            // 
            // LblTagArtist
            // 
            this.LblTagArtist.AutoSize = true;
            this.LblTagArtist.Location = new System.Drawing.Point(263, 164);
            this.LblTagArtist.Name = "LblTagArtist";
            this.LblTagArtist.Size = new System.Drawing.Size(33, 15);
            this.LblTagArtist.TabIndex = 10;
            this.LblTagArtist.Text = "Artist";
            // 
            // BtnTagTitleReset
            // 
            this.BtnTagTitleReset.Location = new System.Drawing.Point(222, 161);
            this.BtnTagTitleReset.Name = "BtnTagTitleReset";
            this.BtnTagTitleReset.Size = new System.Drawing.Size(27, 26);
            this.BtnTagTitleReset.TabIndex = 9;
            this.BtnTagTitleReset.Text = "<";
            this.BtnTagTitleReset.UseVisualStyleBackColor = true;
            this.BtnTagTitleReset.Click += new System.EventHandler(this.BtnTagTitleReset_Click);
            // 
            // LblTagTitle
            // 
            this.LblTagTitle.AutoSize = true;
            this.LblTagTitle.Location = new System.Drawing.Point(9, 164);
            this.LblTagTitle.Name = "LblTagTitle";
            this.LblTagTitle.Size = new System.Drawing.Size(30, 15);
            this.LblTagTitle.TabIndex = 7;
            this.LblTagTitle.Text = "Title";
            // 
            // LblTags
            // 
            this.LblTags.AutoSize = true;
            this.LblTags.Location = new System.Drawing.Point(9, 135);
            this.LblTags.Name = "LblTags";
            this.LblTags.Size = new System.Drawing.Size(34, 15);
            this.LblTags.TabIndex = 6;
            this.LblTags.Text = "Tags";
            // 
            // CbbAdditionalParameter
            // 
            this.CbbAdditionalParameter.FormattingEnabled = true;
            this.CbbAdditionalParameter.Items.AddRange(new object[] {
            "-id3v2_version 3",
            "-c:a libmp3lame",
            "-ignore_length true"});
            this.CbbAdditionalParameter.Location = new System.Drawing.Point(12, 262);
            this.CbbAdditionalParameter.Name = "CbbAdditionalParameter";
            this.CbbAdditionalParameter.Size = new System.Drawing.Size(496, 23);
            this.CbbAdditionalParameter.TabIndex = 20;
            // 
            // LblAdditionalParameter
            // 
            this.LblAdditionalParameter.AutoSize = true;
            this.LblAdditionalParameter.Location = new System.Drawing.Point(9, 235);
            this.LblAdditionalParameter.Name = "LblAdditionalParameter";
            this.LblAdditionalParameter.Size = new System.Drawing.Size(121, 15);
            this.LblAdditionalParameter.TabIndex = 19;
            this.LblAdditionalParameter.Text = "Additional parameter";
            // 
            // ChkOverwrite
            // 
            this.ChkOverwrite.AutoSize = true;
            this.ChkOverwrite.Location = new System.Drawing.Point(12, 12);
            this.ChkOverwrite.Name = "ChkOverwrite";
            this.ChkOverwrite.Size = new System.Drawing.Size(203, 19);
            this.ChkOverwrite.TabIndex = 0;
            this.ChkOverwrite.Text = "Overwrite files without prompting";
            this.ChkOverwrite.UseVisualStyleBackColor = true;
            // 
            // CbbShutdownCommand
            // 
            this.CbbShutdownCommand.FormattingEnabled = true;
            this.CbbShutdownCommand.Items.AddRange(new object[] {
            "/C shutdown -s",
            "/C shutdown -s -f",
            "shutdown"});
            this.CbbShutdownCommand.Location = new System.Drawing.Point(12, 324);
            this.CbbShutdownCommand.Name = "CbbShutdownCommand";
            this.CbbShutdownCommand.Size = new System.Drawing.Size(496, 23);
            this.CbbShutdownCommand.TabIndex = 22;
            // 
            // LblShutdownCommand
            // 
            this.LblShutdownCommand.AutoSize = true;
            this.LblShutdownCommand.Location = new System.Drawing.Point(9, 297);
            this.LblShutdownCommand.Name = "LblShutdownCommand";
            this.LblShutdownCommand.Size = new System.Drawing.Size(121, 15);
            this.LblShutdownCommand.TabIndex = 21;
            this.LblShutdownCommand.Text = "Shutdown command";
            // 
            // BtnUseLinuxFFMPEG
            // 
            this.BtnUseLinuxFFMPEG.Location = new System.Drawing.Point(480, 73);
            this.BtnUseLinuxFFMPEG.Name = "BtnUseLinuxFFMPEG";
            this.BtnUseLinuxFFMPEG.Size = new System.Drawing.Size(27, 26);
            this.BtnUseLinuxFFMPEG.TabIndex = 4;
            this.BtnUseLinuxFFMPEG.Text = "...";
            this.BtnUseLinuxFFMPEG.UseVisualStyleBackColor = true;
            this.BtnUseLinuxFFMPEG.Click += new System.EventHandler(this.BtnUseLinuxFFMPEG_Click);
            // 
            // BtnUseLinuxFFMPEGReset
            // 
            this.BtnUseLinuxFFMPEGReset.Location = new System.Drawing.Point(448, 73);
            this.BtnUseLinuxFFMPEGReset.Name = "BtnUseLinuxFFMPEGReset";
            this.BtnUseLinuxFFMPEGReset.Size = new System.Drawing.Size(27, 26);
            this.BtnUseLinuxFFMPEGReset.TabIndex = 3;
            this.BtnUseLinuxFFMPEGReset.Text = "<";
            this.BtnUseLinuxFFMPEGReset.UseVisualStyleBackColor = true;
            this.BtnUseLinuxFFMPEGReset.Click += new System.EventHandler(this.BtnUseLinuxFFMPEGReset_Click);
            // 
            // EdtUseLinuxFFMPEG
            // 
            this.EdtUseLinuxFFMPEG.Location = new System.Drawing.Point(12, 73);
            this.EdtUseLinuxFFMPEG.Name = "EdtUseLinuxFFMPEG";
            this.EdtUseLinuxFFMPEG.Size = new System.Drawing.Size(430, 21);
            this.EdtUseLinuxFFMPEG.TabIndex = 2;
            // 
            // BtnFontReset
            // 
            this.BtnFontReset.Location = new System.Drawing.Point(363, 388);
            this.BtnFontReset.Name = "BtnFontReset";
            this.BtnFontReset.Size = new System.Drawing.Size(27, 26);
            this.BtnFontReset.TabIndex = 34;
            this.BtnFontReset.Text = "<";
            this.BtnFontReset.UseVisualStyleBackColor = true;
            this.BtnFontReset.Click += new System.EventHandler(this.BtnFontReset_Click);
            // 
            // BtnFont
            // 
            this.BtnFont.Location = new System.Drawing.Point(147, 388);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new System.Drawing.Size(210, 25);
            this.BtnFont.TabIndex = 33;
            this.BtnFont.Text = "Font";
            this.BtnFont.UseVisualStyleBackColor = true;
            this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
            // 
            // LblFont
            // 
            this.LblFont.AutoSize = true;
            this.LblFont.Location = new System.Drawing.Point(9, 393);
            this.LblFont.Name = "LblFont";
            this.LblFont.Size = new System.Drawing.Size(31, 15);
            this.LblFont.TabIndex = 32;
            this.LblFont.Text = "Font";
            // 
            // ChkUseLinuxFFMPEG
            // 
            this.ChkUseLinuxFFMPEG.AutoSize = true;
            this.ChkUseLinuxFFMPEG.Location = new System.Drawing.Point(12, 48);
            this.ChkUseLinuxFFMPEG.Name = "ChkUseLinuxFFMPEG";
            this.ChkUseLinuxFFMPEG.Size = new System.Drawing.Size(176, 19);
            this.ChkUseLinuxFFMPEG.TabIndex = 1;
            this.ChkUseLinuxFFMPEG.Text = "Use Linux FFMPEG version";
            this.ChkUseLinuxFFMPEG.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(263, 430);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(147, 430);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // OpdFile
            // 
            this.OpdFile.FileName = "ffmpeg";
            this.OpdFile.Filter = "(*.*)|*.*";
            // 
            // ChkRecycleFiles
            // 
            this.ChkRecycleFiles.AutoSize = true;
            this.ChkRecycleFiles.Location = new System.Drawing.Point(12, 106);
            this.ChkRecycleFiles.Name = "ChkRecycleFiles";
            this.ChkRecycleFiles.Size = new System.Drawing.Size(136, 19);
            this.ChkRecycleFiles.TabIndex = 5;
            this.ChkRecycleFiles.Text = "Delete to recycle bin";
            this.ChkRecycleFiles.UseVisualStyleBackColor = true;
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(520, 462);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);

	}
}
}
