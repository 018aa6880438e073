/*
 * Shows the file properties of one ListView row at a time and lets the user step through the rows.
 * The constructor stores the list, the starting index and the target folder, applies the form
 * colors and localized captions, then calls DisplayData. DisplayData reads the current row's path
 * column and stores it in m_sFileName. It fills the original and renamed path, type, size and date
 * fields, updates the title with the position, and reruns the hash handler. That handler reads
 * m_sFileName, so the displayed file and its hash always stay in step. The Previous and Next
 * buttons move the index within the list bounds and redisplay.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QuickAudio
{
	public class FrmProperties : System.Windows.Forms.Form
	{
		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
      /// <summary>
      /// Localized caption saved by SetLanguage; DisplayData appends the position to it, so
      /// SetLanguage must run before the first DisplayData.
      /// </summary>
      private String m_sTitle;
      /// <summary>
      /// Full path of the row on display, written by DisplayData and read by the hash handler.
      /// </summary>
      private String m_sFileName;
      /// <summary>
      /// When not empty, replaces the original directory when the renamed path is built.
      /// </summary>
      private String m_sNewFolder;
      private ListView m_tListView;
      /// <summary>
      /// Zero-based row in m_tListView; navigation keeps it between 0 and Items.Count - 1.
      /// </summary>
      private Int32 m_iListViewIndex;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel PnlBackground;
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Label LblFileName;
		private System.Windows.Forms.TextBox EdtFileName;
		private System.Windows.Forms.TextBox EdtSize;
		private System.Windows.Forms.Label LblSize;
		private System.Windows.Forms.TextBox EdtType;
		private System.Windows.Forms.Label LblType;
		private System.Windows.Forms.TextBox EdtPath;
		private System.Windows.Forms.Label LblPath;
		private System.Windows.Forms.TextBox EdtDate;
		private System.Windows.Forms.Label LblDate;
		private System.Windows.Forms.Button BtnCopy;
      private System.Windows.Forms.TextBox EdtHash;
      private System.Windows.Forms.ComboBox CbbHash;
      private System.Windows.Forms.Button BtnPath;
      private System.Windows.Forms.TextBox EdtNewPath;
      private System.Windows.Forms.Label LblNewPath;
      private System.Windows.Forms.Button BtnNewPath;
      private System.Windows.Forms.TextBox EdtNewType;
      private System.Windows.Forms.Label LblNewType;
      private System.Windows.Forms.Button BtnPrevious;
      private System.Windows.Forms.Button BtnNext;

      public FrmProperties(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ListView tListView, Int32 iListViewIndex,
         String sNewFolder)
		{
			InitializeComponent();

         this.Font = tFont;
         m_tLanguage = tLanguage;
         m_tOptions = tOptions;
            
         m_tOptions.m_tFormColors.AssignColorsToForm(this);

         m_tListView = tListView;
         m_iListViewIndex = iListViewIndex;
         m_sNewFolder = sNewFolder;

         // Selecting "-" raises SelectedIndexChanged while m_sFileName is still null; "-" matches
         // no branch, so the handler only clears EdtHash.
         CbbHash.SelectedIndex = 0;
         
         SetLanguage();         
         DisplayData();
      }

      private void BtnPath_Click(object sender, EventArgs e)
      {
         try
         {
            // Hands the folder of the original file to the shell; any exception, for example from
            // an empty path, is swallowed and the dialog stays open.
            System.Diagnostics.Process.Start(Path.GetDirectoryName(EdtPath.Text));
         }
         catch (Exception)
         {
         }
      }

      private void BtnNewPath_Click(object sender, EventArgs e)
      {
         try
         {
            // Same as BtnPath_Click, but for the folder of the renamed target path.
            System.Diagnostics.Process.Start(Path.GetDirectoryName(EdtNewPath.Text));
         }
         catch (Exception)
         {
         }
      }

      private void BtnCopy_Click(object sender, System.EventArgs e)
      {
         String sClipboard = "";

         sClipboard = LblFileName.Text + ": " + EdtFileName.Text + "\r\n";
         sClipboard = sClipboard + LblPath.Text + ": " + EdtPath.Text + "\r\n";
         sClipboard = sClipboard + LblType.Text + ": " + EdtType.Text + "\r\n";
         sClipboard = sClipboard + LblSize.Text + ": " + EdtSize.Text + "\r\n";
         sClipboard = sClipboard + LblDate.Text + ": " + EdtDate.Text;
         // The hash line is appended only when a hash was computed; with "-" selected, EdtHash is
         // empty and the line is left out.
         if (EdtHash.Text != "")
         {
            sClipboard = sClipboard + "\r\n" + CbbHash.Text + ": " + EdtHash.Text;
         }

			Clipboard.SetText(sClipboard);
		}

      /// <summary>
      /// Maps the combo text to a ClassHash type and shows the result for m_sFileName. DisplayData
      /// also calls it with null arguments, so the hash is recomputed for each newly shown row.
      /// </summary>
      private void CbbHash_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         String sCommand;
         ClassHash tHash = new ClassHash();

         sCommand = CbbHash.Text;
         EdtHash.Text = "";

         if (sCommand == "MD5")
         {
            EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_MD5);
         }
         else if (sCommand == "SHA-1")
         {
            EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA1);
         }
         else if (sCommand == "SHA-2 (256)")
         {
            EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256);
         }
         else if (sCommand == "SHA-2 (384)")
         {
            EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_384);
         }
         else if (sCommand == "SHA-2 (512)")
         {
            EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_512);
         }
      }

      private void BtnPrevious_Click(object sender, EventArgs e)
      {
         // At row 0 nothing changes, so the fields and title stay as they are.
         if (m_iListViewIndex - 1 >= 0)
         {
            m_iListViewIndex--;
            DisplayData();
         }
      }

      private void BtnNext_Click(object sender, EventArgs e)
      {
         // Example: with 5 items and index 4, 4 + 1 is not less than 5, so the last row stays
         // shown.
         if (m_iListViewIndex + 1 < m_tListView.Items.Count)
         {
            m_iListViewIndex++;
            DisplayData();
         }
      }

      private void DisplayData()
      {
         Int64 iSizeBytes;
         Int64 iSizeKiloBytes;
         String sPath;
         
         // Guards the row lookups below; for example, an empty list with index 0 returns at once
         // and leaves the fields untouched.
         if (m_iListViewIndex < 0 || m_iListViewIndex >= m_tListView.Items.Count)
         {
            return;
         }

         m_sFileName = m_tListView.Items[m_iListViewIndex].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLPATH].Text;

         // Example: "C:\Music\a.mp3" with no new folder gives "C:\Music", which gets a separator
         // and then the new-name column appended.
         sPath = Path.GetDirectoryName(m_sFileName);
         if (m_sNewFolder != "")
         {
            sPath = m_sNewFolder;
         }
         // Adds a separator only when one is missing, so a folder that already ends with one is
         // not doubled.
         if (sPath[sPath.Length - 1] != m_tOptions.m_sPathSeparator[0])
         {
            sPath = sPath + m_tOptions.m_sPathSeparator[0];
         }
         String sNewPath = sPath + m_tListView.Items[m_iListViewIndex].SubItems[ClassOptions.QUICKAUDIO_LISTVIEW_COLNEWNAME].Text;

         EdtFileName.Text = Path.GetFileName(m_sFileName);
         EdtPath.Text = m_sFileName;
         EdtNewPath.Text = sNewPath;
         EdtType.Text = Path.GetExtension(m_sFileName);
         EdtNewType.Text = Path.GetExtension(sNewPath);

         if (File.Exists(m_sFileName))
         {
            iSizeBytes = new FileInfo(m_sFileName).Length;
            // Integer division truncates, so a file smaller than one KB unit shows "0 KB"
            // alongside its exact byte count.
            iSizeKiloBytes = iSizeBytes / ClassOptions.QUICKAUDIO_KB_SIZE;
            EdtSize.Text = iSizeKiloBytes.ToString() + " KB (" + iSizeBytes.ToString() + " bytes)";
            EdtDate.Text = File.GetLastWriteTime(m_sFileName).ToString(ClassOptions.QUICKAUDIO_DATETIME_FORMAT);
         }
         else
         {
            // A missing file just blanks the size and date; the path and type fields are still
            // shown.
            EdtSize.Text = "";
            EdtDate.Text = "";
         }
         // Example: index 2 in a list of 10 rows gives "Properties [3/10]".
         this.Text = m_sTitle + " [" + (m_iListViewIndex + 1).ToString() + "/" + m_tListView.Items.Count.ToString() + "]";
         // Reruns the hash for the new file using the algorithm that is currently selected.
         CbbHash_SelectedIndexChanged(null, null);
      }

      /// <summary>
      /// Looks up each caption by key, falling back to the English default text, and saves the form
      /// caption as the base title.
      /// </summary>
      private void SetLanguage()
      {
         this.Text = m_tLanguage.EntryGetString("FrmProperties.Caption", "Properties");
         m_sTitle = this.Text;
         LblFileName.Text = m_tLanguage.EntryGetString("FrmProperties.LblFileName", "Filename");
         LblPath.Text = m_tLanguage.EntryGetString("FrmProperties.LblPath", "Path");
         LblType.Text = m_tLanguage.EntryGetString("FrmProperties.LblType", "Type");
         LblSize.Text = m_tLanguage.EntryGetString("FrmProperties.LblSize", "Size");
         LblDate.Text = m_tLanguage.EntryGetString("FrmProperties.LblDate", "Date");
         BtnCopy.Text = m_tLanguage.EntryGetString("FrmProperties.BtnCopy", "Copy");
         BtnOK.Text = m_tLanguage.EntryGetString("FrmProperties.BtnOK", "OK");
      }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not when the call comes from
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
      {
         this.PnlBackground = new System.Windows.Forms.Panel();
         this.EdtNewType = new System.Windows.Forms.TextBox();
         this.LblNewType = new System.Windows.Forms.Label();
         this.BtnNewPath = new System.Windows.Forms.Button();
         this.EdtNewPath = new System.Windows.Forms.TextBox();
         this.LblNewPath = new System.Windows.Forms.Label();
         this.BtnPath = new System.Windows.Forms.Button();
         this.EdtHash = new System.Windows.Forms.TextBox();
         this.CbbHash = new System.Windows.Forms.ComboBox();
         this.BtnCopy = new System.Windows.Forms.Button();
         this.EdtDate = new System.Windows.Forms.TextBox();
         this.LblDate = new System.Windows.Forms.Label();
         this.EdtSize = new System.Windows.Forms.TextBox();
         this.LblSize = new System.Windows.Forms.Label();
         this.EdtType = new System.Windows.Forms.TextBox();
         this.LblType = new System.Windows.Forms.Label();
         this.EdtPath = new System.Windows.Forms.TextBox();
         this.LblPath = new System.Windows.Forms.Label();
         this.EdtFileName = new System.Windows.Forms.TextBox();
         this.LblFileName = new System.Windows.Forms.Label();
         this.BtnOK = new System.Windows.Forms.Button();
         this.BtnPrevious = new System.Windows.Forms.Button();
         this.BtnNext = new System.Windows.Forms.Button();
         this.PnlBackground.SuspendLayout();
         this.SuspendLayout();
         // 
         // PnlBackground
         // 
         this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.PnlBackground.BackColor = System.Drawing.Color.White;
         this.PnlBackground.Controls.Add(this.EdtNewType);
         this.PnlBackground.Controls.Add(this.LblNewType);
         this.PnlBackground.Controls.Add(this.BtnNewPath);
         this.PnlBackground.Controls.Add(this.EdtNewPath);
         this.PnlBackground.Controls.Add(this.LblNewPath);
         this.PnlBackground.Controls.Add(this.BtnPath);
         this.PnlBackground.Controls.Add(this.EdtHash);
         this.PnlBackground.Controls.Add(this.CbbHash);
         this.PnlBackground.Controls.Add(this.BtnCopy);
         this.PnlBackground.Controls.Add(this.EdtDate);
         this.PnlBackground.Controls.Add(this.LblDate);
         this.PnlBackground.Controls.Add(this.EdtSize);
         this.PnlBackground.Controls.Add(this.LblSize);
         this.PnlBackground.Controls.Add(this.EdtType);
         this.PnlBackground.Controls.Add(this.LblType);
         this.PnlBackground.Controls.Add(this.EdtPath);
         this.PnlBackground.Controls.Add(this.LblPath);
         this.PnlBackground.Controls.Add(this.EdtFileName);
         this.PnlBackground.Controls.Add(this.LblFileName);
         this.PnlBackground.Location = new System.Drawing.Point(1, 1);
         this.PnlBackground.Name = "PnlBackground";
         this.PnlBackground.Size = new System.Drawing.Size(686, 298);
         this.PnlBackground.TabIndex = 1;
         // 
         // EdtNewType
         // 
         this.EdtNewType.Location = new System.Drawing.Point(192, 149);
         this.EdtNewType.Name = "EdtNewType";
         this.EdtNewType.Size = new System.Drawing.Size(111, 21);
         this.EdtNewType.TabIndex = 11;
         // 
         // LblNewType
         // 
         this.LblNewType.AutoSize = true;
         this.LblNewType.Location = new System.Drawing.Point(14, 152);
         this.LblNewType.Name = "LblNewType";
         this.LblNewType.Size = new System.Drawing.Size(21, 15);
         this.LblNewType.TabIndex = 10;
         this.LblNewType.Text = "=>";
         // 
         // BtnNewPath
         // 
         this.BtnNewPath.BackColor = System.Drawing.SystemColors.Control;
         this.BtnNewPath.Location = new System.Drawing.Point(646, 81);
         this.BtnNewPath.Name = "BtnNewPath";
         this.BtnNewPath.Size = new System.Drawing.Size(29, 26);
         this.BtnNewPath.TabIndex = 7;
         this.BtnNewPath.Text = "...";
         this.BtnNewPath.UseVisualStyleBackColor = true;
         this.BtnNewPath.Click += new System.EventHandler(this.BtnNewPath_Click);
         // 
         // EdtNewPath
         // 
         this.EdtNewPath.Location = new System.Drawing.Point(192, 81);
         this.EdtNewPath.Name = "EdtNewPath";
         this.EdtNewPath.Size = new System.Drawing.Size(448, 21);
         this.EdtNewPath.TabIndex = 6;
         // 
         // LblNewPath
         // 
         this.LblNewPath.AutoSize = true;
         this.LblNewPath.Location = new System.Drawing.Point(15, 84);
         this.LblNewPath.Name = "LblNewPath";
         this.LblNewPath.Size = new System.Drawing.Size(21, 15);
         this.LblNewPath.TabIndex = 5;
         this.LblNewPath.Text = "=>";
         // 
         // BtnPath
         // 
         this.BtnPath.BackColor = System.Drawing.SystemColors.Control;
         this.BtnPath.Location = new System.Drawing.Point(646, 45);
         this.BtnPath.Name = "BtnPath";
         this.BtnPath.Size = new System.Drawing.Size(29, 26);
         this.BtnPath.TabIndex = 4;
         this.BtnPath.Text = "...";
         this.BtnPath.UseVisualStyleBackColor = true;
         this.BtnPath.Click += new System.EventHandler(this.BtnPath_Click);
         // 
         // EdtHash
         // 
         this.EdtHash.Location = new System.Drawing.Point(192, 258);
         this.EdtHash.Name = "EdtHash";
         this.EdtHash.Size = new System.Drawing.Size(481, 21);
         this.EdtHash.TabIndex = 18;
         // 
         // CbbHash
         // 
         this.CbbHash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.CbbHash.FormattingEnabled = true;
         this.CbbHash.Items.AddRange(new object[] {
            "-",
            "MD5",
            "SHA-1",
            "SHA-2 (256)",
            "SHA-2 (384)",
            "SHA-2 (512)"});
         this.CbbHash.Location = new System.Drawing.Point(17, 258);
         this.CbbHash.Name = "CbbHash";
         this.CbbHash.Size = new System.Drawing.Size(109, 23);
         this.CbbHash.TabIndex = 17;
         this.CbbHash.SelectedIndexChanged += new System.EventHandler(this.CbbHash_SelectedIndexChanged);
         // 
         // BtnCopy
         // 
         this.BtnCopy.BackColor = System.Drawing.SystemColors.Control;
         this.BtnCopy.Location = new System.Drawing.Point(563, 217);
         this.BtnCopy.Name = "BtnCopy";
         this.BtnCopy.Size = new System.Drawing.Size(110, 26);
         this.BtnCopy.TabIndex = 16;
         this.BtnCopy.Text = "Copy";
         this.BtnCopy.UseVisualStyleBackColor = true;
         this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
         // 
         // EdtDate
         // 
         this.EdtDate.Location = new System.Drawing.Point(192, 219);
         this.EdtDate.Name = "EdtDate";
         this.EdtDate.Size = new System.Drawing.Size(212, 21);
         this.EdtDate.TabIndex = 15;
         // 
         // LblDate
         // 
         this.LblDate.AutoSize = true;
         this.LblDate.Location = new System.Drawing.Point(14, 222);
         this.LblDate.Name = "LblDate";
         this.LblDate.Size = new System.Drawing.Size(33, 15);
         this.LblDate.TabIndex = 14;
         this.LblDate.Text = "Date";
         // 
         // EdtSize
         // 
         this.EdtSize.Location = new System.Drawing.Point(192, 183);
         this.EdtSize.Name = "EdtSize";
         this.EdtSize.Size = new System.Drawing.Size(212, 21);
         this.EdtSize.TabIndex = 13;
         // 
         // LblSize
         // 
         this.LblSize.AutoSize = true;
         this.LblSize.Location = new System.Drawing.Point(14, 186);
         this.LblSize.Name = "LblSize";
         this.LblSize.Size = new System.Drawing.Size(31, 15);
         this.LblSize.TabIndex = 12;
         this.LblSize.Text = "Size";
         // 
         // EdtType
         // 
         this.EdtType.Location = new System.Drawing.Point(192, 115);
         this.EdtType.Name = "EdtType";
         this.EdtType.Size = new System.Drawing.Size(111, 21);
         this.EdtType.TabIndex = 9;
         // 
         // LblType
         // 
         this.LblType.AutoSize = true;
         this.LblType.Location = new System.Drawing.Point(14, 118);
         this.LblType.Name = "LblType";
         this.LblType.Size = new System.Drawing.Size(33, 15);
         this.LblType.TabIndex = 8;
         this.LblType.Text = "Type";
         // 
         // EdtPath
         // 
         this.EdtPath.Location = new System.Drawing.Point(192, 47);
         this.EdtPath.Name = "EdtPath";
         this.EdtPath.Size = new System.Drawing.Size(448, 21);
         this.EdtPath.TabIndex = 3;
         // 
         // LblPath
         // 
         this.LblPath.AutoSize = true;
         this.LblPath.Location = new System.Drawing.Point(14, 50);
         this.LblPath.Name = "LblPath";
         this.LblPath.Size = new System.Drawing.Size(32, 15);
         this.LblPath.TabIndex = 2;
         this.LblPath.Text = "Path";
         // 
         // EdtFileName
         // 
         this.EdtFileName.Location = new System.Drawing.Point(192, 14);
         this.EdtFileName.Name = "EdtFileName";
         this.EdtFileName.Size = new System.Drawing.Size(315, 21);
         this.EdtFileName.TabIndex = 1;
         // 
         // LblFileName
         // 
         this.LblFileName.AutoSize = true;
         this.LblFileName.Location = new System.Drawing.Point(14, 17);
         this.LblFileName.Name = "LblFileName";
         this.LblFileName.Size = new System.Drawing.Size(59, 15);
         this.LblFileName.TabIndex = 0;
         this.LblFileName.Text = "Filename";
         // 
         // BtnOK
         // 
         this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
         this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.BtnOK.Location = new System.Drawing.Point(288, 307);
         this.BtnOK.Name = "BtnOK";
         this.BtnOK.Size = new System.Drawing.Size(110, 26);
         this.BtnOK.TabIndex = 0;
         this.BtnOK.Text = "OK";
         this.BtnOK.UseVisualStyleBackColor = true;
         // 
         // BtnPrevious
         // 
         this.BtnPrevious.BackColor = System.Drawing.SystemColors.Control;
         this.BtnPrevious.Location = new System.Drawing.Point(485, 307);
         this.BtnPrevious.Name = "BtnPrevious";
         this.BtnPrevious.Size = new System.Drawing.Size(90, 26);
         this.BtnPrevious.TabIndex = 2;
         this.BtnPrevious.Text = "<";
         this.BtnPrevious.UseVisualStyleBackColor = true;
         this.BtnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
         // 
         // BtnNext
         // 
         this.BtnNext.BackColor = System.Drawing.SystemColors.Control;
         this.BtnNext.Location = new System.Drawing.Point(584, 307);
         this.BtnNext.Name = "BtnNext";
         this.BtnNext.Size = new System.Drawing.Size(90, 26);
         this.BtnNext.TabIndex = 3;
         this.BtnNext.Text = ">";
         this.BtnNext.UseVisualStyleBackColor = true;
         this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
         // 
         // FrmProperties
         // 
         this.AcceptButton = this.BtnOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.ClientSize = new System.Drawing.Size(686, 341);
         this.Controls.Add(this.BtnNext);
         this.Controls.Add(this.BtnPrevious);
         this.Controls.Add(this.BtnOK);
         this.Controls.Add(this.PnlBackground);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FrmProperties";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Properties";
         this.PnlBackground.ResumeLayout(false);
         this.PnlBackground.PerformLayout();
         this.ResumeLayout(false);

		}
		#endregion
	}
}
