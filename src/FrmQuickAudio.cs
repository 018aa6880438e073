/*
 * Main window of a batch converter: files are gathered into a list view, output names are
 * previewed from the chosen target format and name pattern, and the list is handed to
 * ClassConvert, which a worker thread runs one file at a time. DialogInit loads the ini file
 * through ClassOptions, fills the controls from it and sets the language texts, and
 * FrmQuickAudio_FormClosing copies the control values back and saves them. A conversion starts in
 * StartConvertLoop: PrepareConvert reads every setting on the UI thread, then ConvertLoop runs on
 * m_tThread and reaches the controls only through Invoke. A one-second timer shows elapsed time
 * and notices when the thread has ended, and m_bConvertingStopped decides whether the chosen end
 * action still runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace QuickAudio
{
    public partial class FrmQuickAudio : Form
    {
        #region Private Variables
        /// <summary>
        /// Shared settings object: loaded from the ini file at start, passed by reference to the
        /// options and language dialogs, and written back on close.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Holds the current language's texts; SetLanguage reloads it and reads every caption
        /// through EntryGetString with an English fallback.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Converter that PrepareConvert fills with settings and file names on the UI thread and
        /// ConvertLoop then drives from the worker thread.
        /// </summary>
        private ClassConvert m_tConvert;
        /// <summary>
        /// Message box used for the overwrite and failure prompts; it is rebuilt whenever the font,
        /// options or language change, so it uses the current settings.
        /// </summary>
        private FrmMessageBox m_tMsgBox;
        /// <summary>
        /// Worker thread running ConvertLoop; null or not alive means no conversion is running,
        /// which is what TimConvert_Tick polls for.
        /// </summary>
        private Thread m_tThread;
        /// <summary>
        /// Set just before the worker starts; TimConvert_Tick subtracts it from the current time to
        /// show elapsed time.
        /// </summary>
        private DateTime m_tStartTime;
        /// <summary>
        /// Format strings filled by SetLanguage; the two message strings take one argument each,
        /// {0}, for a count or a file name.
        /// </summary>
        private string m_sMFailedToConvert;
        private string m_sMFileExists;
        private string m_sMFilterAll;
        /// <summary>
        /// Kept true while minimized after being maximized, so the saved window position can still
        /// record the maximized state.
        /// </summary>
        private bool m_bWasMaximized;
        /// <summary>
        /// While true, CbbTargetFormat_TextChanged returns at once; it is set around code that
        /// rewrites combo box texts in bulk, so those changes do not rebuild the file list.
        /// </summary>
        private bool m_bRecentUpdate;
        /// <summary>
        /// True when a run was cancelled or had failures; it stops TimConvert_Tick from running the
        /// end action (close or shutdown) after the thread ends.
        /// </summary>
        private bool m_bConvertingStopped;
        #endregion

        #region Constructor
        public FrmQuickAudio()
        {
            // The designer layout must exist before the fields below are set; LisFiles_Resize can
            // fire during InitializeComponent, which is why it checks m_tOptions for null.
            InitializeComponent();
            m_tOptions = new ClassOptions();
            // Built with the charset default before the ini file is read; DialogInit passes the
            // loaded charset to it again later.
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            m_tConvert = new ClassConvert(m_tOptions.m_sCharsetInternal);
            m_tThread = null;
            m_bWasMaximized = false;
            m_bRecentUpdate = false;
            DialogInit();
        } // FrmQuickAudio
        #endregion

        #region Private Subroutines
        /// <summary>
        /// Setup order matters: folders and file paths first, then the ini file, then the language,
        /// window position, controls and fonts, and last the colors and tooltips from
        /// ApplySettings.
        /// </summary>
        private void DialogInit()
        {
            m_tOptions.m_sFileName = "";
            m_tOptions.InitHomeFolders(true);
            m_tOptions.m_sLicenseFile = m_tOptions.m_sHomeBase + ClassOptions.QUICKAUDIO_LICENSE_FILE;
            m_tOptions.m_sReadMeFile = m_tOptions.m_sHomeBase + ClassOptions.QUICKAUDIO_README_FILE;
            // Help menu entries for the license and readme files are hidden when those files are
            // missing, so their click handlers are only reachable when the file exists.
            if (File.Exists(m_tOptions.m_sLicenseFile) == false)
                MenLicense.Visible = false;
            if (File.Exists(m_tOptions.m_sReadMeFile) == false)
                MenReadMe.Visible = false;
            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.QUICKAUDIO_FILE;
            // Every option read below comes from this load; any value it leaves unset is whatever
            // ClassOptions sets by default.
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);
            // The ini file can change the internal charset, so the language object gets it again
            // here before any language file is loaded.
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);

            // Loads the language list and the language texts; it needs the home folder set above
            // to find the language files.
            SetLanguageMenu(m_tOptions.m_sLanguageName);
            
            m_tOptions.m_tWindowPos.SetToForm(this);
            m_tOptions.m_tFormColors.AddExcludedControlWithSubcontrols(TlbMain);

            string[] saMediaTypeArray = m_tOptions.GetFileExtensions();
            for (int iIndex = 0; iIndex < saMediaTypeArray.Length; iIndex++)
                CbbTargetFormat.Items.Add(saMediaTypeArray[iIndex]);
            CbbTargetFormat.Text = m_tOptions.m_sTargetFormat;
            CbbAudioBitrate.Text = m_tOptions.m_sAudioBitrate;
            CbbVideoBitrate.Text = m_tOptions.m_sVideoBitrate;

            // Setting Checked fires the CheckedChanged handlers, which enable the matching combo
            // boxes that the designer creates disabled.
            ChkFileName.Checked = m_tOptions.m_bEnableConvertFileName;
            m_tOptions.SetDataToComboBox(ref CbbFileName, m_tOptions.m_sConvertFileName, m_tOptions.m_sConvertFileNames);
            ChkFolder.Checked = m_tOptions.m_bEnableConvertFolder;
            m_tOptions.SetDataToComboBox(ref CbbFolder, m_tOptions.m_sConvertFolder, m_tOptions.m_sConvertFolders);

            ChkTitle.Checked = m_tOptions.m_bEnableConvertTitle;
            m_tOptions.SetDataToComboBox(ref CbbTitle, m_tOptions.m_sConvertTitle, m_tOptions.m_sConvertTitles);
            ChkArtist.Checked = m_tOptions.m_bEnableConvertArtist;
            m_tOptions.SetDataToComboBox(ref CbbArtist, m_tOptions.m_sConvertArtist, m_tOptions.m_sConvertArtists);
            ChkAlbum.Checked = m_tOptions.m_bEnableConvertAlbum;
            m_tOptions.SetDataToComboBox(ref CbbAlbum, m_tOptions.m_sConvertAlbum, m_tOptions.m_sConvertAlbums);
            ChkYear.Checked = m_tOptions.m_bEnableConvertYear;
            m_tOptions.SetDataToComboBox(ref CbbYear, m_tOptions.m_sConvertYear, m_tOptions.m_sConvertYears);
            // The view toggles are switched by calling their click handlers, which flip the menu
            // check; this works because the designer creates these items unchecked, so one flip
            // gives the saved state.
            if (m_tOptions.m_bShowConverter == true)
                MenShowConverter_Click(null, null);
            if (m_tOptions.m_bRemoveSuccessFiles == true)
                MenRemoveSuccess_Click(null, null);
            if (m_tOptions.m_bConvertSelectedOnly == true)
                MenConvertSelectedOnly_Click(null, null);
            // Falls back to "Do nothing" unless the saved index is one of the three entries the
            // designer creates; e.g. a stored 5 leaves index 0.
            CbbEndAction.SelectedIndex = 0;
            if ((m_tOptions.m_iEndAction >= 0) && (m_tOptions.m_iEndAction <= 2))
                CbbEndAction.SelectedIndex = m_tOptions.m_iEndAction;

            // With the built-in font, the designer font stays; otherwise the system icon-title
            // font is used, or a configured font with that as its fallback, and the result is
            // stored back into the options.
            if (m_tOptions.m_bUseBuildInFont == false)
            {
                if (m_tOptions.m_bUseFontSettings == false)
                    Font = SystemFonts.IconTitleFont;
                else
                    Font = m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);
                m_tOptions.m_tFont = Font;
            }
            this.MenMain.Font = SystemFonts.MenuFont;
            this.PopFiles.Font = this.MenMain.Font;
            // Created only after the form font is final, so the message box uses the same font.
            m_tMsgBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);

            // AutoSize is turned off so Height can be set, then back on; the values 59 and 35
            // match the designer's toolbar height and image size, scaled through CalcDPIValue.
            TlbMain.AutoSize = false;
            TlbMain.Height = m_tOptions.CalcDPIValue(59);
            TlbMain.ImageScalingSize = new Size(m_tOptions.CalcDPIValue(35), m_tOptions.CalcDPIValue(35));
            TlbMain.AutoSize = true;
            // Runs after SetLanguage, so the four tag combo boxes end up with the tag name
            // tooltips set here instead of the pattern help tooltip.
            ApplySettings();
        } // DialogInit

        private void ApplySettings()
        {
            // Recolors the form; TlbMain was added as an excluded control in DialogInit, so the
            // toolbar and its items keep their own look.
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            
            TolTip.SetToolTip(CbbTitle, m_tOptions.m_sTagTitle);
            TolTip.SetToolTip(CbbAlbum, m_tOptions.m_sTagAlbum);
            TolTip.SetToolTip(CbbArtist, m_tOptions.m_sTagArtist);
            TolTip.SetToolTip(CbbYear, m_tOptions.m_sTagYear);
        } // ApplySettings
        #endregion

        #region Event Procedures
        #region Event Procedures - Form
        /// <summary>
        /// Only a change to Normal clears the flag; minimizing keeps it, so a window minimized from
        /// maximized is still saved as maximized.
        /// </summary>
        private void FrmQuickAudio_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;
                return;
            }
            if ((WindowState != FormWindowState.Minimized) && (m_bWasMaximized == true))
                m_bWasMaximized = false;
        } // FrmQuickAudio_Resize

        private void FrmQuickAudio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a running conversion before settings are read and saved; with no thread
            // running it only resets the stop state and re-enables the controls.
            BtnStop_Click(null, null);
            m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);
            
            // The target format is not copied here because CbbTargetFormat_TextChanged stores it
            // in the options on every change.
            m_tOptions.m_sAudioBitrate = CbbAudioBitrate.Text;
            m_tOptions.m_sVideoBitrate = CbbVideoBitrate.Text;
            
            m_tOptions.m_bEnableConvertFileName = ChkFileName.Checked;
            // Each GetDataFromComboBox call stores the current text and the recent-entries list of
            // one combo box into the matching option fields.
            m_tOptions.GetDataFromComboBox(CbbFileName, ref m_tOptions.m_sConvertFileName, ref m_tOptions.m_sConvertFileNames);
            m_tOptions.m_bEnableConvertFolder = ChkFolder.Checked;
            m_tOptions.GetDataFromComboBox(CbbFolder, ref m_tOptions.m_sConvertFolder, ref m_tOptions.m_sConvertFolders);
            
            m_tOptions.m_bEnableConvertTitle = ChkTitle.Checked;
            m_tOptions.GetDataFromComboBox(CbbTitle, ref m_tOptions.m_sConvertTitle, ref m_tOptions.m_sConvertTitles);
            m_tOptions.m_bEnableConvertArtist = ChkArtist.Checked;
            m_tOptions.GetDataFromComboBox(CbbArtist, ref m_tOptions.m_sConvertArtist, ref m_tOptions.m_sConvertArtists);
            m_tOptions.m_bEnableConvertAlbum = ChkAlbum.Checked;
            m_tOptions.GetDataFromComboBox(CbbAlbum, ref m_tOptions.m_sConvertAlbum, ref m_tOptions.m_sConvertAlbums);
            m_tOptions.m_bEnableConvertYear = ChkYear.Checked;
            m_tOptions.GetDataFromComboBox(CbbYear, ref m_tOptions.m_sConvertYear, ref m_tOptions.m_sConvertYears);

            m_tOptions.m_iEndAction = CbbEndAction.SelectedIndex;

            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
        } // FrmQuickAudio_FormClosing

        private void FrmQuickAudio_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        } // FrmQuickAudio_DragEnter

        /// <summary>
        /// FileDrop data is a string array of paths; a drop with other data gives null and is
        /// ignored.
        /// </summary>
        private void FrmQuickAudio_DragDrop(object sender, DragEventArgs e)
        {
            string[] saFileNameArray = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (saFileNameArray == null)
                return;
            foreach (string sFileName in saFileNameArray)
            {
                // Paths with an extension ClassOptions does not accept, and paths that are not
                // existing files (folders included), are skipped without a message.
                if (m_tOptions.IsValidFileExtension(sFileName) == false)
                    continue;
                if (File.Exists(sFileName) == true)
                    this.AddFileToList(sFileName);
            }
            // Fills the new-name column for the added rows; AddFileToList leaves it empty.
            UpdateFileList();
        } // FrmQuickAudio_DragDrop
        #endregion

        #region Event Procedures - File
        private void MenAdd_Click(object sender, EventArgs e)
        {
            // m_sMFilterAll is the localized label passed to GetFileExtensionsAsFilter, so
            // SetLanguage must have run before the dialog opens.
            string sFilter = m_tOptions.GetFileExtensionsAsFilter(m_sMFilterAll);

            OpdFile.Filter = sFilter;
            if (OpdFile.ShowDialog() == DialogResult.OK)
            {
                // Files picked in the dialog are not checked against the valid extensions; only
                // duplicates are rejected by AddFileToList.
                for (int iIndex = 0; iIndex < OpdFile.FileNames.Length; iIndex++)
                    this.AddFileToList(OpdFile.FileNames[iIndex]);
                UpdateFileList();
            }
        } // MenAdd_Click

        private void MenRemove_Click(object sender, EventArgs e)
        {
            // MenFile is disabled during a conversion; the check matters because the Delete key,
            // the context menu and the toolbar button also reach this handler.
            if (MenFile.Enabled == false)
                return;
            this.LisFiles.BeginUpdate();
            for (int iIndex = 0; iIndex < LisFiles.Items.Count; iIndex++)
            {
                if (this.LisFiles.Items[iIndex].Selected == true)
                {
                    // After a removal the next row moves into the current index, so the index is
                    // stepped back; e.g. with rows 1 and 2 selected, row 1 is removed, the index
                    // goes back to 0, then to 1, which is the old row 2.
                    LisFiles.Items.RemoveAt(iIndex);
                    iIndex--;
                }
            }
            this.LisFiles.EndUpdate();
        } // MenRemove_Click

        private void MenClear_Click(object sender, EventArgs e)
        {
            // Drops any column sort set by LisFiles_ColumnClick, so files added later are not
            // placed by that sort.
            this.LisFiles.Sorting = SortOrder.None;
            this.LisFiles.ListViewItemSorter = null;
            this.LisFiles.BeginUpdate();
            LisFiles.Items.Clear();
            this.LisFiles.EndUpdate();
        } // MenClear_Click

        private void MenConvert_Click(object sender, EventArgs e)
        {
            if (MenFile.Enabled == false)
                return;
            // The File menu guard also covers the F6 shortcut, the context menu and the toolbar
            // button, which all call this handler.
            StartConvertLoop();
        } // MenConvert_Click

        private void MenProperties_Click(object sender, EventArgs e)
        {
            if (MenFile.Enabled == false)
                return;
            if ((LisFiles.SelectedItems != null) && (LisFiles.SelectedItems.Count > 0))
            {
                // Only the first selected row is shown; its output folder is the source file's
                // folder unless a non-empty target folder is enabled.
                string sPath = Path.GetDirectoryName(LisFiles.SelectedItems[0].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH].Text);
                if ((ChkFolder.Checked) && (CbbFolder.Text != ""))
                    sPath = CbbFolder.Text;
                // The dialog receives the list view and the row index rather than a copied value.
                FrmProperties dlgProperties = new FrmProperties(this.Font, m_tLanguage, m_tOptions, LisFiles, LisFiles.SelectedItems[0].Index, sPath);
                dlgProperties.ShowDialog();
            } //  if
        } // MenProperties_Click

        private void MenQuit_Click(object sender, EventArgs e)
        {
            Close();
        } // MenQuit_Click
        #endregion

        #region Event Procedures - Edit
        private void MenSelectAll_Click(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < LisFiles.Items.Count; iIndex++)
                LisFiles.Items[iIndex].Selected = true;
        } // MenSelectAll_Click

        private void MenInvertSelection_Click(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < LisFiles.Items.Count; iIndex++)
                LisFiles.Items[iIndex].Selected = !LisFiles.Items[iIndex].Selected;
        } // MenInvertSelection_Click

        /// <summary>
        /// The flag keeps the TextChanged handler from rebuilding the list while the file name
        /// combo box is emptied; the title combo box is reset to the %N% pattern instead of being
        /// emptied.
        /// </summary>
        private void MenClearRecentData_Click(object sender, EventArgs e)
        {
            m_bRecentUpdate = true;
            CbbFolder.Text = "";
            CbbFolder.Items.Clear();
            CbbFileName.Text = "";
            CbbFileName.Items.Clear();
            CbbTitle.Text = "%N%";
            CbbTitle.Items.Clear();
            CbbArtist.Text = "";
            CbbArtist.Items.Clear();
            CbbAlbum.Text = "";
            CbbAlbum.Items.Clear();
            CbbYear.Text = "";
            CbbYear.Items.Clear();
            m_bRecentUpdate = false;
        } // MenClearRecentData_Click
        #endregion

        #region Event Procedures - View
        private void MenShowConverter_Click(object sender, EventArgs e)
        {
            // The menu check is the source of truth; the option follows it so it is saved on close
            // and used by PrepareConvert.
            MenShowConverter.Checked = !MenShowConverter.Checked;
            m_tOptions.m_bShowConverter = MenShowConverter.Checked;
        } // MenShowConverter_Click

        private void MenRemoveSuccess_Click(object sender, EventArgs e)
        {
            MenRemoveSuccess.Checked = !MenRemoveSuccess.Checked;
            m_tOptions.m_bRemoveSuccessFiles = MenRemoveSuccess.Checked;
        } // MenRemoveSuccess_Click

        private void MenConvertSelectedOnly_Click(object sender, EventArgs e)
        {
            this.MenConvertSelectedOnly.Checked = !this.MenConvertSelectedOnly.Checked;
            // The toolbar button shares this handler, so menu item, button and option are switched
            // together and stay in step.
            this.BtnSelected.Checked = MenConvertSelectedOnly.Checked;
            this.m_tOptions.m_bConvertSelectedOnly = MenConvertSelectedOnly.Checked;
        } // MenConvertSelectedOnly_Click

        /// <summary>
        /// Unchecking fires the CheckedChanged handlers, which disable the combo boxes;
        /// ChkFileName's handler also rebuilds the new names.
        /// </summary>
        private void MenDisableFileNameFolder_Click(object sender, EventArgs e)
        {
            this.ChkFolder.Checked = false;
            this.ChkFileName.Checked = false;
        } // MenDisableFileNameFolder_Click

        private void MenDisableTags_Click(object sender, EventArgs e)
        {
            this.ChkTitle.Checked = false;
            this.ChkAlbum.Checked = false;
            this.ChkArtist.Checked = false;
            this.ChkYear.Checked = false;
        } // MenDisableTags_Click

        private void MenOptions_Click(object sender, EventArgs e)
        {
            // The options object is passed by reference, so the dialog works on the same settings
            // the form uses.
            FrmOptions dlgOptions = new FrmOptions(Font, m_tLanguage, ref m_tOptions);
            if (dlgOptions.ShowDialog() == DialogResult.OK)
            {
                Font = dlgOptions.Font;
                TlbMain.Font = dlgOptions.Font;
                // StoreOptions runs after the font is taken, and the message box and ApplySettings
                // come after it, so both use the stored values.
                dlgOptions.StoreOptions();
                m_tMsgBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this);
                ApplySettings();
            } // if
        } // MenOptions_Click

        /// <summary>
        /// Public, unlike the other handlers; on OK the new language file is remembered in the
        /// options and the captions are reloaded.
        /// </summary>
        public void MenLanguage_Click(object sender, EventArgs e)
        {
            FrmLanguage dlgLanguage = new FrmLanguage(this.Font, ref m_tOptions);

            if (dlgLanguage.ShowDialog() == DialogResult.OK)
            {
                m_tOptions.m_sLanguageFile = dlgLanguage.m_sCurrentLanguageFile;
                SetLanguage(m_tOptions.m_sLanguageFile);
                // Rebuilt so the message box uses the newly loaded language texts.
                m_tMsgBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this);
            }
        } // MenLanguage_Click
        #endregion
        
        #region Event Procedures - Help
        private void MenUsage_Click(object sender, EventArgs e)
        {
            FrmHelp dlgUsage = new FrmHelp(Font, m_tLanguage, m_tOptions);
            dlgUsage.ShowDialog();
        } // MenUsage_Click

        private void MenLicense_Click(object sender, EventArgs e)
        {
            // StartProcess is given the file path to open.
            m_tOptions.StartProcess(m_tOptions.m_sLicenseFile);
        } // MenLicense_Click

        private void MenReadMe_Click(object sender, EventArgs e)
        {
            m_tOptions.StartProcess(m_tOptions.m_sReadMeFile);
        } // MenReadMe_Click

        private void MenCheckUpdate_Click(object sender, EventArgs e)
        {
            // The target is the two constants joined, passed to StartProcess like the file paths
            // above.
            string sLink = ClassOptions.QUICKAUDIO_VERSION_CHECK_WEBLINK + ClassOptions.QUICKAUDIO_VERSION_CHECK;
            m_tOptions.StartProcess(sLink);
        } // MenCheckUpdate_Click

        private void MenInfo_Click(object sender, EventArgs e)
        {
            FrmInfo dlgInfo = new FrmInfo(Font, m_tLanguage, m_tOptions);
            dlgInfo.ShowDialog();
        } // MenInfo_Click
        #endregion
        
        #region Event Procedures - Controls
        #region Event Procedures - Controls - Buttons
        /// <summary>
        /// Walking from the top moves a block of selected rows up together, and a selected row at 0
        /// stays with the selected rows right below it; e.g. rows 0 and 2 selected end up as 0 and 1.
        /// </summary>
        private void BtnMoveUp_Click(object sender, EventArgs e)
        {
            for (int iIndex = 0; iIndex < LisFiles.Items.Count; iIndex++)
            {
                if ((LisFiles.Items[iIndex].Selected == true) && (iIndex != 0) && (LisFiles.Items[iIndex - 1].Selected == false))
                {
                    // SwapItem swaps the cell texts and icon, not the items themselves, so the
                    // selection stays at the old positions and is moved by hand in the next two
                    // lines.
                    SwapItem(iIndex, iIndex - 1);
                    LisFiles.Items[iIndex].Selected = false;
                    LisFiles.Items[iIndex - 1].Selected = true;
                }
            }
            // The counter in a name pattern follows list position, so the new names are rebuilt
            // after the rows move.
            UpdateFileList();
        } // BtnMoveUp_Click

        /// <summary>
        /// Walks from the bottom for the same reason; a selected last row stays put, with the
        /// selected rows right above it.
        /// </summary>
        private void BtnMoveDown_Click(object sender, EventArgs e)
        {
            for (int iIndex = LisFiles.Items.Count - 1; iIndex >= 0; iIndex--)
            {
                if ((LisFiles.Items[iIndex].Selected == true) && (iIndex < LisFiles.Items.Count-1) && (LisFiles.Items[iIndex + 1].Selected == false))
                {
                    // Same text swap as in BtnMoveUp_Click, with the selection moved one row down.
                    SwapItem(iIndex, iIndex +1);
                    LisFiles.Items[iIndex].Selected = false;
                    LisFiles.Items[iIndex + 1].Selected = true;
                }
            }
            UpdateFileList();
        } // BtnMoveDown_Click

        private void BtnFolderSelect_Click(object sender, EventArgs e)
        {
            string sSelectedPath;
            string sPath = this.CbbFolder.Text;
            
            // The dialog opens at the current target folder only when that folder exists;
            // otherwise it keeps its previous path.
            if (Directory.Exists(sPath) == true)
                this.FldFolder.SelectedPath = sPath;
            if (this.FldFolder.ShowDialog() == DialogResult.OK)
            {
                sSelectedPath = this.FldFolder.SelectedPath;
                this.CbbFolder.Text = sSelectedPath;
            } //  if
        } // BtnFolderSelect_Click

        private void BtnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The thread is aborted only while alive; a failure during abort still clears the
                // reference, so the form never keeps a finished or broken thread.
                if ((m_tThread != null) && (m_tThread.IsAlive == true))
                {
                    m_tThread.Abort();
                    m_tThread = null;
                }
            }
            catch (Exception)
            {
                m_tThread = null;
            }
            // Marking the run as stopped keeps TimConvert_Tick from starting the end action, and
            // the timer is turned off here as well.
            m_bConvertingStopped = true;
            TimConvert.Enabled = false;
            EnableButtons(true);
        } // BtnStop_Click
        #endregion
        
        #region Event Procedures - Controls - Listview
        private void LisFiles_Resize(object sender, EventArgs e)
        {
            int iWidth;
            
            // Resize can fire from InitializeComponent before the constructor creates m_tOptions.
            if (m_tOptions != null)
            {
                LisFiles.BeginUpdate();
                // The two visible columns split the width left after a DPI-scaled margin, and the
                // path column is kept at width 0; e.g. if CalcDPIValue(20) returns 20 and the list
                // is 552 wide, each column gets 266.
                iWidth = LisFiles.Width - m_tOptions.CalcDPIValue(20);
                LisFiles.Columns[ClassOptions.QUICKAUDIO_LISTVIEW_COLOLDNAME].Width = (int)(iWidth * 0.5);
                LisFiles.Columns[ClassOptions.QUICKAUDIO_LISTVIEW_COLNEWNAME].Width = (int)(iWidth * 0.5);
                LisFiles.Columns[ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH].Width = 0;
                LisFiles.EndUpdate();
                
                // The artist and year controls are placed at the middle of PnlFiles, and the four
                // tag combo boxes get the same width so both columns line up.
                ChkArtist.Left = PnlFiles.Width / 2 + m_tOptions.CalcDPIValue(5);
                CbbArtist.Left = ChkArtist.Left + m_tOptions.CalcDPIValue(120);
                CbbArtist.Width = PnlFiles.Width / 2 - m_tOptions.CalcDPIValue(165);
                ChkYear.Left = ChkArtist.Left;
                CbbYear.Left = CbbArtist.Left;
                CbbYear.Width = CbbArtist.Width;
                CbbTitle.Width = CbbArtist.Width;
                CbbAlbum.Width = CbbArtist.Width;
            } //  if
        } // LisFiles_Resize

        private void LisFiles_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all and Ctrl+Shift+A inverts the selection; Shift separates the two,
            // so the first test must exclude it.
            if ((e.Control == true) && (e.Shift == false) && (e.KeyCode == Keys.A))
            {
                MenSelectAll_Click(sender, e);
                return;
            }
            if ((e.Control == true) && (e.Shift == true) && (e.KeyCode == Keys.A))
            {
                MenInvertSelection_Click(sender, e);
                return;
            }
            // A plain Delete removes the selected files; MenRemove_Click itself refuses while a
            // conversion runs.
            if ((e.Control == false) && (e.Shift == false) && (e.KeyCode == Keys.Delete))
                MenRemove_Click(sender, e);
        } // LisFiles_KeyUp

        private void LisFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ClassItemCompare tItemCompare;
            
            // GetListViewSorter may return null, in which case the click is ignored.
            tItemCompare = m_tOptions.GetListViewSorter(LisFiles);
            if (tItemCompare != null)
            {
                // The sort compares the icon index as well as the column text.
                tItemCompare.Column.IncludeImageIndex = true;
                tItemCompare.SortListViewByColumnIndex(LisFiles, e.Column);
            }
        } // LisFiles_ColumnClick

        private void LisFiles_DoubleClick(object sender, EventArgs e)
        {
            // Opens the source file of the first selected row through StartProcess, using the
            // hidden path column.
            if ((LisFiles.SelectedItems != null) && (LisFiles.SelectedItems.Count > 0))
                m_tOptions.StartProcess(LisFiles.SelectedItems[0].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH].Text);
        } // LisFiles_DoubleClick
        #endregion
        
        #region Event Procedures - Controls - Combobox
        /// <summary>
        /// Also wired to CbbFileName's TextChanged, so editing the name pattern rebuilds the
        /// preview; in that case it still copies the target format text into the options.
        /// </summary>
        private void CbbTargetFormat_TextChanged(object sender, EventArgs e)
        {
            if (m_bRecentUpdate == true)
                return;
            // Stored on each change; FrmQuickAudio_FormClosing relies on this and does not copy
            // the target format itself.
            m_tOptions.m_sTargetFormat = CbbTargetFormat.Text;
            UpdateFileList();
        } // CbbTargetFormat_TextChanged
        #endregion
        
        #region Event Procedures - Controls - CheckBox
        private void ChkFileName_CheckedChanged(object sender, EventArgs e)
        {
            // Only the file name setting changes the new-name preview; folder and tag checkboxes
            // just enable their inputs.
            CbbFileName.Enabled = ChkFileName.Checked;
            this.UpdateFileList();
        } // ChkFileName_CheckedChanged

        private void ChkFolder_CheckedChanged(object sender, EventArgs e)
        {
            CbbFolder.Enabled = ChkFolder.Checked;
            BtnFolderSelect.Enabled = ChkFolder.Checked;
        } // ChkFolder_CheckedChanged

        private void ChkTitle_CheckedChanged(object sender, EventArgs e)
        {
            CbbTitle.Enabled = ChkTitle.Checked;
        } // ChkTitle_CheckedChanged

        private void ChkArtist_CheckedChanged(object sender, EventArgs e)
        {
            CbbArtist.Enabled = ChkArtist.Checked;
        } // ChkArtist_CheckedChanged

        private void ChkAlbum_CheckedChanged(object sender, EventArgs e)
        {
            CbbAlbum.Enabled = ChkAlbum.Checked;
        } // ChkAlbum_CheckedChanged

        private void ChkYear_CheckedChanged(object sender, EventArgs e)
        {
            CbbYear.Enabled = ChkYear.Checked;
        } // ChkYear_CheckedChanged
        #endregion
        
        #region Event Procedures - Controls - Timer
        private void TimConvert_Tick(object sender, EventArgs e)
        {
            // The elapsed span is turned into a DateTime only to format it; e.g. 3725 seconds
            // shows as 01:02:05.
            DateTime tTimeDiff = new DateTime((DateTime.Now.Subtract(m_tStartTime).Ticks));
            LblTime.Text = tTimeDiff.ToString("HH:mm:ss");

            // The tick interval is 1000 ms, so the end of the worker is noticed up to a second
            // late; only then are the controls restored and the end action considered.
            if ((m_tThread == null) || (m_tThread.IsAlive == false))
            {
                TimConvert.Enabled = false;
                EnableButtons(true);
                if (m_bConvertingStopped == false)
                	PerformEndAction();
            }
        } // TimConvert_Tick
        #endregion
        #endregion
        #endregion

        #region Private Subroutines
        /// <summary>
        /// Index 1 closes the form, and index 2 closes it only when PerformShutdown returns true;
        /// index 0 does nothing. A stopped run clears the flag and skips the action.
        /// </summary>
        private void PerformEndAction()
        {
            if (m_bConvertingStopped == true)
            {
                m_bConvertingStopped = false;
                return;
            }
            if (CbbEndAction.SelectedIndex == 1)
                Close();
            else if (CbbEndAction.SelectedIndex == 2)
            {
                if (m_tOptions.PerformShutdown() == true)
                    Close();
            }
        } // PerformEndAction
        
        /// <summary>
        /// Column 0 is the item's own Text plus its icon; the other columns are subitems.
        /// QUICKAUDIO_LISTVIEW_COLCOUNT must not exceed the number of subitems each row has, since
        /// AddFileToList creates them.
        /// </summary>
        private void SwapItem(int iFirst, int iLast)
        {
            string sTemp;
            int iTemp;

            for (int iIndex = 0; iIndex < ClassOptions.QUICKAUDIO_LISTVIEW_COLCOUNT; iIndex++)
            {
                if (iIndex == 0)
                {
                    sTemp = LisFiles.Items[iFirst].Text;
                    iTemp = LisFiles.Items[iFirst].ImageIndex;
                    LisFiles.Items[iFirst].Text = LisFiles.Items[iLast].Text;
                    LisFiles.Items[iLast].Text = sTemp;
                    LisFiles.Items[iFirst].ImageIndex = LisFiles.Items[iLast].ImageIndex;
                    LisFiles.Items[iLast].ImageIndex = iTemp;
                }
                else
                {
                    sTemp = LisFiles.Items[iFirst].SubItems[iIndex].Text;
                    LisFiles.Items[iFirst].SubItems[iIndex].Text = LisFiles.Items[iLast].SubItems[iIndex].Text;
                    LisFiles.Items[iLast].SubItems[iIndex].Text = sTemp;
                }
            }
        } // SwapItem

        /// <summary>
        /// Duplicates are found by comparing full paths ignoring case; a path already listed
        /// returns false and is not added.
        /// </summary>
        private bool AddFileToList(string sFileName)
        {
            string sTestFileName = sFileName.ToLower();
            string sLowerFileName;
            ListViewItem tItem;

            for (int iIndex = 0; iIndex < this.LisFiles.Items.Count; iIndex++)
            {
                sLowerFileName = LisFiles.Items[iIndex].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH].Text.ToLower();

                if (sLowerFileName == sTestFileName)
                    return false;
            }
            // Rows hold the file name, an empty new-name cell that UpdateFileList fills, and the
            // full path; this order must match the column constants used to read them.
            tItem = LisFiles.Items.Add(Path.GetFileName(sFileName));
            tItem.SubItems.Add("");
            tItem.SubItems.Add(sFileName);
            return true;
        } // AddFileToList

        /// <summary>
        /// One switch for conversion mode: false disables editing menus, panels, toolbar and
        /// context menu and shows the status panel with the stop button; the Help menu stays
        /// available.
        /// </summary>
        private void EnableButtons(bool bEnable)
        {
            TlbMain.Enabled = bEnable;
            PnlFiles.Enabled = bEnable;
            PnlFormat.Enabled = bEnable;
            PnlOptions.Enabled = bEnable;
            MenFile.Enabled = bEnable;
            MenEdit.Enabled = bEnable;
            MenView.Enabled = bEnable;
            PopFiles.Enabled = bEnable;
            PnlStatus.Visible = !bEnable;
        } // EnableButtons

        private void StartConvertLoop()
        {
            try
            {
                // A still-running earlier thread is aborted before a new one is made, so only one
                // worker runs at a time.
                if ((m_tThread != null) && (m_tThread.IsAlive == true))
                {
                    m_tThread.Abort();
                    m_tThread = null;
                }
                m_tThread = new Thread(new ThreadStart(ConvertLoop));
                // PrepareConvert reads the controls and must finish on the UI thread before the
                // worker starts; if it throws, the catch puts the controls back.
                PrepareConvert();
                EnableButtons(false);
                m_bConvertingStopped = false;
                m_tStartTime = DateTime.Now;
                TimConvert.Enabled = true;
                // Lets the disabled controls and status panel paint before the worker starts.
                Application.DoEvents();
                m_tThread.Start();
            }
            catch (Exception)
            {
                EnableButtons(true);
                TimConvert.Enabled = false;
                m_tThread = null;
            }
        } // StartConvertLoop
        #endregion
        
        #region Public Subroutines
        /// <summary>
        /// Copies every setting from the controls into m_tConvert; disabled options are passed as
        /// empty strings, e.g. an unchecked folder gives "" so output is not redirected.
        /// </summary>
        public void PrepareConvert()
        {
            string sFolder = "";
            string sTitle = "";
            string sArtist = "";
            string sAlbum = "";
            string sYear = "";
            string sFFMPEGLinux = "";
            string sParam;
            
            // Refreshes the new-name column first, so the names taken from the list view below
            // match the current pattern and format.
            UpdateFileList();
            m_tConvert.InitValues();
            m_tConvert.SetConvertParameters(CbbTargetFormat.Text, CbbAudioBitrate.Text, CbbVideoBitrate.Text);
            m_tConvert.SetAdditionalParameter(m_tOptions.m_sAdditionalParameter);
            if (ChkFolder.Checked == true)
                sFolder = CbbFolder.Text;
            m_tConvert.SetFileParameters(sFolder, ChkDeleteSourceFiles.Checked, MenRemoveSuccess.Checked, m_tOptions.m_bRecycleFiles);

            if (ChkTitle.Checked == true)
                sTitle = CbbTitle.Text;
            if (ChkArtist.Checked == true)
                sArtist = CbbArtist.Text;
            if (ChkAlbum.Checked == true)
                sAlbum = CbbAlbum.Text;
            if (ChkYear.Checked == true)
                sYear = CbbYear.Text;
            m_tConvert.SetTagParameters(m_tOptions.m_sTagTitle, m_tOptions.m_sTagArtist, m_tOptions.m_sTagAlbum, m_tOptions.m_sTagYear);
            m_tConvert.SetTagValues(sTitle, sArtist, sAlbum, sYear);

            // Takes either all rows or only the selected ones, depending on the
            // convert-selected-only option.
            m_tConvert.SetFileNamesFromListView(LisFiles, m_tOptions.m_bConvertSelectedOnly);

            string sFFMPEGPath = m_tOptions.m_sHomeBase + ClassOptions.QUICKAUDIO_FFMPEG_BINPATH + ClassOptions.QUICKAUDIO_FFMPEG_WINDOWS;
            // The path to the Windows binary is the default; with the Linux option, a custom path
            // wins over the bundled one unless it equals the default name.
            if (m_tOptions.m_bUseLinuxFFMPEG == true)
            {
                if (m_tOptions.m_sLinuxFFMPEGPath != ClassOptions.QUICKAUDIO_FFMPEG_LINUX)
                    sFFMPEGPath = m_tOptions.m_sLinuxFFMPEGPath;
                else
                    sFFMPEGPath = m_tOptions.m_sHomeBase + ClassOptions.QUICKAUDIO_FFMPEG_BINPATH + ClassOptions.QUICKAUDIO_FFMPEG_LINUX;
                // Runs the command in QUICKAUDIO_FFMPEG_LINUXCHMOD with
                // QUICKAUDIO_FFMPEG_LINUXCHMOD_VAL and the quoted path before the binary is used.
                sParam = ClassOptions.QUICKAUDIO_FFMPEG_LINUXCHMOD_VAL + " \"" + sFFMPEGPath + "\"";
                m_tOptions.DoCommand(ClassOptions.QUICKAUDIO_FFMPEG_LINUXCHMOD, sParam, false);
                sFFMPEGLinux = Path.GetFileName(sFFMPEGPath);
                sFFMPEGPath = Path.GetDirectoryName(sFFMPEGPath);
                // The path is rebuilt as folder, separator and "./" plus file name; e.g.
                // "/opt/x/ffmpeg" with a "/" separator becomes "/opt/x/./ffmpeg".
                sFFMPEGPath = sFFMPEGPath + m_tOptions.m_sPathSeparator + "./" + sFFMPEGLinux;
            } //  if
            m_tConvert.SetConverterFile(sFFMPEGPath, m_tOptions.m_bShowConverter);

            // The values just used go into the recent lists of their combo boxes.
            RememberComboBoxValues();
        } // PrepareConvert

        /// <summary>
        /// Runs on the worker thread; every control access goes through Invoke, which waits until
        /// the UI thread has run the delegate, so values set inside it, like tResult, are seen
        /// right after.
        /// </summary>
        private void ConvertLoop()
        {
            List<ConvertFile> ltFiles;
            string sSourceName;
            string sDestinationName;
            string sMessage;
            int iFailedCount = 0;
            // Kept across files, so a Yes-to-all or No-to-all answer holds for the rest of the
            // run, while Yes or No applies only to the current file.
            FrmMessageBox.MessageBoxResult tResult = FrmMessageBox.MessageBoxResult.MBR_NONE;

            try
            {
                ltFiles = m_tConvert.GetFileNames();
                this.Invoke((MethodInvoker)delegate { this.EnableButtons(false);});
                this.Invoke((MethodInvoker)delegate { this.PrbStatus.Maximum = ltFiles.Count; });
                this.Invoke((MethodInvoker)delegate { this.PrbStatus.Value = 0;});

                for (int iIndex = 0; iIndex < ltFiles.Count; iIndex++)
                {
                    sSourceName = ltFiles[iIndex].SourceName;
                    sDestinationName = ltFiles[iIndex].DestinationName;

                    // The counter advances before the file is handled, so skipped files count too;
                    // the first file shows as [1 / n].
                    this.Invoke((MethodInvoker)delegate {this.PrbStatus.Value++;});
                    this.Invoke((MethodInvoker)delegate {this.LblStatus.Text = "[" + this.PrbStatus.Value + " / " + this.PrbStatus.Maximum + "] ";});
                    this.Invoke((MethodInvoker)delegate {this.LblStatus.Text += Path.GetFileName(sSourceName) + " -> " + Path.GetFileName(sDestinationName);});

                    // A destination equal to the source is skipped and counted neither as done nor
                    // as failed.
                    if (sSourceName == sDestinationName)						// do not overwrite files accidently
                       continue;

                    if (File.Exists(sDestinationName) == true)					// ask for overwriting file
                    {
                        // When m_bOverwrite is false the user is asked (unless an earlier to-all
                        // answer stands); when true, the existing file is deleted without asking.
                        if (m_tOptions.m_bOverwrite == false)         			// do not ask
                        {
                            if (tResult == FrmMessageBox.MessageBoxResult.MBR_YESTOALL)
                            {  }
                            else if (tResult == FrmMessageBox.MessageBoxResult.MBR_NOTOALL)
                                continue;
                            else
                            {
                                sMessage = string.Format(m_sMFileExists, Path.GetFileName(sDestinationName));
                                this.Invoke((MethodInvoker)delegate { tResult = m_tMsgBox.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL);});
                                if ((tResult == FrmMessageBox.MessageBoxResult.MBR_NO) || (tResult == FrmMessageBox.MessageBoxResult.MBR_NOTOALL))
                                    continue;
                                else if (tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
                                {
                                    // Cancel ends the loop and marks the run as stopped, so no end
                                    // action follows.
                                    m_bConvertingStopped = true;
                                    break;
                                }
                            } //  if
                        } //  if
                        // A failed delete is ignored; the existence check that follows counts a
                        // file that is still there as failed and skips converting it.
                        try { File.Delete(sDestinationName); } catch (Exception) { }
                        if (File.Exists(sDestinationName) == true)
                        {
                        	iFailedCount++;
                            continue;
                        }
                    } //  if

                    // ConvertFile gets the 1-based list position; with the remove option, a
                    // converted file's row is taken out of the list by exact path.
                    if (m_tConvert.ConvertFile(sSourceName, sDestinationName, iIndex + 1) == false)
                        iFailedCount++;
                    else
                    {
                        if (m_tConvert.DoRemoveSuccessFiles() == true)
                        {
                            this.Invoke((MethodInvoker)delegate { RemoveFromFileList(sSourceName); });
                            continue;
                        } //  if
                    }
                }
                // Runs once after the loop: any failure marks the run as stopped and shows the
                // count, e.g. 2 failures give "Failed to convert 2 files.", and the controls are
                // re-enabled.
                this.Invoke((MethodInvoker)delegate
                {
                    if (iFailedCount > 0)
                    {
                        m_bConvertingStopped = true;
                        sMessage = string.Format(m_sMFailedToConvert, iFailedCount);
                        m_tMsgBox.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    } //  if
                    EnableButtons(true);
                });
            }
            catch (Exception)
            {
                // Any exception, including the one raised when the thread is aborted, ends the run
                // here with the controls re-enabled.
                this.Invoke((MethodInvoker)delegate { EnableButtons(true); });
            }
        } // ConvertLoop

        /// <summary>
        /// Removes the first row whose stored path equals the given one exactly, case included;
        /// returns false when no row matches.
        /// </summary>
        private bool RemoveFromFileList(string sPath)
        {
            string sItemPath;
            
            for (int iIndex = 0; iIndex < this.LisFiles.Items.Count; iIndex++)
            {
                sItemPath = LisFiles.Items[iIndex].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH].Text;
                if (sItemPath == sPath)
                {
                    LisFiles.Items.RemoveAt(iIndex);
                    return true;
                }
            }
            return false;
        } // RemoveFromFileList
        
        private void UpdateFileList()
        {
            // The format text is appended to the name as is, with no separator added, so any dot
            // must come from the combo box text.
            string sExtension = this.CbbTargetFormat.Text.ToLower();
            string sNewName;
            string sOldName;
            
            for (int iIndex = 0; iIndex < this.LisFiles.Items.Count; iIndex++)
            {
                sOldName = LisFiles.Items[iIndex].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH].Text;
                // A non-empty name pattern, when enabled, is passed to BuildNewName with the
                // 1-based row position as counter; otherwise the source name without its extension
                // is kept.
                if ((ChkFileName.Checked == true) && (CbbFileName.Text != ""))
                    sNewName = m_tConvert.BuildNewName(sOldName, CbbFileName.Text, iIndex + 1);
                else
                    sNewName = Path.GetFileNameWithoutExtension(sOldName);
                sNewName = sNewName + sExtension;
                this.LisFiles.Items[iIndex].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLNEWNAME].Text = sNewName;
            }
        } // UpdateFileList

        private void RememberComboBoxValues()
        {
            // The flag keeps the TextChanged handler of CbbFileName from rebuilding the list while
            // the recent lists are updated.
            m_bRecentUpdate = true;
            m_tOptions.AddRecentToComboBox(ref CbbFileName, CbbFileName.Text, true);
            m_tOptions.AddRecentToComboBox(ref CbbFolder, CbbFolder.Text, true);
            m_tOptions.AddRecentToComboBox(ref CbbTitle, CbbTitle.Text, true);
            m_tOptions.AddRecentToComboBox(ref CbbArtist, CbbArtist.Text, true);
            m_tOptions.AddRecentToComboBox(ref CbbAlbum, CbbAlbum.Text, true);
            m_tOptions.AddRecentToComboBox(ref CbbYear, CbbYear.Text, true);
            m_bRecentUpdate = false;
        } // RememberComboBoxValues

        private void SetLanguageMenu(string sDefLanguage)
        {
            string sLanguage = "";
            string sFilename = "";
            string sDefaultLanguage = "";
            ClassInit tLanguageList = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;

            // An empty argument leaves the choice to the default entry of the language list file.
            if (sDefLanguage != "")
                sDefaultLanguage = sDefLanguage;
            m_tOptions.m_sLanguageFile = "";
            // Loading with an empty file name first sets every caption, so the English fallbacks
            // are in place even if no language file loads below.
            SetLanguage("");
            if (tLanguageList.LoadFromFile(m_tOptions.m_sLanguagesFile, true) == true)
            {
                if (sDefaultLanguage == "")
                    sDefaultLanguage = tLanguageList.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
                if (m_tOptions.m_sLanguageFile == "")
                {
                    sLanguage = tLanguageList.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                    sFilename = tLanguageList.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
                    // Names and file names are read as parallel entries with EntryGetNextString;
                    // the scan ends at the first match or when either entry comes back empty.
                    while ((sLanguage != "") && (sFilename != ""))
                    {
                        if (sLanguage == sDefaultLanguage)
                        {
                            // The language file path is relative to the home folder; with no match
                            // it stays empty and the fallback captions remain.
                            m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + sFilename;
                            m_tOptions.m_sLanguageName = sDefaultLanguage;
                            break;
                        }
                        sLanguage = tLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                        sFilename = tLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                    }
                }
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        } // SetLanguageMenu

        /// <summary>
        /// Every caption is read with its English fallback, used when the loaded file has no such
        /// entry.
        /// </summary>
        private void SetLanguage(string sLanguageFile)
        {
            m_tLanguage.LoadFromFile(sLanguageFile, true);
			MenFile.Text = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
			MenAdd.Text = m_tLanguage.EntryGetString("FrmMain.MenAdd", "Add files");
			MenRemove.Text = m_tLanguage.EntryGetString("FrmMain.MenRemove", "Remove files");
			MenClear.Text = m_tLanguage.EntryGetString("FrmMain.MenClear", "Clear files");
            MenConvert.Text = m_tLanguage.EntryGetString("FrmMain.MenConvert", "Convert files");
            MenProperties.Text = m_tLanguage.EntryGetString("FrmMain.MenProperties", "Properties");
			MenQuit.Text = m_tLanguage.EntryGetString("FrmMain.MenQuit", "Quit");
            MenEdit.Text = m_tLanguage.EntryGetString("FrmMain.MenEdit", "Edit");
            MenSelectAll.Text = m_tLanguage.EntryGetString("FrmMain.MenSelectAll", "Select all");
            MenInvertSelection.Text = m_tLanguage.EntryGetString("FrmMain.MenInvertSelection", "Invert selection");
            MenClearRecentData.Text = m_tLanguage.EntryGetString("FrmMain.MenClearRecentData", "Clear recent data");
			MenView.Text = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
			MenShowConverter.Text = m_tLanguage.EntryGetString("FrmMain.MenShowConverter", "Show converter");
			MenRemoveSuccess.Text = m_tLanguage.EntryGetString("FrmMain.MenRemoveSuccess", "Remove successful files");
            MenConvertSelectedOnly.Text = m_tLanguage.EntryGetString("FrmMain.MenConvertSelectedOnly", "Convert selected only");
			MenDisableFileNameFolder.Text = m_tLanguage.EntryGetString("FrmMain.MenDisableFileNameFolder", "Disable filename/folder");
			MenDisableTags.Text = m_tLanguage.EntryGetString("FrmMain.MenDisableTags", "Disable tags");
			MenOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
			MenLanguage.Text = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");
			MenHelp.Text = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
			MenUsage.Text = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
			MenLicense.Text = m_tLanguage.EntryGetString("FrmMain.MenLicense", "License");
			MenReadMe.Text = m_tLanguage.EntryGetString("FrmMain.MenReadMe", "Changes");
			MenCheckUpdate.Text = m_tLanguage.EntryGetString("FrmMain.MenCheckUpdate", "Check update");
			MenInfo.Text = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");
			BtnMoveUp.Text = m_tLanguage.EntryGetString("FrmMain.BtnMoveUp", "Move up");
            BtnMoveDown.Text = m_tLanguage.EntryGetString("FrmMain.BtnMoveDown", "Move down");
            LisFiles.Columns[ClassOptions.QUICKAUDIO_LISTVIEW_COLOLDNAME].Text = m_tLanguage.EntryGetString("FrmMain.LisFiles0", "Old name");
            LisFiles.Columns[ClassOptions.QUICKAUDIO_LISTVIEW_COLNEWNAME].Text = m_tLanguage.EntryGetString("FrmMain.LisFiles1", "New name");
            LblTargetFormat.Text = m_tLanguage.EntryGetString("FrmMain.LblTargetFormat", "Target format");
			LblAudioBitrate.Text = m_tLanguage.EntryGetString("FrmMain.LblAudioBitrate", "Audio bitrate");
			LblVideoBitrate.Text = m_tLanguage.EntryGetString("FrmMain.LblVideoBitrate", "Video bitrate");
			ChkDeleteSourceFiles.Text = m_tLanguage.EntryGetString("FrmMain.ChkDeleteSourceFiles", "Delete source files");
            LblEndAction.Text = m_tLanguage.EntryGetString("FrmMain.LblEndAction", "After converting");
            // The three end action entries keep their positions, since PerformEndAction and
            // DialogInit use the indices 0 to 2.
            CbbEndAction.Items[0] = m_tLanguage.EntryGetString("FrmMain.CbbEndAction0", "Do nothing");
            CbbEndAction.Items[1] = m_tLanguage.EntryGetString("FrmMain.CbbEndAction1", "Close program");
            CbbEndAction.Items[2] = m_tLanguage.EntryGetString("FrmMain.CbbEndAction2", "Shutdown Windows");
            ChkFileName.Text = m_tLanguage.EntryGetString("FrmMain.ChkFileName", "Filename");
            ChkFolder.Text = m_tLanguage.EntryGetString("FrmMain.ChkFolder", "Folder");
			BtnFolderSelect.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderSelect", "Select");
			ChkTitle.Text = m_tLanguage.EntryGetString("FrmMain.ChkTitle", "Title");
			ChkArtist.Text = m_tLanguage.EntryGetString("FrmMain.ChkArtist", "Artist");
			ChkAlbum.Text = m_tLanguage.EntryGetString("FrmMain.ChkAlbum", "Album");
			ChkYear.Text = m_tLanguage.EntryGetString("FrmMain.ChkYear", "Year");
			BtnStop.Text = m_tLanguage.EntryGetString("FrmMain.BtnStop", "Stop");
			BtnSelected.Text = m_tLanguage.EntryGetString("FrmMain.BtnSelected", "Selected");

			m_sMFileExists = m_tLanguage.EntryGetString("FrmMain.m_sMFileExists", "File '{0}' already exists. Overwrite?");
			m_sMFailedToConvert = m_tLanguage.EntryGetString("FrmMain.m_sMFailedToConvert", "Failed to convert {0} files.");
			m_sMFilterAll = m_tLanguage.EntryGetString("FrmMain.m_sMFilterAll", "Media files");

            // These four combo boxes share one help text key; ApplySettings later replaces the
            // tooltips of the tag combo boxes with the tag names.
            TolTip.SetToolTip(CbbFileName, m_tLanguage.EntryGetString("FrmMain.CbbFileName", "%F% = folder, %N% = name, %C%...%CCCC% = counter"));
            TolTip.SetToolTip(CbbTitle, m_tLanguage.EntryGetString("FrmMain.CbbFileName", "%F% = folder, %N% = name, %C%...%CCCC% = counter"));
            TolTip.SetToolTip(CbbArtist, m_tLanguage.EntryGetString("FrmMain.CbbFileName", "%F% = folder, %N% = name, %C%...%CCCC% = counter"));
            TolTip.SetToolTip(CbbAlbum, m_tLanguage.EntryGetString("FrmMain.CbbFileName", "%F% = folder, %N% = name, %C%...%CCCC% = counter"));

            // Toolbar and context menu items copy the menu captions, so this must come after the
            // menu texts are set.
            this.BtnAdd.Text = this.MenAdd.Text;
            this.PopAdd.Text = this.MenAdd.Text;
            this.BtnRemove.Text = this.MenRemove.Text;
            this.PopRemove.Text = this.MenRemove.Text;
            this.BtnClear.Text = this.MenClear.Text;
            this.PopClear.Text = this.MenClear.Text;
            this.BtnConvert.Text = this.MenConvert.Text;
            this.PopConvert.Text = this.MenConvert.Text;
			this.BtnOptions.Text = this.MenOptions.Text;
            
            this.PopSelectAll.Text = this.MenSelectAll.Text;
            this.PopInvertSelection.Text = this.MenInvertSelection.Text;
            this.PopProperties.Text = this.MenProperties.Text;
        } // SetLanguage
        #endregion

        #region Message Loop
        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip, timer and context
        /// menu, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
