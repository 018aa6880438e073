/*
 * Drives the main form through each job a user can start and checks what the user would see: list
 * rows, restored settings, converted files, dialog texts and the end action. Every test runs its
 * body through Run, starts the form with Start and disposes it in a finally block, so a failed
 * assertion does not leave the window open for the next test. Controls and private fields are
 * reached by name through Get and C, and handlers are called directly with Click or Call instead
 * of through real input. Dialog answers are queued with OnDialogs or OnFileDialog before the
 * action that opens the dialog, so they are in place when it appears. Results of conversions and
 * of links handed on are read back through Probe or through the logs of recorders placed at a
 * path, using WaitForFile.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static QuickAudio.Tests.Gui;

namespace QuickAudio.Tests
{
	/// <summary>
	/// One test for each job of the program, started the way its menu, button or key starts it.
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// Forwards to Get with the same object and member name, so the many control and field
		/// lookups stay short enough for one line each.
		/// </summary>
		static T C<T>(object tForm, string sName) => Get<T>(tForm, sName);

		[Fact]
		public void Job01_StartReadsTheSettingsAndWritesTheInstallationFile()
		{
			Run(() =>
			{
				// The installation file sits under the machine-wide application data folder, where
				// a user without root rights may not be allowed to write.
				string sInfo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Examplesoft", "QuickAudio", "Installation.ini");
				// The program writes it where it may (as root here); elsewhere it goes on without it.
				bool bWritable = true;
				// Deleting any old copy first means the version check can only pass on a file
				// written by this start; if the folder cannot be created or the file cannot be
				// deleted, bWritable turns false and that check is skipped.
				try
				{
					Directory.CreateDirectory(Path.GetDirectoryName(sInfo));
					File.Delete(sInfo);
				}
				catch (UnauthorizedAccessException) { bWritable = false; }
				// The settings file gets only two entries, in key=value form with CRLF line ends,
				// so every other setting keeps its default and the two combo boxes show whether
				// the file was read.
				Directory.CreateDirectory(Path.GetDirectoryName(IniFile));
				File.WriteAllText(IniFile, "TargetFormat=.OGG\r\nAudioBitrate=128\r\n");

				FrmQuickAudio tForm = Start(true);
				try
				{
					Assert.True(tForm.Visible);
					Assert.Equal(".OGG", C<ComboBox>(tForm, "CbbTargetFormat").Text);
					Assert.Equal("128", C<ComboBox>(tForm, "CbbAudioBitrate").Text);
					// The File caption shows that the English texts are in use.
					Assert.Equal("File", C<ToolStripMenuItem>(tForm, "MenFile").Text);
					if (bWritable)
						Assert.Contains("Version=" + ClassOptions.QUICKAUDIO_VERSION, File.ReadAllText(sInfo));
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job02_QuitSavesTheSettingsAndTheNextStartShowsThem()
		{
			Run(() =>
			{
				FrmQuickAudio tForm = Start();
				// This options object belongs to the first form; after the restart a new one is
				// fetched, because the restarted form has its own.
				ClassOptions tOptions = C<ClassOptions>(tForm, "m_tOptions");
				C<ComboBox>(tForm, "CbbTargetFormat").Text = ".FLAC";
				C<ComboBox>(tForm, "CbbAudioBitrate").Text = "256";
				C<ComboBox>(tForm, "CbbVideoBitrate").Text = "900";
				C<CheckBox>(tForm, "ChkFileName").Checked = true;
				C<ComboBox>(tForm, "CbbFileName").Text = "%N%-old";
				// Remembering puts %N%-old into the recent list, and the text is then changed
				// without remembering, so after the restart the box must show %N%-new as its text
				// while its list holds only %N%-old; text and recent list are saved apart.
				Call(tForm, "RememberComboBoxValues");
				C<ComboBox>(tForm, "CbbFileName").Text = "%N%-new";
				C<ComboBox>(tForm, "CbbEndAction").SelectedIndex = 1;
				// Colour, font and window position are set straight on the options and the form,
				// so Quit has to pick them up from there when it saves.
				tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, Color.FromArgb(10, 20, 30));
				// The font name stays as it is so only the size differs, and the use-font flag is
				// turned on because the restored size is checked after the restart.
				tOptions.m_sFontName = tForm.Font.Name;
				tOptions.m_fFontSize = 9.75f;
				tOptions.m_bUseFontSettings = true;
				tForm.Left = 33;
				// Quit both saves and disposes the form, so the second Start reads the settings it
				// wrote.
				Click(tForm, "MenQuit_Click");
				Assert.True(tForm.IsDisposed);

				tForm = Start(true);
				try
				{
					tOptions = C<ClassOptions>(tForm, "m_tOptions");
					Assert.Equal(".FLAC", C<ComboBox>(tForm, "CbbTargetFormat").Text);
					Assert.Equal("256", C<ComboBox>(tForm, "CbbAudioBitrate").Text);
					Assert.Equal("900", C<ComboBox>(tForm, "CbbVideoBitrate").Text);
					Assert.True(C<CheckBox>(tForm, "ChkFileName").Checked);
					Assert.Equal("%N%-new", C<ComboBox>(tForm, "CbbFileName").Text);
					Assert.Equal(new object[] { "%N%-old" }, C<ComboBox>(tForm, "CbbFileName").Items.Cast<object>());
					Assert.Equal(1, C<ComboBox>(tForm, "CbbEndAction").SelectedIndex);
					Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form).ToArgb());
					Assert.Equal(9.75f, tForm.Font.Size);
					Assert.Equal(33, tForm.Left);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job03_AddFilesListsEachChosenFileOnce()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				Files(sDir, "a.wav", "b.ogg");
				FrmQuickAudio tForm = Start();
				try
				{
					// The first answer is a single path and the second a quoted pair, as a
					// multi-select file box returns it; a.wav is chosen both times but must appear
					// in only one row.
					OnFileDialog(sDir + "a.wav");
					Click(tForm, "MenAdd_Click");
					OnFileDialog("\"" + sDir + "a.wav\" \"" + sDir + "b.ogg\"");
					Click(tForm, "MenAdd_Click");

					// Column 0 holds the file name, column 1 the new name with the default .mp3
					// target, and column 2 the full source path.
					Assert.Equal(new[] { "a.wav", "b.ogg" }, Column(tForm, 0));
					Assert.Equal(new[] { "a.mp3", "b.mp3" }, Column(tForm, 1));
					Assert.Equal(new[] { sDir + "a.wav", sDir + "b.ogg" }, Column(tForm, 2));
					ClassOptions tOptions = C<ClassOptions>(tForm, "m_tOptions");
					// The open dialog's filter is the same string the options build from their
					// extension list, labelled Media files.
					Assert.Equal(tOptions.GetFileExtensionsAsFilter("Media files"), C<OpenFileDialog>(tForm, "OpdFile").Filter);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job04_DropAddsMediaFilesOnly()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				// The mix covers an accepted extension in upper case, a text file, a name with no
				// extension and one whose extension is close to but not a media type.
				Files(sDir, "a.wav", "b.MP3", "c.txt", "e", "f.mp");
				// A folder whose name ends in .wav checks that only existing files are taken, not
				// every path with a matching extension.
				Directory.CreateDirectory(sDir + "d.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					Drop(tForm, sDir + "a.wav", sDir + "b.MP3", sDir + "c.txt", sDir + "d.wav", sDir + "e", sDir + "f.mp");
					// Only a.wav and b.MP3 survive, in the order they were dropped.
					Assert.Equal(new[] { "a.wav", "b.MP3" }, Column(tForm, 0));
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job05_DeleteKeyRemovesTheSelectedRowsAndClearEmptiesTheList()
		{
			Run(() =>
			{
				string[] saFiles = Files(NewFolder(), "a.wav", "b.wav", "c.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					ListView tList = C<ListView>(tForm, "LisFiles");
					Drop(tForm, saFiles);
					// Rows 0 and 1 are selected before the key handler runs, so Delete must leave
					// only c.wav.
					tList.Items[0].Selected = true;
					tList.Items[1].Selected = true;
					Call(tForm, "LisFiles_KeyUp", tList, new KeyEventArgs(Keys.Delete));
					Assert.Equal(new[] { "c.wav" }, Column(tForm, 0));

					// Clear needs no selection and removes every remaining row.
					Click(tForm, "MenClear_Click");
					Assert.Empty(tList.Items);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job06_CtrlASelectsAllAndCtrlShiftAInverts()
		{
			Run(() =>
			{
				string[] saFiles = Files(NewFolder(), "a.wav", "b.wav", "c.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					ListView tList = C<ListView>(tForm, "LisFiles");
					Drop(tForm, saFiles);
					// A key-up event for Ctrl+A selects all three rows.
					Call(tForm, "LisFiles_KeyUp", tList, new KeyEventArgs(Keys.Control | Keys.A));
					Assert.Equal(3, tList.SelectedItems.Count);

					// With the middle row deselected the selection is true, false, true; inverting
					// it gives false, true, false.
					tList.Items[1].Selected = false;
					Call(tForm, "LisFiles_KeyUp", tList, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.A));
					Assert.Equal(new[] { false, true, false }, tList.Items.Cast<ListViewItem>().Select(i => i.Selected));
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job07_MoveUpAndDownMoveTheSelectionAndRenumber()
		{
			Run(() =>
			{
				string[] saFiles = Files(NewFolder(), "a.wav", "b.wav", "c.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					ListView tList = C<ListView>(tForm, "LisFiles");
					// The %C%-%N% pattern numbers each new name by its row, so moving rows must
					// renumber them.
					C<CheckBox>(tForm, "ChkFileName").Checked = true;
					C<ComboBox>(tForm, "CbbFileName").Text = "%C%-%N%";
					Drop(tForm, saFiles);
					tList.Items[2].Selected = true;
					// Moving c.wav up from the last row gives a, c, b with numbers 1 to 3 by
					// position, and the selection follows the moved row to index 1.
					Click(tForm, "BtnMoveUp_Click");
					Assert.Equal(new[] { "a.wav", "c.wav", "b.wav" }, Column(tForm, 0));
					Assert.Equal(new[] { "1-a.mp3", "2-c.mp3", "3-b.mp3" }, Column(tForm, 1));
					Assert.True(tList.Items[1].Selected);

					// The first move down takes c.wav back to the last row; the second finds it
					// already last and changes nothing, so it stays selected at index 2.
					Click(tForm, "BtnMoveDown_Click");
					Click(tForm, "BtnMoveDown_Click");
					Assert.Equal(new[] { "a.wav", "b.wav", "c.wav" }, Column(tForm, 0));
					Assert.Equal(new[] { "1-a.mp3", "2-b.mp3", "3-c.mp3" }, Column(tForm, 1));
					Assert.True(tList.Items[2].Selected);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job08_ColumnClickSortsAndASecondClickReverses()
		{
			Run(() =>
			{
				string[] saFiles = Files(NewFolder(), "b.wav", "A.wav", "c.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					ListView tList = C<ListView>(tForm, "LisFiles");
					C<CheckBox>(tForm, "ChkFileName").Checked = true;
					C<ComboBox>(tForm, "CbbFileName").Text = "%C%-%N%";
					Drop(tForm, saFiles);
					// A first click on the name column sorts ascending, and a second click on the
					// same column reverses the order.
					Call(tForm, "LisFiles_ColumnClick", tList, new ColumnClickEventArgs(0));
					Assert.Equal(new[] { "A.wav", "b.wav", "c.wav" }, Column(tForm, 0));
					Call(tForm, "LisFiles_ColumnClick", tList, new ColumnClickEventArgs(0));
					Assert.Equal(new[] { "c.wav", "b.wav", "A.wav" }, Column(tForm, 0));
					// Clicking the new-name column after the reversed order c, b, A puts the rows
					// back as b, A, c and renumbers them from 1.
					Call(tForm, "LisFiles_ColumnClick", tList, new ColumnClickEventArgs(1));
					Assert.Equal(new[] { "1-b.mp3", "2-A.mp3", "3-c.mp3" }, Column(tForm, 1));
					Assert.Equal(new[] { "b.wav", "A.wav", "c.wav" }, Column(tForm, 0));

					// After a clear, newly dropped files keep their drop order rather than the
					// earlier sort.
					Click(tForm, "MenClear_Click");
					Drop(tForm, saFiles[2], saFiles[1]);
					Assert.Equal(new[] { "c.wav", "A.wav" }, Column(tForm, 0));
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job09_NewNameFollowsTheFormatAndThePattern()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				Files(sDir, "song.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					Drop(tForm, sDir + "song.wav");
					// Changing only the target format changes the extension of the new name.
					C<ComboBox>(tForm, "CbbTargetFormat").Text = ".OGG";
					Assert.Equal("song.ogg", Column(tForm, 1)[0]);

					C<CheckBox>(tForm, "ChkFileName").Checked = true;
					// %F% is the name of the file's folder, %N% its name without extension and
					// %CCC% the row counter padded to three digits, so row 1 in a folder named x
					// becomes x_song_001.ogg.
					C<ComboBox>(tForm, "CbbFileName").Text = "%F%_%N%_%CCC%";
					// The folder path ends in a slash, which is trimmed so that GetFileName
					// returns the folder's own name.
					Assert.Equal(Path.GetFileName(sDir.TrimEnd('/')) + "_song_001.ogg", Column(tForm, 1)[0]);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job10_ConvertRunsFFmpegOncePerFileWithBitratesTagsAndParameter()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				Tone(sDir + "a.wav");
				Tone(sDir + "b.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					// The outputs are later read back with Probe, so this run must produce real
					// MP3 files.
					UseFFmpeg(tForm, sDir);
					// The additional parameter reaches the converter, so -ac 1 shows up as
					// channels=1 in the probe.
					C<ClassOptions>(tForm, "m_tOptions").m_sAdditionalParameter = "-ac 1";
					C<ComboBox>(tForm, "CbbAudioBitrate").Text = "96";
					// The title pattern expands %N% per file, and the artist pattern's %C% takes
					// the row number, so a.wav gets Artist 1 and b.wav Artist 2.
					C<ComboBox>(tForm, "CbbTitle").Text = "%N% song";
					C<CheckBox>(tForm, "ChkArtist").Checked = true;
					C<ComboBox>(tForm, "CbbArtist").Text = "Artist %C%";
					C<CheckBox>(tForm, "ChkDeleteSourceFiles").Checked = true;
					Drop(tForm, sDir + "a.wav", sDir + "b.wav");
					Convert(tForm);

					string sProbe = Probe(sDir + "a.mp3");
					Assert.Contains("format_name=mp3", sProbe);
					// A bitrate of 96 in the box means kbit/s and probes as 96000 bit/s.
					Assert.Contains("bit_rate=96000", sProbe);
					Assert.Contains("channels=1", sProbe);
					Assert.Contains("TAG:title=a song", sProbe);
					Assert.Contains("TAG:artist=Artist 1", sProbe);
					Assert.Contains("TAG:artist=Artist 2", Probe(sDir + "b.mp3"));
					Assert.False(File.Exists(sDir + "a.wav"));
					Assert.False(File.Exists(sDir + "b.wav"));
					// Successful rows are removed from the list, and with deleting source files
					// switched on the .wav files are gone.
					Assert.Empty(C<ListView>(tForm, "LisFiles").Items);
					// The status label keeps the text of the last file, numbered 2 of 2, and the
					// time label shows a time in hh:mm:ss form.
					Assert.Equal("[2 / 2] b.wav -> b.mp3", C<Label>(tForm, "LblStatus").Text);
					Assert.Matches(@"^\d\d:\d\d:\d\d$", C<Label>(tForm, "LblTime").Text);
					// The File menu is enabled again once the run is over.
					Assert.True(C<ToolStripMenuItem>(tForm, "MenFile").Enabled);
				}
				finally { tForm.Dispose(); }
			});
		}

		/// <summary>
		/// Each row gives the answers in order, how many prompts must appear, whether a.mp3 and
		/// b.mp3 were overwritten and whether the end action closed the form: Yes then No prompts
		/// twice and converts only a; Yes to all and No to all stop asking after the first prompt;
		/// Cancel ends the run before any end action.
		/// </summary>
		[Theory]
		[InlineData("Yes,No", 2, true, false, true)]
		[InlineData("Yes to all", 1, true, true, true)]
		[InlineData("No to all", 1, false, false, true)]
		[InlineData("Cancel", 1, false, false, false)]
		public void Job11_OverwritePromptAnswersActAsTheLoopSays(string sAnswers, int iPrompts, bool bFirstConverted, bool bSecondConverted, bool bEndAction)
		{
			Run(() =>
			{
				string sDir = NewFolder();
				Tone(sDir + "a.wav");
				Tone(sDir + "b.wav");
				// Both outputs exist beforehand as empty files, so a length above zero later means
				// that file was converted over the old one.
				Files(sDir, "a.mp3", "b.mp3");
				FrmQuickAudio tForm = Start();
				try
				{
					UseFFmpeg(tForm, sDir);
					// End action 1 closes the form, so whether the form is disposed shows whether
					// the end action ran.
					C<ComboBox>(tForm, "CbbEndAction").SelectedIndex = 1;
					Drop(tForm, sDir + "a.wav", sDir + "b.wav");
					string sMessage = "";
					// One handler is built per answer; OnDialogs returns a function that counts
					// the prompts that came, and only the first prompt's text is kept in sMessage.
					Func<int> tPrompts = OnDialogs(sAnswers.Split(',').Select(sAnswer => (Action<FrmMessageBox>)(d =>
					{
						sMessage = sMessage == "" ? Get<Label>(d, "LblMessage").Text : sMessage;
						Press(d, sAnswer);
					})).ToArray());
					Convert(tForm);

					Assert.Equal(iPrompts, tPrompts());
					Assert.Equal("File 'a.mp3' already exists. Overwrite?", sMessage);
					Assert.Equal(bFirstConverted, new FileInfo(sDir + "a.mp3").Length > 0);
					Assert.Equal(bSecondConverted, new FileInfo(sDir + "b.mp3").Length > 0);
					Assert.Equal(bEndAction, tForm.IsDisposed);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job12_AFileThatFailsEndsInTheErrorBoxAndNoEndAction()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				// Plain text under a .wav name is not audio, so this file fails, while kept.wav
				// fails only because its output cannot be replaced.
				File.WriteAllText(sDir + "bad.wav", "not a sound");
				Tone(sDir + "kept.wav");
				Files(sDir, "kept.mp3");
				// An existing output that cannot be deleted, to be overwritten without asking.
				bool bRoot = Exec("id", "-u").Trim() == "0";
				FrmQuickAudio tForm = Start();
				try
				{
					UseFFmpeg(tForm, sDir);
					// Overwrite is on, so no prompt appears and the only dialog is the error box.
					C<ClassOptions>(tForm, "m_tOptions").m_bOverwrite = true;
					// Root ignores permission bits, so as root the output is made immutable with
					// chattr; otherwise the folder is made read-only with chmod; either way the
					// existing kept.mp3 cannot be replaced.
					Exec(bRoot ? "chattr" : "chmod", bRoot ? "+i \"" + sDir + "kept.mp3\"" : "555 \"" + sDir + "\"");
					C<ComboBox>(tForm, "CbbEndAction").SelectedIndex = 1;
					Drop(tForm, sDir + "kept.wav", sDir + "bad.wav");
					string sCaption = "", sMessage = "";
					OnDialogs<FrmMessageBox>(d =>
					{
						sCaption = d.Text;
						sMessage = Get<Label>(d, "LblMessage").Text;
						Press(d, "OK");
					});
					Convert(tForm);

					Assert.Equal("Error", sCaption);
					// Both files count as failures, and a run with failures neither runs the end
					// action nor removes its rows.
					Assert.Equal("Failed to convert 2 files.", sMessage);
					Assert.False(tForm.IsDisposed);
					Assert.Equal(2, C<ListView>(tForm, "LisFiles").Items.Count);

					// A run that cannot even be prepared gives the controls back.
					C<ClassOptions>(tForm, "m_tOptions").m_sLinuxFFMPEGPath = "";
					// With an empty ffmpeg path the run cannot start, and the menu and the status
					// panel must still return to their idle state.
					Click(tForm, "MenConvert_Click");
					Assert.True(C<ToolStripMenuItem>(tForm, "MenFile").Enabled);
					Assert.False(C<Panel>(tForm, "PnlStatus").Visible);
				}
				finally
				{
					// The attribute or the permissions are put back so the folder can be removed
					// afterwards.
					Exec(bRoot ? "chattr" : "chmod", bRoot ? "-i \"" + sDir + "kept.mp3\"" : "755 \"" + sDir + "\"");
					tForm.Dispose();
				}
			});
		}

		[Fact]
		public void Job13_StopEndsTheRunAndBringsTheControlsBack()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				// Each source is two minutes of tone, long enough that the first file is still
				// converting when Stop is pressed.
				foreach (string sName in new[] { "a", "b", "c" })
					Exec("ffmpeg", "-nostdin -y -f lavfi -i sine=duration=120 \"" + sDir + sName + ".wav\"");
				FrmQuickAudio tForm = Start();
				try
				{
					UseFFmpeg(tForm, sDir);
					C<ComboBox>(tForm, "CbbEndAction").SelectedIndex = 1;
					Drop(tForm, sDir + "a.wav", sDir + "b.wav", sDir + "c.wav");
					Click(tForm, "MenConvert_Click");
					// Waiting for the status of file 1 of 3 makes sure the run has started before
					// it is stopped.
					PumpUntil(() => C<Label>(tForm, "LblStatus").Text.StartsWith("[1 / 3]"));
					Click(tForm, "BtnStop_Click");

					Assert.True(C<ToolStripMenuItem>(tForm, "MenFile").Enabled);
					Assert.False(C<Panel>(tForm, "PnlStatus").Visible);
					// Eight seconds of message pumping give a run that kept going time to write
					// the next outputs, which must not appear.
					DateTime tUntil = DateTime.Now.AddSeconds(8);
					PumpUntil(() => DateTime.Now > tUntil);
					Assert.False(File.Exists(sDir + "b.mp3"));
					Assert.False(File.Exists(sDir + "c.mp3"));
					// A stopped run does not reach the end action, so the form is still open.
					Assert.False(tForm.IsDisposed);
				}
				finally { tForm.Dispose(); }
			});
		}

		/// <summary>
		/// End action 0 does nothing after the run, 1 closes the form, and 2 closes it and runs the
		/// shutdown command.
		/// </summary>
		[Theory]
		[InlineData(0, false, false)]
		[InlineData(1, true, false)]
		[InlineData(2, true, true)]
		public void Job14_EndActionRunsAfterACleanRun(int iEndAction, bool bClosed, bool bShutdown)
		{
			Run(() =>
			{
				string sDir = NewFolder();
				string sLog = Environment.GetEnvironmentVariable("HOME") + "/shutdown-stub.log";
				// The stub's log is deleted first, so only a call from this run can create it.
				File.Delete(sLog);
				Tone(sDir + "a.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					UseFFmpeg(tForm, sDir);
					// Pointing the shutdown command at the stub lets action 2 leave a log instead
					// of shutting the machine down.
					C<ClassOptions>(tForm, "m_tOptions").m_sShutdownCommand = Stubs + "shutdown";
					C<ComboBox>(tForm, "CbbEndAction").SelectedIndex = iEndAction;
					Drop(tForm, sDir + "a.wav");
					Convert(tForm);

					Assert.True(File.Exists(sDir + "a.mp3"));
					Assert.Equal(bClosed, tForm.IsDisposed);
					if (bShutdown)
						Assert.Contains("shutdown", WaitForFile(sLog));
					else
						Assert.False(File.Exists(sLog));
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job15_PropertiesShowsTheFileItsChecksumAndBrowsesTheList()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				// Three bytes show as 0 KB with the exact byte count beside it.
				File.WriteAllText(sDir + "a.wav", "abc");
				File.WriteAllText(sDir + "b.wav", "hello");
				// A recorder stands at the output folder's path; the new-path button hands that
				// folder on, and its log shows what was received.
				string sNewFolderLog = Recorder(sDir + "out");
				FrmQuickAudio tForm = Start();
				try
				{
					Drop(tForm, sDir + "a.wav", sDir + "b.wav");
					// With an output folder set, the new path joins that folder and the new name,
					// giving out/a.mp3.
					C<CheckBox>(tForm, "ChkFolder").Checked = true;
					C<ComboBox>(tForm, "CbbFolder").Text = sDir + "out";
					// The first row is selected so the dialog opens on item 1 of 2.
					C<ListView>(tForm, "LisFiles").Items[0].Selected = true;
					string[] saFirst = null, saSecond = null;
					string sClipboard = "";
					OnDialogs<FrmProperties>(d =>
					{
						Func<string, string> Text = sName => Get<Control>(d, sName).Text;
						// Hash entry 1 is MD5, as the last line of the copied text shows.
						Get<ComboBox>(d, "CbbHash").SelectedIndex = 1;
						saFirst = new[] { d.Text, Text("EdtFileName"), Text("EdtPath"), Text("EdtNewPath"), Text("EdtType"), Text("EdtNewType"), Text("EdtSize"), Text("EdtHash") };
						// The > button moves to the next row, updating the title counter and every
						// field.
						Press(d, ">");
						saSecond = new[] { d.Text, Text("EdtFileName"), Text("EdtHash"), Text("EdtDate") };
						// Copy puts the shown fields on the clipboard as label and value lines
						// with CRLF ends, the hash last.
						Press(d, "Copy");
						sClipboard = Clipboard.GetText();
						Press(d, "<");
						Click(d, "BtnNewPath_Click");
						Press(d, "OK");
					});
					Click(tForm, "MenProperties_Click");

					Assert.Equal(new[] { "Properties [1/2]", "a.wav", sDir + "a.wav", sDir + "out/a.mp3", ".wav", ".mp3", "0 KB (3 bytes)", "900150983cd24fb0d6963f7d28e17f72" }, saFirst);
					Assert.Equal(new[] { "Properties [2/2]", "b.wav", "5d41402abc4b2a76b9719d911017c592", File.GetLastWriteTime(sDir + "b.wav").ToString("yyyy-MM-dd HH:mm:ss") }, saSecond);
					Assert.StartsWith("Filename: b.wav\r\nPath: " + sDir + "b.wav\r\n", sClipboard);
					Assert.EndsWith("\r\nMD5: 5d41402abc4b2a76b9719d911017c592", sClipboard);
					Assert.Equal(sDir + "out", WaitForFile(sNewFolderLog));
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job16_DoubleClickHandsTheFileToTheOpener()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				// The recorder stands at x.wav itself, so the dropped file exists and its log
				// shows the path the double-click handed on.
				string sLog = Recorder(sDir + "x.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					Drop(tForm, sDir + "x.wav");
					C<ListView>(tForm, "LisFiles").Items[0].Selected = true;
					Click(tForm, "LisFiles_DoubleClick");
					Assert.Equal(sDir + "x.wav", WaitForFile(sLog));
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job17_ClearRecentDataEmptiesTheListsAndResetsTheTitle()
		{
			Run(() =>
			{
				FrmQuickAudio tForm = Start();
				try
				{
					// All six recent-value boxes get an entry before Clear recent data, so each
					// list must end up empty.
					string[] saBoxes = { "CbbFolder", "CbbFileName", "CbbTitle", "CbbArtist", "CbbAlbum", "CbbYear" };
					foreach (string sBox in saBoxes)
						C<ComboBox>(tForm, sBox).Text = "recent";
					Call(tForm, "RememberComboBoxValues");
					Click(tForm, "MenClearRecentData_Click");

					Assert.All(saBoxes, sBox => Assert.Empty(C<ComboBox>(tForm, sBox).Items));
					// Clearing also resets the title box to %N% and leaves the folder box empty.
					Assert.Equal("%N%", C<ComboBox>(tForm, "CbbTitle").Text);
					Assert.Equal("", C<ComboBox>(tForm, "CbbFolder").Text);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job18_ViewTogglesAreKeptAndChangeTheNextRun()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				Tone(sDir + "a.wav");
				Tone(sDir + "b.wav");
				FrmQuickAudio tForm = Start();
				UseFFmpeg(tForm, sDir);
				C<CheckBox>(tForm, "ChkFileName").Checked = true;
				C<CheckBox>(tForm, "ChkFolder").Checked = true;
				// The toggles turn on the converter view and selected-only mode, turn off removing
				// successful rows, and untick the name, folder and tag boxes.
				Click(tForm, "MenShowConverter_Click");
				Click(tForm, "MenRemoveSuccess_Click");
				// The toolbar button and the menu item share one state, so pressing the button
				// checks the menu entry.
				C<ToolStripButton>(tForm, "BtnSelected").PerformClick();
				Click(tForm, "MenDisableFileNameFolder_Click");
				Click(tForm, "MenDisableTags_Click");
				Assert.True(C<ToolStripMenuItem>(tForm, "MenConvertSelectedOnly").Checked);
				Assert.False(C<CheckBox>(tForm, "ChkFileName").Checked || C<CheckBox>(tForm, "ChkFolder").Checked || C<CheckBox>(tForm, "ChkTitle").Checked);

				Drop(tForm, sDir + "a.wav", sDir + "b.wav");
				C<ListView>(tForm, "LisFiles").Items[1].Selected = true;
				// Only the selected b.wav is converted, without a title tag, and both rows stay
				// because successful rows are no longer removed.
				Convert(tForm);
				Assert.False(File.Exists(sDir + "a.mp3"));
				Assert.DoesNotContain("TAG:title", Probe(sDir + "b.mp3"));
				Assert.Equal(2, C<ListView>(tForm, "LisFiles").Items.Count);
				Click(tForm, "MenQuit_Click");

				// After the restart the toggles come back from the saved settings.
				tForm = Start(true);
				try
				{
					Assert.True(C<ToolStripMenuItem>(tForm, "MenShowConverter").Checked);
					Assert.False(C<ToolStripMenuItem>(tForm, "MenRemoveSuccess").Checked);
					Assert.True(C<ToolStripButton>(tForm, "BtnSelected").Checked);
					Assert.False(C<CheckBox>(tForm, "ChkTitle").Checked);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job19_OptionsOkAppliesAndKeepsThemCancelDropsThem()
		{
			Run(() =>
			{
				FrmQuickAudio tForm = Start();
				try
				{
					ClassOptions tOptions = C<ClassOptions>(tForm, "m_tOptions");
					// The first handler answers the first opening and the second the next, so the
					// first Options dialog is confirmed with OK and the second, which undoes two
					// settings, is cancelled.
					OnDialogs<FrmOptions>(d =>
					{
						Get<CheckBox>(d, "ChkOverwrite").Checked = true;
						Get<CheckBox>(d, "ChkUseLinuxFFMPEG").Checked = true;
						// The file dialog answer is queued before the browse button that opens it.
						OnFileDialog("/usr/bin/ffmpeg");
						Click(d, "BtnUseLinuxFFMPEG_Click");
						Get<ComboBox>(d, "CbbTagTitle").Text = "comment";
						Get<ComboBox>(d, "CbbAdditionalParameter").Text = "-ac 1";
						Get<ComboBox>(d, "CbbShutdownCommand").Text = Stubs + "shutdown";
						// After two clicks on the colours reset button the form colour is the dark
						// default, checked both in the options and on the live form.
						Click(d, "BtnColorsReset_Click");
						Click(d, "BtnColorsReset_Click");
						Press(d, "OK");
					}, d =>
					{
						// These changes are cancelled, so overwrite must stay on and the ffmpeg
						// path in place.
						Get<CheckBox>(d, "ChkOverwrite").Checked = false;
						Click(d, "BtnUseLinuxFFMPEGReset_Click");
						Press(d, "Cancel");
					});
					Click(tForm, "MenOptions_Click");
					Click(tForm, "MenOptions_Click");

					Assert.True(tOptions.m_bOverwrite);
					Assert.True(tOptions.m_bUseLinuxFFMPEG);
					Assert.Equal("/usr/bin/ffmpeg", tOptions.m_sLinuxFFMPEGPath);
					Assert.Equal("comment", tOptions.m_sTagTitle);
					// The title box's tooltip shows the tag name chosen for titles, so it follows
					// that option.
					Assert.Equal("comment", C<ToolTip>(tForm, "TolTip").GetToolTip(C<ComboBox>(tForm, "CbbTitle")));
					Assert.Equal("-ac 1", tOptions.m_sAdditionalParameter);
					Assert.Equal(Stubs + "shutdown", tOptions.m_sShutdownCommand);
					Assert.Equal(ClassFormColors.CFC_FORM_COLORDARK_DEF.ToArgb(), tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form).ToArgb());
					Assert.Equal(ClassFormColors.CFC_FORM_COLORDARK_DEF.ToArgb(), tForm.BackColor.ToArgb());
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job20_LanguageRelabelsAtOnceAndAtTheNextStart()
		{
			Run(() =>
			{
				FrmQuickAudio tForm = Start();
				string[] saLanguages = null;
				// The handler records the offered languages, picks the second one and confirms.
				OnDialogs<FrmLanguage>(d =>
				{
					ListBox tList = Get<ListBox>(d, "LisLanguages");
					saLanguages = tList.Items.Cast<string>().ToArray();
					tList.SelectedIndex = 1;
					Press(d, "OK");
				});
				Click(tForm, "MenLanguage_Click");
				Assert.Equal(new[] { "English", "Deutsch" }, saLanguages);
				// Menu and column captions change at once, without a restart.
				Assert.Equal("Datei", C<ToolStripMenuItem>(tForm, "MenFile").Text);
				Assert.Equal("Alter Name", C<ListView>(tForm, "LisFiles").Columns[0].Text);
				Click(tForm, "MenQuit_Click");

				tForm = Start(true);
				try
				{
					Assert.Equal("Datei", C<ToolStripMenuItem>(tForm, "MenFile").Text);
					OnDialogs<FrmLanguage>(d =>
					{
						// Reopened, the list's current text shows the language in use, so the
						// choice was saved and restored.
						saLanguages = new[] { Get<ListBox>(d, "LisLanguages").Text };
						Get<ListBox>(d, "LisLanguages").SelectedIndex = 0;
						Press(d, "OK");
					});
					Click(tForm, "MenLanguage_Click");
					Assert.Equal(new[] { "Deutsch" }, saLanguages);
					Assert.Equal("File", C<ToolStripMenuItem>(tForm, "MenFile").Text);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job21_HelpShowsTheUsageText()
		{
			Run(() =>
			{
				FrmQuickAudio tForm = Start();
				try
				{
					string sText = "";
					OnDialogs<FrmHelp>(d =>
					{
						sText = d.Text + ": " + Get<RichTextBox>(d, "MemHelp").Text;
						Press(d, "OK");
					});
					// The help dialog's caption and text are joined so one string checks both.
					Click(tForm, "MenUsage_Click");
					Assert.StartsWith("Help: Alternate Quick Audio Converter", sText);
					Assert.Contains("simple converter for audio/video files", sText);
				}
				finally { tForm.Dispose(); }
			});
		}

		[Fact]
		public void Job22_LicenseAndChangesAreShownWhileTheirFilesShipAndHandThemOn()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				FrmQuickAudio tForm = Start();
				try
				{
					ClassOptions tOptions = C<ClassOptions>(tForm, "m_tOptions");
					// Both menu items are available while their files are present in the program
					// folder.
					Assert.True(C<ToolStripMenuItem>(tForm, "MenLicense").Available);
					Assert.True(C<ToolStripMenuItem>(tForm, "MenReadMe").Available);
					Assert.Equal(AppDir + "QuickAudio_License.txt", tOptions.m_sLicenseFile);
					Assert.Equal(AppDir + "QuickAudio_Readme.txt", tOptions.m_sReadMeFile);

					// The option paths are pointed at recorders, so clicking the menu items hands
					// those paths on and the logs show them.
					string sLicenseLog = Recorder(tOptions.m_sLicenseFile = sDir + "license");
					string sReadMeLog = Recorder(tOptions.m_sReadMeFile = sDir + "readme");
					Click(tForm, "MenLicense_Click");
					Click(tForm, "MenReadMe_Click");
					Assert.Equal(sDir + "license", WaitForFile(sLicenseLog));
					Assert.Equal(sDir + "readme", WaitForFile(sReadMeLog));
				}
				finally { tForm.Dispose(); }

				// Moving the license file away before a new start hides its menu item while the
				// readme item stays; the finally block moves it back for the other tests.
				File.Move(AppDir + "QuickAudio_License.txt", sDir + "QuickAudio_License.txt");
				try
				{
					tForm = Start();
					Assert.False(C<ToolStripMenuItem>(tForm, "MenLicense").Available);
					Assert.True(C<ToolStripMenuItem>(tForm, "MenReadMe").Available);
					tForm.Dispose();
				}
				finally { File.Move(sDir + "QuickAudio_License.txt", AppDir + "QuickAudio_License.txt"); }
			});
		}

		[Fact]
		public void Job23_CheckUpdateHandsOnTheVersionPageLink()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				string sCurrent = Environment.CurrentDirectory;
				FrmQuickAudio tForm = Start();
				try
				{
					// Under Mono the link is started as a path; a recorder stands at that path.
					Environment.CurrentDirectory = sDir;
					// The working folder is the test folder so the relative path lands there, and
					// the recorder's name has a single slash after the scheme because the file
					// system reads a double slash as one.
					string sLog = Recorder("http:/www.examplesoft.example/pages/c_quickaudio.php?lang=ENG&progvers=2.270");
					Click(tForm, "MenCheckUpdate_Click");
					Assert.EndsWith("http://www.examplesoft.example/pages/c_quickaudio.php?lang=ENG&progvers=2.270", WaitForFile(sLog));
				}
				finally
				{
					// The working folder is restored so later tests resolve relative paths as
					// before.
					Environment.CurrentDirectory = sCurrent;
					tForm.Dispose();
				}
			});
		}

		[Fact]
		public void Job24_InfoShowsVersionTranslatorsAndLinks()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				string sCurrent = Environment.CurrentDirectory;
				FrmQuickAudio tForm = Start();
				try
				{
					// Relative link paths resolve in the test folder, where the recorders are
					// placed.
					Environment.CurrentDirectory = sDir;
					string sMailLog = Recorder("mailto:info@vendor-site.example");
					string sTranslatorLog = Recorder("mailto:jmartin@mail.example");
					string sVersion = "", sClipboard = "";
					int iTranslators = 0;
					OnDialogs<FrmInfo>(d =>
					{
						sVersion = Get<Label>(d, "LblVersion").Text;
						LinkLabel[] taLinks = Get<Panel>(d, "PnlTranslations").Controls.OfType<LinkLabel>().ToArray();
						iTranslators = taLinks.Length;
						// The translator link is found by the mail link in its Tag, the same one a
						// recorder stands at.
						LinkLabel tFrench = taLinks.First(l => (string)l.Tag == "mailto:jmartin@mail.example");
						Call(d, "LinkControl_DoubleClick", tFrench, EventArgs.Empty);
						// Double-clicking the translator link and the mail label each hand a link
						// on; their logs are checked after the dialog closes.
						Click(d, "LblMail_DoubleClick");
						// a right-click on the link opens its popup
						Call(tFrench, "WndProc", Message.Create(tFrench.Handle, 0x7B, tFrench.Handle, new IntPtr(-1)));
						// With the popup opened on the translator link, Copy puts that
						// translator's name and address, in brackets, on the clipboard.
						Click(d, "PopCopy_Click");
						Get<ContextMenuStrip>(d, "PopInfo").Close();
						sClipboard = Clipboard.GetText();
						Press(d, "OK");
					});
					Click(tForm, "MenInfo_Click");

					Assert.Equal(ClassOptions.QUICKAUDIO_VERSION, sVersion);
					Assert.Equal(9, iTranslators);
					Assert.Equal("jmartin (jmartin@mail.example)", sClipboard);
					Assert.EndsWith("mailto:info@vendor-site.example", WaitForFile(sMailLog));
					Assert.EndsWith("mailto:jmartin@mail.example", WaitForFile(sTranslatorLog));
				}
				finally
				{
					Environment.CurrentDirectory = sCurrent;
					tForm.Dispose();
				}
			});
		}

		[Fact]
		public void Job25_OutputFolderIsChosenAndReceivesTheConvertedFiles()
		{
			Run(() =>
			{
				string sDir = NewFolder();
				string sOut = NewFolder();
				Tone(sDir + "a.wav");
				FrmQuickAudio tForm = Start();
				try
				{
					UseFFmpeg(tForm, sDir);
					C<CheckBox>(tForm, "ChkFolder").Checked = true;
					C<ComboBox>(tForm, "CbbFolder").Text = sOut;
					// The folder browser is matched by its type name DialogForm and answered with
					// OK, which keeps the folder already typed in the box.
					OnDialogs<Form>(f => f.GetType().Name == "DialogForm", d => Press(d, "OK"));
					Click(tForm, "BtnFolderSelect_Click");
					// Trailing slashes are trimmed on both sides because the chosen folder may
					// come back with or without one.
					Assert.Equal(sOut.TrimEnd('/'), C<ComboBox>(tForm, "CbbFolder").Text.TrimEnd('/'));

					Drop(tForm, sDir + "a.wav");
					Convert(tForm);
					Assert.Contains("format_name=mp3", Probe(sOut + "a.mp3"));
					// With an output folder set, the source folder gets no output.
					Assert.False(File.Exists(sDir + "a.mp3"));
				}
				finally { tForm.Dispose(); }
			});
		}
	}
}
