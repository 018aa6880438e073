/*
 * Checks the rules under the jobs by calling the program's classes directly: new-name patterns,
 * the converter command line and its failure cases, the output file list, extension filters,
 * settings and language files, recent lists, window positions, the settings folder, checksums and
 * the message box. Most tests need no form; those that touch controls or open dialogs run inside
 * Run. Converter calls go to ArgumentRecorder, so the command line can be compared argument by
 * argument. Tests that change the culture, the environment or SavePath.ini restore them in a
 * finally block so later tests see the defaults.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static QuickAudio.Tests.Gui;

namespace QuickAudio.Tests
{
	/// <summary>
	/// The rules, branches and error paths that the jobs rest on.
	/// </summary>
	public class RuleTests
	{
		/// <summary>A converter that writes each argument it gets on a line and creates the output.</summary>
		static string ArgumentRecorder(string sDir)
		{
			// The script writes its arguments one per line to its own path plus .args, then
			// creates an empty file at the last argument, the output path, unless NO_OUTPUT is
			// set.
			File.WriteAllText(sDir + "conv", "#!/bin/sh\nfor a; do echo \"$a\"; last=\"$a\"; done > \"$0.args\"\n[ -n \"$NO_OUTPUT\" ] || : > \"$last\"\n");
			// It must be executable to be started as the converter.
			Exec("chmod", "+x \"" + sDir + "conv\"");
			return sDir + "conv";
		}

		[Fact]
		public void BuildNewNameFillsNameFolderDateAndPaddedCounters()
		{
			string sDir = NewFolder() + "Album/";
			Directory.CreateDirectory(sDir);
			File.WriteAllText(sDir + "song.wav", "");
			File.SetLastWriteTime(sDir + "song.wav", new DateTime(2024, 5, 6, 7, 8, 9));
			ClassConvert tConvert = new ClassConvert("utf-8");

			// %F% gives the folder name Album and %D% the file's last-write time in
			// yyyyMMdd_HHmmss form, as the expected value shows.
			Assert.Equal("Album-song-20240506_070809", tConvert.BuildNewName(sDir + "song.wav", "%F%-%N%-%D%", 1));
			// Each C in the marker is one digit of zero padding, so counter 7 under %CCC% gives
			// 007.
			Assert.Equal("7|07|007|0007|00007|000007|0000007|00000007", tConvert.BuildNewName(sDir + "song.wav", "%C%|%CC%|%CCC%|%CCCC%|%CCCCC%|%CCCCCC%|%CCCCCCC%|%CCCCCCCC%", 7));
			// Padding never cuts a wider counter: 1234 under %CC% stays 1234.
			Assert.Equal("1234", tConvert.BuildNewName(sDir + "song.wav", "%CC%", 1234));
		}

		[Fact]
		public void ConverterGetsBitratesTagsParameterAndQuotedNames()
		{
			string sDir = NewFolder();
			string sConverter = ArgumentRecorder(sDir);
			File.WriteAllText(sDir + "my song.wav", "");
			ClassConvert tConvert = new ClassConvert("utf-8");
			tConvert.SetConverterFile(sConverter, false);
			tConvert.SetConvertParameters(".MP3", "128", "900");
			tConvert.SetTagParameters("title", "artist", "album", "date");
			tConvert.SetTagValues("%N% \"live\"", "AC\\DC", "", "x\\");
			tConvert.SetAdditionalParameter("-ac 1");

			// The expected order is input, audio and video bitrates with k appended, one -metadata
			// pair per non-empty tag with the empty album left out, the additional parameter split
			// at its space, and the output last; spaces, quotes and backslashes stay inside single
			// arguments.
			Assert.True(tConvert.ConvertFile(sDir + "my song.wav", sDir + "out put.mp3", 3));
			Assert.Equal(new[] { "-i", sDir + "my song.wav", "-b:a", "128k", "-b:v", "900k",
				"-metadata", "title=my song \"live\"", "-metadata", "artist=AC\\DC", "-metadata", "date=x\\",
				"-ac", "1", sDir + "out put.mp3" }, File.ReadAllLines(sConverter + ".args"));

			// Empty bitrates and tags give no option at all.
			tConvert.SetConvertParameters(".MP3", "", "");
			tConvert.SetTagValues("", "", "", "");
			tConvert.SetAdditionalParameter("");
			// What is left is only -i, the source and the output.
			Assert.True(tConvert.ConvertFile(sDir + "my song.wav", sDir + "second.mp3", 1));
			Assert.Equal(new[] { "-i", sDir + "my song.wav", sDir + "second.mp3" }, File.ReadAllLines(sConverter + ".args"));
		}

		[Fact]
		public void ConvertFileRefusesOrFailsWithoutTouchingTheSource()
		{
			string sDir = NewFolder();
			string sConverter = ArgumentRecorder(sDir);
			File.WriteAllText(sDir + "a.wav", "a");
			File.WriteAllText(sDir + "exists.mp3", "keep");
			ClassConvert tConvert = new ClassConvert("utf-8");
			// These file parameters make a successful conversion delete its source, as the last
			// step shows.
			tConvert.SetFileParameters("", true, true, false);

			tConvert.SetConverterFile(sDir + "missing", false);
			// A missing converter, a missing source and an existing output each return false
			// before the converter starts, so no .args file is written and exists.mp3 keeps its
			// text.
			Assert.False(tConvert.ConvertFile(sDir + "a.wav", sDir + "a.mp3", 1));
			tConvert.SetConverterFile(sConverter, false);
			Assert.False(tConvert.ConvertFile(sDir + "none.wav", sDir + "a.mp3", 1));
			Assert.False(tConvert.ConvertFile(sDir + "a.wav", sDir + "exists.mp3", 1));
			Assert.Equal("keep", File.ReadAllText(sDir + "exists.mp3"));
			Assert.False(File.Exists(sConverter + ".args"));

			// The converter runs but writes nothing: a failure, and the source stays.
			Environment.SetEnvironmentVariable("NO_OUTPUT", "1");
			// The variable is cleared in finally so later converter runs in this process write
			// their output again.
			try { Assert.False(tConvert.ConvertFile(sDir + "a.wav", sDir + "a.mp3", 1)); }
			finally { Environment.SetEnvironmentVariable("NO_OUTPUT", null); }
			Assert.True(File.Exists(sDir + "a.wav"));

			// With output, the source is deleted.
			Assert.True(tConvert.ConvertFile(sDir + "a.wav", sDir + "a.mp3", 1));
			Assert.False(File.Exists(sDir + "a.wav"));
		}

		[Fact]
		public void OutputGoesToAnExistingFolderOnlyAndSelectedOnlyTakesTheSelection()
		{
			string sDir = NewFolder();
			string sOut = NewFolder();
			ListView tList = new ListView();
			tList.Items.Add(new ListViewItem(new[] { "a.wav", "a.mp3", sDir + "a.wav" }));
			tList.Items.Add(new ListViewItem(new[] { "b.wav", "b.mp3", sDir + "b.wav" }));
			tList.Items[1].Selected = true;
			ClassConvert tConvert = new ClassConvert("utf-8");

			// The output folder is given without its trailing slash, and the destinations still
			// join it with a separator.
			tConvert.SetFileParameters(sOut.TrimEnd('/'), false, true, false);
			tConvert.SetFileNamesFromListView(tList, false);
			// With selected-only off, every row goes to the output folder under its new name from
			// column 1.
			Assert.Equal(new[] { sOut + "a.mp3", sOut + "b.mp3" }, tConvert.GetFileNames().Select(f => f.DestinationName));

			// A folder that does not exist is not used and the outputs go beside their sources;
			// selected-only now takes just row 1.
			tConvert.SetFileParameters(sDir + "missing", false, true, false);
			tConvert.SetFileNamesFromListView(tList, true);
			Assert.Equal(new[] { sDir + "b.wav" }, tConvert.GetFileNames().Select(f => f.SourceName));
			Assert.Equal(new[] { sDir + "b.mp3" }, tConvert.GetFileNames().Select(f => f.DestinationName));
		}

		[Fact]
		public void ExtensionCheckAndFilterString()
		{
			ClassOptions tOptions = new ClassOptions();

			// The check ignores case, as a.Opus shows, and rejects null.
			Assert.True(tOptions.IsValidFileExtension("/x/a.wav"));
			Assert.True(tOptions.IsValidFileExtension("/x/a.Opus"));
			Assert.False(tOptions.IsValidFileExtension("/x/a.txt"));
			Assert.False(tOptions.IsValidFileExtension(null));

			// The filter opens with one combined entry and then one (*.EXT)|*.EXT pair per
			// extension, so n extensions give 2 + 2n parts.
			string[] saParts = tOptions.GetFileExtensionsAsFilter("Media files").Split('|');
			Assert.Equal(2 + 2 * tOptions.GetFileExtensions().Length, saParts.Length);
			Assert.Equal("Media files", saParts[0]);
			Assert.StartsWith("*.WAV;*.MP3;*.OGG;", saParts[1]);
			Assert.EndsWith(";*.MOV", saParts[1]);
			Assert.Equal(new[] { "(*.WAV)", "*.WAV", "(*.MP3)", "*.MP3" }, saParts.Skip(2).Take(4));
		}

		[Fact]
		public void AppendedTableKeepsItsWidth()
		{
			ClassTableData tTable = new ClassTableData(3, 2);
			// Appending a table with the same first size succeeds, and after SetRanges the cell at
			// 3, 2 can be set.
			Assert.True(new ClassTableData(3, 1).AppendTo(tTable));
			tTable.SetRanges(4, 3);
			Assert.True(tTable.SetData(3, 2, "x"));
		}

		[Fact]
		public void BlockCopyReplacesALongerFileAndADriveWipeWithoutBlockSizeFillsItsFiles()
		{
			string sDir = NewFolder();
			ClassDirectory tDirectory = new ClassDirectory("utf-8");
			File.WriteAllText(sDir + "new", "short");
			File.WriteAllText(sDir + "old", "a much longer old text");
			// Copying the five-character file over the longer one in two-byte blocks must cut the
			// target to the new length.
			Assert.True(tDirectory.CopyFileCustom(sDir + "new", sDir + "old", 2, false, false, false, true));
			Assert.Equal("short", File.ReadAllText(sDir + "old"));

			// 10000 bytes in files of at most 4096 bytes give 4096, 4096 and 1808, since 10000
			// minus 2 times 4096 is 1808; the last file holds only the fill value 7.
			Assert.True(tDirectory.ShredDrive(sDir, "wipe", 10000, 4096, 0, 1, false, "7", false));
			string[] saFiles = Directory.GetFiles(sDir, "wipe*").OrderBy(f => f).ToArray();
			Assert.Equal(new long[] { 4096, 4096, 1808 }, saFiles.Select(f => new FileInfo(f).Length));
			Assert.All(File.ReadAllBytes(saFiles[2]), b => Assert.Equal(7, b));
		}

		[Fact]
		public void RecentListMovesAnEntryToTheTopAndKeepsThirty()
		{
			Run(() =>
			{
				ClassOptions tOptions = new ClassOptions();
				ComboBox tBox = new ComboBox();
				tBox.Items.AddRange(new object[] { "a", "b", "c" });

				// An existing entry moves to the top, and the true flag also makes it the box's
				// text.
				tOptions.AddRecentToComboBox(ref tBox, "b", true);
				Assert.Equal(new object[] { "b", "a", "c" }, tBox.Items.Cast<object>());
				Assert.Equal("b", tBox.Text);

				// An empty value is ignored, and with the flag false a new value is appended at
				// the end without changing the text.
				tOptions.AddRecentToComboBox(ref tBox, "", true);
				tOptions.AddRecentToComboBox(ref tBox, "d", false);
				Assert.Equal(new object[] { "b", "a", "c", "d" }, tBox.Items.Cast<object>());
				Assert.Equal("b", tBox.Text);

				// 27 more values on top of 4 make 31; the list is cut to 30 from the end, so n26
				// is first and d falls off, leaving c last.
				for (int i = 0; i < 27; i++)
					tOptions.AddRecentToComboBox(ref tBox, "n" + i, true);
				Assert.Equal(30, tBox.Items.Count);
				Assert.Equal("n26", tBox.Items[0]);
				Assert.Equal("c", tBox.Items[29]);
			});
		}

		[Fact]
		public void WindowPositionIsKeptOnScreenMovedBackOrRejected()
		{
			Rectangle tArea = SystemInformation.WorkingArea;
			ClassOptions.ClassFormPosition tPos = new ClassOptions.ClassFormPosition(tArea.Left + 10, tArea.Top + 10, 200, 100, false);
			Assert.True(tPos.IsInVisibleScreenArea());
			Assert.Equal(tArea.Left + 10, tPos.Left);

			// A window off the right edge is moved to the centre of the working area: left is
			// (width minus 200) / 2 and top (height minus 100) / 2.
			tPos = new ClassOptions.ClassFormPosition(tArea.Right + 10, tArea.Top, 200, 100, false);
			Assert.True(tPos.IsInVisibleScreenArea());
			Assert.Equal((tArea.Width - 200) / 2, tPos.Left);
			Assert.Equal((tArea.Height - 100) / 2, tPos.Top);

			// A window larger than the working area is shrunk to its size and accepted.
			tPos = new ClassOptions.ClassFormPosition(0, 0, tArea.Width + 100, tArea.Height + 100, false);
			Assert.True(tPos.IsInVisibleScreenArea());
			Assert.Equal(tArea.Width, tPos.Width);
			Assert.Equal(tArea.Height, tPos.Height);

			// A width of 40 makes the position rejected, and the width is left as given.
			tPos = new ClassOptions.ClassFormPosition(10, 10, 40, 100, false);
			Assert.False(tPos.IsInVisibleScreenArea());
			Assert.Equal(40, tPos.Width);
		}

		[Fact]
		public void SettingsFileGivesBackListsBoolsNegativeColoursAndFloatsInAnyCulture()
		{
			CultureInfo tCulture = Thread.CurrentThread.CurrentCulture;
			// German formatting uses a decimal comma, yet the font size must still be written as
			// 9.75 and read back equal.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				string sFile = NewFolder() + "QuickAudio.ini";
				ClassOptions tOptions = new ClassOptions();
				// The <|> separator inside the value, the negative ARGB of an opaque colour and
				// the end action must all come back unchanged.
				tOptions.m_sConvertFileNames = "%N%<|>%C%-%N%";
				tOptions.m_bOverwrite = true;
				tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, Color.FromArgb(255, 1, 2, 3));
				tOptions.m_fFontSize = 9.75f;
				tOptions.m_iEndAction = 2;
				Assert.True(tOptions.SaveIniFile(sFile));

				ClassOptions tLoaded = new ClassOptions();
				Assert.True(tLoaded.LoadIniFile(sFile));
				Assert.Equal("%N%<|>%C%-%N%", tLoaded.m_sConvertFileNames);
				Assert.True(tLoaded.m_bOverwrite);
				Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), tLoaded.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit).ToArgb());
				Assert.Equal(9.75f, tLoaded.m_fFontSize);
				Assert.Equal(2, tLoaded.m_iEndAction);
				Assert.Contains("FontSize=9.75\r\n", File.ReadAllText(sFile));

				// A missing file or a value that does not parse gives the defaults.
				File.WriteAllText(sFile, "EndAction=two\r\nOverwrite=yes\r\nno equals sign\r\n");
				// Loading bad content still returns true: the number written as a word and the
				// bool written as yes fall back, and the line without an equals sign is skipped.
				Assert.True(tLoaded.LoadIniFile(sFile));
				Assert.Equal(0, tLoaded.m_iEndAction);
				Assert.False(tLoaded.m_bOverwrite);
				Assert.False(tLoaded.LoadIniFile(sFile + ".missing"));
			}
			finally { Thread.CurrentThread.CurrentCulture = tCulture; }
		}

		[Fact]
		public void LanguageListIsWalkedInPairsAndLoadingNothingDropsTheTexts()
		{
			string sFile = NewFolder() + "list.ini";
			// The second name contains an equals sign, so entries are split at the first one only.
			File.WriteAllText(sFile, "LanguageName=Deutsch\r\nLanguageFile=de.ini\r\nLanguageName=Greek=El\r\nLanguageFile=el.ini\r\n");
			ClassInit tList = new ClassInit(false, "utf-8");
			Assert.True(tList.LoadFromFile(sFile, true));

			Assert.Equal("Deutsch", tList.EntryGetString("LanguageName", ""));
			Assert.Equal("de.ini", tList.EntryGetString("LanguageFile", ""));
			// EntryGetNextString walks on from the last entry read for that key, while
			// EntryGetString restarts at the first; past the end it returns an empty string.
			Assert.Equal("Greek=El", tList.EntryGetNextString("LanguageName"));
			Assert.Equal("el.ini", tList.EntryGetNextString("LanguageFile"));
			Assert.Equal("", tList.EntryGetNextString("LanguageName"));
			Assert.Equal("Deutsch", tList.EntryGetString("LanguageName", ""));

			// A failed load of an empty file name also drops the earlier entries, so the given
			// default comes back.
			Assert.False(tList.LoadFromFile("", true));
			Assert.Equal("built-in", tList.EntryGetString("LanguageName", "built-in"));
		}

		[Fact]
		public void SavePathIniMovesTheSettingsFolder()
		{
			string sStorage = AppDir + "SavePath.ini";
			string sDir = NewFolder();
			ClassOptions tOptions = new ClassOptions();
			try
			{
				// UseExeFilePath=1 keeps the settings in the program folder.
				File.WriteAllText(sStorage, "UseExeFilePath=1\r\n");
				tOptions.InitHomeFolders(false);
				Assert.Equal(AppDir, tOptions.m_sAppDir);

				// With it off, ApplicationStorage names the folder and a slash is appended to it.
				File.WriteAllText(sStorage, "UseExeFilePath=0\r\nApplicationStorage=" + sDir + "\r\n");
				tOptions.InitHomeFolders(false);
				Assert.Equal(sDir + "/", tOptions.m_sAppDir);

				// A storage folder that does not exist falls back to the folder of the usual
				// settings file.
				File.WriteAllText(sStorage, "ApplicationStorage=" + sDir + "missing\r\n");
				tOptions.InitHomeFolders(false);
				Assert.Equal(Path.GetDirectoryName(IniFile) + "/", tOptions.m_sAppDir);
			}
			finally { File.Delete(sStorage); }
		}

		[Fact]
		public void ChecksumsOfEveryKindAndNoneForAFileThatCannotBeRead()
		{
			string sFile = NewFolder() + "abc.wav";
			File.WriteAllText(sFile, "abc");
			ClassHash tHash = new ClassHash();

			// All five hash kinds are taken over the same three bytes and returned as lower-case
			// hex.
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", tHash.GetHashStringFromFile(sFile, ClassHash.HASH_TYPE.HTP_MD5));
			Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", tHash.GetHashStringFromFile(sFile, ClassHash.HASH_TYPE.HTP_SHA1));
			Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", tHash.GetHashStringFromFile(sFile, ClassHash.HASH_TYPE.HTP_SHA2_256));
			Assert.Equal("cb00753f45a35e8bb5a03d699ac65007272c32ab0eded1631a8b605a43ff5bed8086072ba1e7cc2358baeca134c825a7", tHash.GetHashStringFromFile(sFile, ClassHash.HASH_TYPE.HTP_SHA2_384));
			Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f", tHash.GetHashStringFromFile(sFile, ClassHash.HASH_TYPE.HTP_SHA2_512));
			// A file that cannot be read gives an empty string rather than an exception.
			Assert.Equal("", tHash.GetHashStringFromFile(sFile + ".missing", ClassHash.HASH_TYPE.HTP_MD5));
		}

		[Fact]
		public void MessageBoxClosedByTheWindowCountsAsCancelAndTheErrorBoxHasOnlyOk()
		{
			Run(() =>
			{
				FrmQuickAudio tForm = Start();
				try
				{
					FrmMessageBox tBox = Get<FrmMessageBox>(tForm, "m_tMsgBox");
					string[] saButtons = null;
					// The first handler closes the confirmation box through the window; the second
					// records the buttons of the error box and then closes it.
					OnDialogs<FrmMessageBox>(d => d.Close(), d =>
					{
						saButtons = All(d).OfType<Button>().Select(b => b.Text).ToArray();
						d.Close();
					});
					// Closing the box without pressing a button counts as Cancel.
					Assert.Equal(FrmMessageBox.MessageBoxResult.MBR_CANCEL, tBox.DoMessageBox("?", FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL));
					tBox.DoMessageBox("!", FrmMessageBox.MessageBoxType.MBT_ERROR);
					Assert.Equal(new[] { "OK" }, saButtons);
				}
				finally { tForm.Dispose(); }
			});
		}
	}
}
