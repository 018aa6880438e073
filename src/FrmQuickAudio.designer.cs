namespace QuickAudio
{
    partial class FrmQuickAudio
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuickAudio));
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.MenClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenConvert = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.MenQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenClearRecentData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenShowConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRemoveSuccess = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.MenReadMe = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelpLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlStatus = new System.Windows.Forms.Panel();
            this.LblTime = new System.Windows.Forms.Label();
            this.BtnStop = new System.Windows.Forms.Button();
            this.PrbStatus = new System.Windows.Forms.ProgressBar();
            this.LblStatus = new System.Windows.Forms.Label();
            this.PnlFormat = new System.Windows.Forms.Panel();
            this.CbbEndAction = new System.Windows.Forms.ComboBox();
            this.LblEndAction = new System.Windows.Forms.Label();
            this.ChkDeleteSourceFiles = new System.Windows.Forms.CheckBox();
            this.CbbVideoBitrate = new System.Windows.Forms.ComboBox();
            this.LblVideoBitrate = new System.Windows.Forms.Label();
            this.CbbAudioBitrate = new System.Windows.Forms.ComboBox();
            this.LblAudioBitrate = new System.Windows.Forms.Label();
            this.CbbTargetFormat = new System.Windows.Forms.ComboBox();
            this.LblTargetFormat = new System.Windows.Forms.Label();
            this.PnlOptions = new System.Windows.Forms.Panel();
            this.ChkYear = new System.Windows.Forms.CheckBox();
            this.ChkAlbum = new System.Windows.Forms.CheckBox();
            this.ChkArtist = new System.Windows.Forms.CheckBox();
            this.ChkTitle = new System.Windows.Forms.CheckBox();
            this.CbbYear = new System.Windows.Forms.ComboBox();
            this.CbbTitle = new System.Windows.Forms.ComboBox();
            this.CbbAlbum = new System.Windows.Forms.ComboBox();
            this.CbbArtist = new System.Windows.Forms.ComboBox();
            this.ChkFolder = new System.Windows.Forms.CheckBox();
            this.ChkFileName = new System.Windows.Forms.CheckBox();
            this.BtnFolderSelect = new System.Windows.Forms.Button();
            this.CbbFolder = new System.Windows.Forms.ComboBox();
            this.CbbFileName = new System.Windows.Forms.ComboBox();
            this.PnlFiles = new System.Windows.Forms.Panel();
            this.BtnMoveDown = new System.Windows.Forms.Button();
            this.BtnMoveUp = new System.Windows.Forms.Button();
            this.LisFiles = new System.Windows.Forms.ListView();
            this.ColOldName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ColNewName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ColPath = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.PopFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.PopInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.PopRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.PopClear = new System.Windows.Forms.ToolStripMenuItem();
            this.PopConvert = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.PopProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.FldFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.TolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TimConvert = new System.Windows.Forms.Timer(this.components);
            this.MenDisableFileNameFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDisableTags = new System.Windows.Forms.ToolStripMenuItem();
            this.TlbMain = new System.Windows.Forms.ToolStrip();
            this.BtnAdd = new System.Windows.Forms.ToolStripButton();
            this.BtnRemove = new System.Windows.Forms.ToolStripButton();
            this.BtnClear = new System.Windows.Forms.ToolStripButton();
            this.BtnConvert = new System.Windows.Forms.ToolStripButton();
            this.BtnSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnSelected = new System.Windows.Forms.ToolStripButton();
            this.BtnOptions = new System.Windows.Forms.ToolStripButton();
            this.MenConvertSelectedOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenMain.SuspendLayout();
            this.PnlStatus.SuspendLayout();
            this.PnlFormat.SuspendLayout();
            this.PnlOptions.SuspendLayout();
            this.PnlFiles.SuspendLayout();
            this.PopFiles.SuspendLayout();
            this.TlbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit,
            this.MenView,
            this.MenHelp});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(781, 25);
            this.MenMain.TabIndex = 0;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenAdd,
            this.MenRemove,
            this.MenClear,
            this.MenConvert,
            this.MenFileLine01,
            this.MenProperties,
            this.MenQuit});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(39, 21);
            this.MenFile.Text = "File";
            // 
            // MenAdd
            // 
            this.MenAdd.Name = "MenAdd";
            this.MenAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.MenAdd.Size = new System.Drawing.Size(186, 22);
            this.MenAdd.Text = "Add";
            this.MenAdd.Click += new System.EventHandler(this.MenAdd_Click);
            // 
            // MenRemove
            // 
            this.MenRemove.Name = "MenRemove";
            this.MenRemove.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control);
            this.MenRemove.Size = new System.Drawing.Size(186, 22);
            this.MenRemove.Text = "Remove";
            this.MenRemove.Click += new System.EventHandler(this.MenRemove_Click);
            // 
            // MenClear
            // 
            this.MenClear.Name = "MenClear";
            this.MenClear.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.MenClear.Size = new System.Drawing.Size(186, 22);
            this.MenClear.Text = "Clear";
            this.MenClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // MenConvert
            // 
            this.MenConvert.Name = "MenConvert";
            this.MenConvert.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.MenConvert.Size = new System.Drawing.Size(186, 22);
            this.MenConvert.Text = "Convert";
            this.MenConvert.Click += new System.EventHandler(this.MenConvert_Click);
            // 
            // MenFileLine01
            // 
            this.MenFileLine01.Name = "MenFileLine01";
            this.MenFileLine01.Size = new System.Drawing.Size(183, 6);
            // 
            // MenProperties
            // 
            this.MenProperties.Name = "MenProperties";
            this.MenProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.MenProperties.Size = new System.Drawing.Size(186, 22);
            this.MenProperties.Text = "Properties";
            this.MenProperties.Click += new System.EventHandler(this.MenProperties_Click);
            // 
            // MenQuit
            // 
            this.MenQuit.Name = "MenQuit";
            this.MenQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.MenQuit.Size = new System.Drawing.Size(186, 22);
            this.MenQuit.Text = "Quit";
            this.MenQuit.Click += new System.EventHandler(this.MenQuit_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectAll,
            this.MenInvertSelection,
            this.MenEditLine01,
            this.MenClearRecentData});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(42, 21);
            this.MenEdit.Text = "Edit";
            // 
            // MenSelectAll
            // 
            this.MenSelectAll.Name = "MenSelectAll";
            this.MenSelectAll.Size = new System.Drawing.Size(180, 22);
            this.MenSelectAll.Text = "Select all";
            this.MenSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // MenInvertSelection
            // 
            this.MenInvertSelection.Name = "MenInvertSelection";
            this.MenInvertSelection.Size = new System.Drawing.Size(180, 22);
            this.MenInvertSelection.Text = "Invert selection";
            this.MenInvertSelection.Click += new System.EventHandler(this.MenInvertSelection_Click);
            // 
            // MenEditLine01
            // 
            this.MenEditLine01.Name = "MenEditLine01";
            this.MenEditLine01.Size = new System.Drawing.Size(177, 6);
            // 
            // MenClearRecentData
            // 
            this.MenClearRecentData.Name = "MenClearRecentData";
            this.MenClearRecentData.Size = new System.Drawing.Size(180, 22);
            this.MenClearRecentData.Text = "Clear recent data";
            this.MenClearRecentData.Click += new System.EventHandler(this.MenClearRecentData_Click);
            // 
            // MenView
            // 
            this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenShowConverter,
            this.MenRemoveSuccess,
            this.MenConvertSelectedOnly,
            this.MenViewLine01,
            this.MenDisableFileNameFolder,
            this.MenDisableTags,
            this.MenViewLine02,
            this.MenOptions,
            this.MenLanguage});
            this.MenView.Name = "MenView";
            this.MenView.Size = new System.Drawing.Size(47, 21);
            this.MenView.Text = "View";
            // 
            // MenShowConverter
            // 
            this.MenShowConverter.Name = "MenShowConverter";
            this.MenShowConverter.Size = new System.Drawing.Size(212, 22);
            this.MenShowConverter.Text = "Show converter";
            this.MenShowConverter.Click += new System.EventHandler(this.MenShowConverter_Click);
            // 
            // MenRemoveSuccess
            // 
            this.MenRemoveSuccess.Name = "MenRemoveSuccess";
            this.MenRemoveSuccess.Size = new System.Drawing.Size(212, 22);
            this.MenRemoveSuccess.Text = "Remove successful files";
            this.MenRemoveSuccess.Click += new System.EventHandler(this.MenRemoveSuccess_Click);
            // 
            // MenViewLine01
            // 
            this.MenViewLine01.Name = "MenViewLine01";
            this.MenViewLine01.Size = new System.Drawing.Size(209, 6);
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Size = new System.Drawing.Size(212, 22);
            this.MenOptions.Text = "Options";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Size = new System.Drawing.Size(212, 22);
            this.MenLanguage.Text = "Language";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenLicense,
            this.MenReadMe,
            this.MenCheckUpdate,
            this.MenHelpLine01,
            this.MenInfo});
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Size = new System.Drawing.Size(26, 21);
            this.MenHelp.Text = "?";
            // 
            // MenUsage
            // 
            this.MenUsage.Name = "MenUsage";
            this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenUsage.Size = new System.Drawing.Size(176, 22);
            this.MenUsage.Text = "Usage";
            this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
            // 
            // MenLicense
            // 
            this.MenLicense.Name = "MenLicense";
            this.MenLicense.Size = new System.Drawing.Size(176, 22);
            this.MenLicense.Text = "License";
            this.MenLicense.Click += new System.EventHandler(this.MenLicense_Click);
            // 
            // MenReadMe
            // 
            this.MenReadMe.Name = "MenReadMe";
            this.MenReadMe.Size = new System.Drawing.Size(176, 22);
            this.MenReadMe.Text = "Changes";
            this.MenReadMe.Click += new System.EventHandler(this.MenReadMe_Click);
            // 
            // MenCheckUpdate
            // 
            this.MenCheckUpdate.Name = "MenCheckUpdate";
            this.MenCheckUpdate.Size = new System.Drawing.Size(176, 22);
            this.MenCheckUpdate.Text = "Check for update";
            this.MenCheckUpdate.Click += new System.EventHandler(this.MenCheckUpdate_Click);
            // 
            // MenHelpLine01
            // 
            this.MenHelpLine01.Name = "MenHelpLine01";
            this.MenHelpLine01.Size = new System.Drawing.Size(173, 6);
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Size = new System.Drawing.Size(176, 22);
            this.MenInfo.Text = "Info";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // PnlStatus
            // 
            this.PnlStatus.Controls.Add(this.LblTime);
            this.PnlStatus.Controls.Add(this.BtnStop);
            this.PnlStatus.Controls.Add(this.PrbStatus);
            this.PnlStatus.Controls.Add(this.LblStatus);
            this.PnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlStatus.Location = new System.Drawing.Point(0, 405);
            this.PnlStatus.Name = "PnlStatus";
            this.PnlStatus.Size = new System.Drawing.Size(781, 65);
            this.PnlStatus.TabIndex = 1;
            this.PnlStatus.Visible = false;
            // 
            // LblTime
            // 
            this.LblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTime.AutoSize = true;
            this.LblTime.Location = new System.Drawing.Point(598, 12);
            this.LblTime.Name = "LblTime";
            this.LblTime.Size = new System.Drawing.Size(55, 15);
            this.LblTime.TabIndex = 3;
            this.LblTime.Text = "00:00:00";
            // 
            // BtnStop
            // 
            this.BtnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnStop.Location = new System.Drawing.Point(669, 31);
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(100, 25);
            this.BtnStop.TabIndex = 2;
            this.BtnStop.Text = "Stop";
            this.BtnStop.UseVisualStyleBackColor = true;
            this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // PrbStatus
            // 
            this.PrbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrbStatus.Location = new System.Drawing.Point(12, 42);
            this.PrbStatus.Name = "PrbStatus";
            this.PrbStatus.Size = new System.Drawing.Size(641, 14);
            this.PrbStatus.TabIndex = 1;
            // 
            // LblStatus
            // 
            this.LblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblStatus.Location = new System.Drawing.Point(12, 12);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(569, 24);
            this.LblStatus.TabIndex = 0;
            this.LblStatus.Text = "...";
            // 
            // PnlFormat
            // 
            this.PnlFormat.BackColor = System.Drawing.Color.White;
            this.PnlFormat.Controls.Add(this.CbbEndAction);
            this.PnlFormat.Controls.Add(this.LblEndAction);
            this.PnlFormat.Controls.Add(this.ChkDeleteSourceFiles);
            this.PnlFormat.Controls.Add(this.CbbVideoBitrate);
            this.PnlFormat.Controls.Add(this.LblVideoBitrate);
            this.PnlFormat.Controls.Add(this.CbbAudioBitrate);
            this.PnlFormat.Controls.Add(this.LblAudioBitrate);
            this.PnlFormat.Controls.Add(this.CbbTargetFormat);
            this.PnlFormat.Controls.Add(this.LblTargetFormat);
            this.PnlFormat.Dock = System.Windows.Forms.DockStyle.Right;
            this.PnlFormat.Location = new System.Drawing.Point(552, 84);
            this.PnlFormat.Name = "PnlFormat";
            this.PnlFormat.Size = new System.Drawing.Size(229, 321);
            this.PnlFormat.TabIndex = 3;
            // 
            // CbbEndAction
            // 
            this.CbbEndAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbEndAction.FormattingEnabled = true;
            this.CbbEndAction.Items.AddRange(new object[] {
            "Do nothing",
            "Close program",
            "Shutdown Windows"});
            this.CbbEndAction.Location = new System.Drawing.Point(13, 288);
            this.CbbEndAction.Name = "CbbEndAction";
            this.CbbEndAction.Size = new System.Drawing.Size(204, 23);
            this.CbbEndAction.TabIndex = 8;
            // 
            // LblEndAction
            // 
            this.LblEndAction.AutoSize = true;
            this.LblEndAction.Location = new System.Drawing.Point(10, 262);
            this.LblEndAction.Name = "LblEndAction";
            this.LblEndAction.Size = new System.Drawing.Size(90, 15);
            this.LblEndAction.TabIndex = 7;
            this.LblEndAction.Text = "After converting";
            // 
            // ChkDeleteSourceFiles
            // 
            this.ChkDeleteSourceFiles.AutoSize = true;
            this.ChkDeleteSourceFiles.Location = new System.Drawing.Point(13, 224);
            this.ChkDeleteSourceFiles.Name = "ChkDeleteSourceFiles";
            this.ChkDeleteSourceFiles.Size = new System.Drawing.Size(127, 19);
            this.ChkDeleteSourceFiles.TabIndex = 6;
            this.ChkDeleteSourceFiles.Text = "Delete source files";
            this.ChkDeleteSourceFiles.UseVisualStyleBackColor = true;
            // 
            // CbbVideoBitrate
            // 
            this.CbbVideoBitrate.AutoCompleteCustomSource.AddRange(new string[] {
            "600",
            "800",
            "1000",
            "1200",
            "1500",
            "2000",
            "4000",
            "6000"});
            this.CbbVideoBitrate.FormattingEnabled = true;
            this.CbbVideoBitrate.Items.AddRange(new object[] {
            "400",
            "600",
            "800",
            "1000",
            "1200",
            "1500",
            "2000",
            "3000",
            "4000",
            "6000"});
            this.CbbVideoBitrate.Location = new System.Drawing.Point(9, 181);
            this.CbbVideoBitrate.Name = "CbbVideoBitrate";
            this.CbbVideoBitrate.Size = new System.Drawing.Size(77, 23);
            this.CbbVideoBitrate.TabIndex = 5;
            // 
            // LblVideoBitrate
            // 
            this.LblVideoBitrate.AutoSize = true;
            this.LblVideoBitrate.Location = new System.Drawing.Point(11, 154);
            this.LblVideoBitrate.Name = "LblVideoBitrate";
            this.LblVideoBitrate.Size = new System.Drawing.Size(75, 15);
            this.LblVideoBitrate.TabIndex = 4;
            this.LblVideoBitrate.Text = "Video bitrate";
            // 
            // CbbAudioBitrate
            // 
            this.CbbAudioBitrate.AutoCompleteCustomSource.AddRange(new string[] {
            "32",
            "40",
            "48",
            "56",
            "64",
            "80",
            "96",
            "112",
            "128",
            "160",
            "192",
            "224",
            "256",
            "320"});
            this.CbbAudioBitrate.FormattingEnabled = true;
            this.CbbAudioBitrate.Items.AddRange(new object[] {
            "32",
            "40",
            "48",
            "56",
            "64",
            "80",
            "96",
            "112",
            "128",
            "160",
            "192",
            "224",
            "256",
            "320"});
            this.CbbAudioBitrate.Location = new System.Drawing.Point(9, 107);
            this.CbbAudioBitrate.Name = "CbbAudioBitrate";
            this.CbbAudioBitrate.Size = new System.Drawing.Size(77, 23);
            this.CbbAudioBitrate.TabIndex = 3;
            // 
            // LblAudioBitrate
            // 
            this.LblAudioBitrate.AutoSize = true;
            this.LblAudioBitrate.Location = new System.Drawing.Point(6, 80);
            this.LblAudioBitrate.Name = "LblAudioBitrate";
            this.LblAudioBitrate.Size = new System.Drawing.Size(75, 15);
            this.LblAudioBitrate.TabIndex = 2;
            this.LblAudioBitrate.Text = "Audio bitrate";
            // 
            // CbbTargetFormat
            // 
            this.CbbTargetFormat.FormattingEnabled = true;
            this.CbbTargetFormat.Location = new System.Drawing.Point(9, 42);
            this.CbbTargetFormat.Name = "CbbTargetFormat";
            this.CbbTargetFormat.Size = new System.Drawing.Size(77, 23);
            this.CbbTargetFormat.TabIndex = 1;
            this.CbbTargetFormat.TextChanged += new System.EventHandler(this.CbbTargetFormat_TextChanged);
            // 
            // LblTargetFormat
            // 
            this.LblTargetFormat.AutoSize = true;
            this.LblTargetFormat.Location = new System.Drawing.Point(6, 10);
            this.LblTargetFormat.Name = "LblTargetFormat";
            this.LblTargetFormat.Size = new System.Drawing.Size(80, 15);
            this.LblTargetFormat.TabIndex = 0;
            this.LblTargetFormat.Text = "Target format";
            // 
            // PnlOptions
            // 
            this.PnlOptions.BackColor = System.Drawing.Color.White;
            this.PnlOptions.Controls.Add(this.ChkYear);
            this.PnlOptions.Controls.Add(this.ChkAlbum);
            this.PnlOptions.Controls.Add(this.ChkArtist);
            this.PnlOptions.Controls.Add(this.ChkTitle);
            this.PnlOptions.Controls.Add(this.CbbYear);
            this.PnlOptions.Controls.Add(this.CbbTitle);
            this.PnlOptions.Controls.Add(this.CbbAlbum);
            this.PnlOptions.Controls.Add(this.CbbArtist);
            this.PnlOptions.Controls.Add(this.ChkFolder);
            this.PnlOptions.Controls.Add(this.ChkFileName);
            this.PnlOptions.Controls.Add(this.BtnFolderSelect);
            this.PnlOptions.Controls.Add(this.CbbFolder);
            this.PnlOptions.Controls.Add(this.CbbFileName);
            this.PnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlOptions.Location = new System.Drawing.Point(0, 256);
            this.PnlOptions.Name = "PnlOptions";
            this.PnlOptions.Size = new System.Drawing.Size(552, 149);
            this.PnlOptions.TabIndex = 4;
            // 
            // ChkYear
            // 
            this.ChkYear.AutoSize = true;
            this.ChkYear.Location = new System.Drawing.Point(280, 118);
            this.ChkYear.Name = "ChkYear";
            this.ChkYear.Size = new System.Drawing.Size(51, 19);
            this.ChkYear.TabIndex = 16;
            this.ChkYear.Text = "Year";
            this.ChkYear.UseVisualStyleBackColor = true;
            this.ChkYear.CheckedChanged += new System.EventHandler(this.ChkYear_CheckedChanged);
            // 
            // ChkAlbum
            // 
            this.ChkAlbum.AutoSize = true;
            this.ChkAlbum.Location = new System.Drawing.Point(15, 116);
            this.ChkAlbum.Name = "ChkAlbum";
            this.ChkAlbum.Size = new System.Drawing.Size(61, 19);
            this.ChkAlbum.TabIndex = 15;
            this.ChkAlbum.Text = "Album";
            this.ChkAlbum.UseVisualStyleBackColor = true;
            this.ChkAlbum.CheckedChanged += new System.EventHandler(this.ChkAlbum_CheckedChanged);
            // 
            // ChkArtist
            // 
            this.ChkArtist.AutoSize = true;
            this.ChkArtist.Location = new System.Drawing.Point(280, 82);
            this.ChkArtist.Name = "ChkArtist";
            this.ChkArtist.Size = new System.Drawing.Size(52, 19);
            this.ChkArtist.TabIndex = 14;
            this.ChkArtist.Text = "Artist";
            this.ChkArtist.UseVisualStyleBackColor = true;
            this.ChkArtist.CheckedChanged += new System.EventHandler(this.ChkArtist_CheckedChanged);
            // 
            // ChkTitle
            // 
            this.ChkTitle.AutoSize = true;
            this.ChkTitle.Location = new System.Drawing.Point(15, 82);
            this.ChkTitle.Name = "ChkTitle";
            this.ChkTitle.Size = new System.Drawing.Size(49, 19);
            this.ChkTitle.TabIndex = 13;
            this.ChkTitle.Text = "Title";
            this.ChkTitle.UseVisualStyleBackColor = true;
            this.ChkTitle.CheckedChanged += new System.EventHandler(this.ChkTitle_CheckedChanged);
            // 
            // CbbYear
            // 
            this.CbbYear.Enabled = false;
            this.CbbYear.FormattingEnabled = true;
            this.CbbYear.Location = new System.Drawing.Point(400, 114);
            this.CbbYear.Name = "CbbYear";
            this.CbbYear.Size = new System.Drawing.Size(75, 23);
            this.CbbYear.TabIndex = 12;
            // 
            // CbbTitle
            // 
            this.CbbTitle.Enabled = false;
            this.CbbTitle.FormattingEnabled = true;
            this.CbbTitle.Location = new System.Drawing.Point(136, 80);
            this.CbbTitle.Name = "CbbTitle";
            this.CbbTitle.Size = new System.Drawing.Size(133, 23);
            this.CbbTitle.TabIndex = 6;
            // 
            // CbbAlbum
            // 
            this.CbbAlbum.Enabled = false;
            this.CbbAlbum.FormattingEnabled = true;
            this.CbbAlbum.Location = new System.Drawing.Point(136, 114);
            this.CbbAlbum.Name = "CbbAlbum";
            this.CbbAlbum.Size = new System.Drawing.Size(133, 23);
            this.CbbAlbum.TabIndex = 10;
            // 
            // CbbArtist
            // 
            this.CbbArtist.Enabled = false;
            this.CbbArtist.FormattingEnabled = true;
            this.CbbArtist.Location = new System.Drawing.Point(400, 80);
            this.CbbArtist.Name = "CbbArtist";
            this.CbbArtist.Size = new System.Drawing.Size(145, 23);
            this.CbbArtist.TabIndex = 8;
            // 
            // ChkFolder
            // 
            this.ChkFolder.AutoSize = true;
            this.ChkFolder.Location = new System.Drawing.Point(15, 50);
            this.ChkFolder.Name = "ChkFolder";
            this.ChkFolder.Size = new System.Drawing.Size(61, 19);
            this.ChkFolder.TabIndex = 2;
            this.ChkFolder.Text = "Folder";
            this.ChkFolder.UseVisualStyleBackColor = true;
            this.ChkFolder.CheckedChanged += new System.EventHandler(this.ChkFolder_CheckedChanged);
            // 
            // ChkFileName
            // 
            this.ChkFileName.AutoSize = true;
            this.ChkFileName.Location = new System.Drawing.Point(15, 13);
            this.ChkFileName.Name = "ChkFileName";
            this.ChkFileName.Size = new System.Drawing.Size(78, 19);
            this.ChkFileName.TabIndex = 0;
            this.ChkFileName.Text = "Filename";
            this.ChkFileName.UseVisualStyleBackColor = true;
            this.ChkFileName.CheckedChanged += new System.EventHandler(this.ChkFileName_CheckedChanged);
            // 
            // BtnFolderSelect
            // 
            this.BtnFolderSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFolderSelect.Enabled = false;
            this.BtnFolderSelect.Location = new System.Drawing.Point(446, 44);
            this.BtnFolderSelect.Name = "BtnFolderSelect";
            this.BtnFolderSelect.Size = new System.Drawing.Size(100, 25);
            this.BtnFolderSelect.TabIndex = 4;
            this.BtnFolderSelect.Text = "Select";
            this.BtnFolderSelect.UseVisualStyleBackColor = true;
            this.BtnFolderSelect.Click += new System.EventHandler(this.BtnFolderSelect_Click);
            // 
            // CbbFolder
            // 
            this.CbbFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbFolder.Enabled = false;
            this.CbbFolder.FormattingEnabled = true;
            this.CbbFolder.Location = new System.Drawing.Point(214, 44);
            this.CbbFolder.Name = "CbbFolder";
            this.CbbFolder.Size = new System.Drawing.Size(217, 23);
            this.CbbFolder.TabIndex = 3;
            // 
            // CbbFileName
            // 
            this.CbbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbFileName.Enabled = false;
            this.CbbFileName.FormattingEnabled = true;
            this.CbbFileName.Location = new System.Drawing.Point(214, 11);
            this.CbbFileName.Name = "CbbFileName";
            this.CbbFileName.Size = new System.Drawing.Size(332, 23);
            this.CbbFileName.TabIndex = 1;
            this.CbbFileName.TextChanged += new System.EventHandler(this.CbbTargetFormat_TextChanged);
            // 
            // PnlFiles
            // 
            this.PnlFiles.BackColor = System.Drawing.Color.White;
            this.PnlFiles.Controls.Add(this.BtnMoveDown);
            this.PnlFiles.Controls.Add(this.BtnMoveUp);
            this.PnlFiles.Controls.Add(this.LisFiles);
            this.PnlFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlFiles.Location = new System.Drawing.Point(0, 84);
            this.PnlFiles.Name = "PnlFiles";
            this.PnlFiles.Size = new System.Drawing.Size(552, 172);
            this.PnlFiles.TabIndex = 5;
            // 
            // BtnMoveDown
            // 
            this.BtnMoveDown.Location = new System.Drawing.Point(135, 5);
            this.BtnMoveDown.Name = "BtnMoveDown";
            this.BtnMoveDown.Size = new System.Drawing.Size(117, 25);
            this.BtnMoveDown.TabIndex = 2;
            this.BtnMoveDown.Text = "Move down";
            this.BtnMoveDown.UseVisualStyleBackColor = true;
            this.BtnMoveDown.Click += new System.EventHandler(this.BtnMoveDown_Click);
            // 
            // BtnMoveUp
            // 
            this.BtnMoveUp.Location = new System.Drawing.Point(12, 5);
            this.BtnMoveUp.Name = "BtnMoveUp";
            this.BtnMoveUp.Size = new System.Drawing.Size(117, 25);
            this.BtnMoveUp.TabIndex = 1;
            this.BtnMoveUp.Text = "Move up";
            this.BtnMoveUp.UseVisualStyleBackColor = true;
            this.BtnMoveUp.Click += new System.EventHandler(this.BtnMoveUp_Click);
            // 
            // LisFiles
            // 
            this.LisFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LisFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColOldName,
            this.ColNewName,
            this.ColPath});
            this.LisFiles.ContextMenuStrip = this.PopFiles;
            this.LisFiles.HideSelection = false;
            this.LisFiles.Location = new System.Drawing.Point(0, 35);
            this.LisFiles.Name = "LisFiles";
            this.LisFiles.Size = new System.Drawing.Size(552, 137);
            this.LisFiles.TabIndex = 0;
            this.LisFiles.UseCompatibleStateImageBehavior = false;
            this.LisFiles.View = System.Windows.Forms.View.Details;
            this.LisFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisFiles_ColumnClick);
            this.LisFiles.DoubleClick += new System.EventHandler(this.LisFiles_DoubleClick);
            this.LisFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisFiles_KeyUp);
            this.LisFiles.Resize += new System.EventHandler(this.LisFiles_Resize);
            // 
            // ColOldName
            // 
            this.ColOldName.Text = "Old name";
            this.ColOldName.Width = 160;
            // 
            // ColNewName
            // 
            this.ColNewName.Text = "New name";
            this.ColNewName.Width = 160;
            // 
            // ColPath
            // 
            this.ColPath.Text = "Path";
            this.ColPath.Width = 0;
            // 
            // PopFiles
            // 
            this.PopFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopSelectAll,
            this.PopInvertSelection,
            this.PopLine01,
            this.PopAdd,
            this.PopRemove,
            this.PopClear,
            this.PopConvert,
            this.PopLine02,
            this.PopProperties});
            this.PopFiles.Name = "PopFiles";
            this.PopFiles.Size = new System.Drawing.Size(164, 170);
            // 
            // PopSelectAll
            // 
            this.PopSelectAll.Name = "PopSelectAll";
            this.PopSelectAll.Size = new System.Drawing.Size(163, 22);
            this.PopSelectAll.Text = "Select all";
            this.PopSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // PopInvertSelection
            // 
            this.PopInvertSelection.Name = "PopInvertSelection";
            this.PopInvertSelection.Size = new System.Drawing.Size(163, 22);
            this.PopInvertSelection.Text = "Invert selection";
            this.PopInvertSelection.Click += new System.EventHandler(this.MenInvertSelection_Click);
            // 
            // PopLine01
            // 
            this.PopLine01.Name = "PopLine01";
            this.PopLine01.Size = new System.Drawing.Size(160, 6);
            // 
            // PopAdd
            // 
            this.PopAdd.Name = "PopAdd";
            this.PopAdd.Size = new System.Drawing.Size(163, 22);
            this.PopAdd.Text = "Add files";
            this.PopAdd.Click += new System.EventHandler(this.MenAdd_Click);
            // 
            // PopRemove
            // 
            this.PopRemove.Name = "PopRemove";
            this.PopRemove.Size = new System.Drawing.Size(163, 22);
            this.PopRemove.Text = "Remove files";
            this.PopRemove.Click += new System.EventHandler(this.MenRemove_Click);
            // 
            // PopClear
            // 
            this.PopClear.Name = "PopClear";
            this.PopClear.Size = new System.Drawing.Size(163, 22);
            this.PopClear.Text = "Clear all";
            this.PopClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // PopConvert
            // 
            this.PopConvert.Name = "PopConvert";
            this.PopConvert.Size = new System.Drawing.Size(163, 22);
            this.PopConvert.Text = "Convert";
            this.PopConvert.Click += new System.EventHandler(this.MenConvert_Click);
            // 
            // PopLine02
            // 
            this.PopLine02.Name = "PopLine02";
            this.PopLine02.Size = new System.Drawing.Size(160, 6);
            // 
            // PopProperties
            // 
            this.PopProperties.Name = "PopProperties";
            this.PopProperties.Size = new System.Drawing.Size(163, 22);
            this.PopProperties.Text = "Properties";
            this.PopProperties.Click += new System.EventHandler(this.MenProperties_Click);
            // 
            // OpdFile
            // 
            this.OpdFile.Multiselect = true;
            // 
            // TimConvert
            // 
            this.TimConvert.Interval = 1000;
            this.TimConvert.Tick += new System.EventHandler(this.TimConvert_Tick);
            // 
            // MenDisableFileNameFolder
            // 
            this.MenDisableFileNameFolder.Name = "MenDisableFileNameFolder";
            this.MenDisableFileNameFolder.Size = new System.Drawing.Size(212, 22);
            this.MenDisableFileNameFolder.Text = "Disable filename/folder";
            this.MenDisableFileNameFolder.Click += new System.EventHandler(this.MenDisableFileNameFolder_Click);
            // 
            // MenDisableTags
            // 
            this.MenDisableTags.Name = "MenDisableTags";
            this.MenDisableTags.Size = new System.Drawing.Size(212, 22);
            this.MenDisableTags.Text = "Disable tags";
            this.MenDisableTags.Click += new System.EventHandler(this.MenDisableTags_Click);
            // 
            // TlbMain
            // 
            this.TlbMain.BackgroundImage = global::QuickAudio.Properties.Resources.img_panel_garranix;
            this.TlbMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlbMain.ImageScalingSize = new System.Drawing.Size(35, 35);
            this.TlbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAdd,
            this.BtnRemove,
            this.BtnClear,
            this.BtnConvert,
            this.BtnSeparator01,
            this.BtnSelected,
            this.BtnOptions});
            this.TlbMain.Location = new System.Drawing.Point(0, 25);
            this.TlbMain.Name = "TlbMain";
            this.TlbMain.Size = new System.Drawing.Size(781, 59);
            this.TlbMain.TabIndex = 2;
            this.TlbMain.Text = "toolStrip1";
            // 
            // BtnAdd
            // 
            this.BtnAdd.Image = global::QuickAudio.Properties.Resources.btn_add;
            this.BtnAdd.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(57, 56);
            this.BtnAdd.Text = "Add file";
            this.BtnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnAdd.Click += new System.EventHandler(this.MenAdd_Click);
            // 
            // BtnRemove
            // 
            this.BtnRemove.Image = global::QuickAudio.Properties.Resources.btn_remove;
            this.BtnRemove.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.Size = new System.Drawing.Size(86, 56);
            this.BtnRemove.Text = "Remove files";
            this.BtnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnRemove.Click += new System.EventHandler(this.MenRemove_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.Image = global::QuickAudio.Properties.Resources.btn_clearall;
            this.BtnClear.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(59, 56);
            this.BtnClear.Text = "Clear all";
            this.BtnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // BtnConvert
            // 
            this.BtnConvert.Image = global::QuickAudio.Properties.Resources.btn_convert;
            this.BtnConvert.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnConvert.Name = "BtnConvert";
            this.BtnConvert.Size = new System.Drawing.Size(57, 56);
            this.BtnConvert.Text = "Convert";
            this.BtnConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnConvert.Click += new System.EventHandler(this.MenConvert_Click);
            // 
            // BtnSeparator01
            // 
            this.BtnSeparator01.Name = "BtnSeparator01";
            this.BtnSeparator01.Size = new System.Drawing.Size(6, 59);
            // 
            // BtnSelected
            // 
            this.BtnSelected.Image = global::QuickAudio.Properties.Resources.btn_selected;
            this.BtnSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSelected.Name = "BtnSelected";
            this.BtnSelected.Size = new System.Drawing.Size(61, 56);
            this.BtnSelected.Text = "Selected";
            this.BtnSelected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnSelected.Click += new System.EventHandler(this.MenConvertSelectedOnly_Click);
            // 
            // BtnOptions
            // 
            this.BtnOptions.Image = global::QuickAudio.Properties.Resources.btn_options;
            this.BtnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnOptions.Name = "BtnOptions";
            this.BtnOptions.Size = new System.Drawing.Size(58, 56);
            this.BtnOptions.Text = "Options";
            this.BtnOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenConvertSelectedOnly
            // 
            this.MenConvertSelectedOnly.Name = "MenConvertSelectedOnly";
            this.MenConvertSelectedOnly.Size = new System.Drawing.Size(212, 22);
            this.MenConvertSelectedOnly.Text = "Convert selected only";
            this.MenConvertSelectedOnly.Click += new System.EventHandler(this.MenConvertSelectedOnly_Click);
            // 
            // MenViewLine02
            // 
            this.MenViewLine02.Name = "MenViewLine02";
            this.MenViewLine02.Size = new System.Drawing.Size(209, 6);
            // 
            // FrmQuickAudio
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(781, 470);
            this.Controls.Add(this.PnlFiles);
            this.Controls.Add(this.PnlOptions);
            this.Controls.Add(this.PnlFormat);
            this.Controls.Add(this.TlbMain);
            this.Controls.Add(this.PnlStatus);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenMain;
            this.Name = "FrmQuickAudio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Quick Audio Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmQuickAudio_FormClosing);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmQuickAudio_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmQuickAudio_DragEnter);
            this.Resize += new System.EventHandler(this.FrmQuickAudio_Resize);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PnlStatus.ResumeLayout(false);
            this.PnlStatus.PerformLayout();
            this.PnlFormat.ResumeLayout(false);
            this.PnlFormat.PerformLayout();
            this.PnlOptions.ResumeLayout(false);
            this.PnlOptions.PerformLayout();
            this.PnlFiles.ResumeLayout(false);
            this.PopFiles.ResumeLayout(false);
            this.TlbMain.ResumeLayout(false);
            this.TlbMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenAdd;
        private System.Windows.Forms.ToolStripMenuItem MenRemove;
        private System.Windows.Forms.ToolStripMenuItem MenClear;
        private System.Windows.Forms.ToolStripSeparator MenFileLine01;
        private System.Windows.Forms.ToolStripMenuItem MenQuit;
        private System.Windows.Forms.ToolStripMenuItem MenView;
        private System.Windows.Forms.ToolStripMenuItem MenOptions;
        private System.Windows.Forms.ToolStripMenuItem MenLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenHelp;
        private System.Windows.Forms.ToolStripMenuItem MenUsage;
        private System.Windows.Forms.ToolStripMenuItem MenLicense;
        private System.Windows.Forms.ToolStripMenuItem MenReadMe;
        private System.Windows.Forms.ToolStripMenuItem MenCheckUpdate;
        private System.Windows.Forms.ToolStripSeparator MenHelpLine01;
        private System.Windows.Forms.ToolStripMenuItem MenInfo;
        private System.Windows.Forms.ToolStripMenuItem MenConvert;
        private System.Windows.Forms.Panel PnlStatus;
        private System.Windows.Forms.Button BtnStop;
        private System.Windows.Forms.ProgressBar PrbStatus;
        private System.Windows.Forms.Label LblStatus;
        private System.Windows.Forms.ToolStrip TlbMain;
        private System.Windows.Forms.ToolStripButton BtnConvert;
        private System.Windows.Forms.ToolStripButton BtnAdd;
        private System.Windows.Forms.ToolStripButton BtnClear;
        private System.Windows.Forms.ToolStripButton BtnRemove;
        private System.Windows.Forms.Panel PnlFormat;
        private System.Windows.Forms.ComboBox CbbAudioBitrate;
        private System.Windows.Forms.Label LblAudioBitrate;
        private System.Windows.Forms.ComboBox CbbTargetFormat;
        private System.Windows.Forms.Label LblTargetFormat;
        private System.Windows.Forms.ComboBox CbbVideoBitrate;
        private System.Windows.Forms.Label LblVideoBitrate;
        private System.Windows.Forms.Panel PnlOptions;
        private System.Windows.Forms.Panel PnlFiles;
        private System.Windows.Forms.ListView LisFiles;
        private System.Windows.Forms.Button BtnMoveDown;
        private System.Windows.Forms.Button BtnMoveUp;
        private System.Windows.Forms.ColumnHeader ColOldName;
        private System.Windows.Forms.ColumnHeader ColNewName;
        private System.Windows.Forms.CheckBox ChkDeleteSourceFiles;
        private System.Windows.Forms.OpenFileDialog OpdFile;
        private System.Windows.Forms.ColumnHeader ColPath;
        private System.Windows.Forms.ComboBox CbbFileName;
        private System.Windows.Forms.Button BtnFolderSelect;
        private System.Windows.Forms.ComboBox CbbFolder;
        private System.Windows.Forms.FolderBrowserDialog FldFolder;
        private System.Windows.Forms.CheckBox ChkFolder;
        private System.Windows.Forms.CheckBox ChkFileName;
        private System.Windows.Forms.ComboBox CbbAlbum;
        private System.Windows.Forms.ComboBox CbbArtist;
        private System.Windows.Forms.ComboBox CbbTitle;
        private System.Windows.Forms.ComboBox CbbYear;
        private System.Windows.Forms.ToolStripMenuItem MenRemoveSuccess;
        private System.Windows.Forms.ToolStripSeparator MenViewLine01;
        private System.Windows.Forms.ToolStripMenuItem MenShowConverter;
        private System.Windows.Forms.CheckBox ChkYear;
        private System.Windows.Forms.CheckBox ChkAlbum;
        private System.Windows.Forms.CheckBox ChkArtist;
        private System.Windows.Forms.CheckBox ChkTitle;
        private System.Windows.Forms.ToolTip TolTip;
        private System.Windows.Forms.Label LblEndAction;
        private System.Windows.Forms.ComboBox CbbEndAction;
        private System.Windows.Forms.Label LblTime;
        private System.Windows.Forms.Timer TimConvert;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenInvertSelection;
        private System.Windows.Forms.ContextMenuStrip PopFiles;
        private System.Windows.Forms.ToolStripMenuItem PopSelectAll;
        private System.Windows.Forms.ToolStripMenuItem PopInvertSelection;
        private System.Windows.Forms.ToolStripSeparator PopLine01;
        private System.Windows.Forms.ToolStripMenuItem PopAdd;
        private System.Windows.Forms.ToolStripMenuItem PopRemove;
        private System.Windows.Forms.ToolStripMenuItem PopClear;
        private System.Windows.Forms.ToolStripMenuItem PopConvert;
        private System.Windows.Forms.ToolStripMenuItem MenProperties;
        private System.Windows.Forms.ToolStripSeparator MenEditLine01;
        private System.Windows.Forms.ToolStripMenuItem MenClearRecentData;
        private System.Windows.Forms.ToolStripSeparator PopLine02;
        private System.Windows.Forms.ToolStripMenuItem PopProperties;
        private System.Windows.Forms.ToolStripMenuItem MenDisableFileNameFolder;
        private System.Windows.Forms.ToolStripMenuItem MenDisableTags;
        private System.Windows.Forms.ToolStripSeparator BtnSeparator01;
        private System.Windows.Forms.ToolStripButton BtnOptions;
        private System.Windows.Forms.ToolStripButton BtnSelected;
        private System.Windows.Forms.ToolStripMenuItem MenConvertSelectedOnly;
        private System.Windows.Forms.ToolStripSeparator MenViewLine02;
    }
}
