/*
 * Holds the program's option values, its path and file-name constants, and helper routines built
 * around them. The constructor gives every option a default and sizes the default window for the
 * screen DPI. InitHomeFolders then chooses the settings folder, and LoadIniFile and SaveIniFile
 * move the options to and from an ini file through ClassInit. The nested ClassFormPosition stores
 * the window bounds under a "WinPos" key prefix. Other helpers build file-dialog filters, keep
 * combo-box histories as one joined string, start processes and the shutdown command, and
 * temporarily rename files whose names do not survive a code-page round trip.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QuickAudio
{
	//***	ClassOptions

	/// <summary>
	/// Klasse Optionen
	/// </summary>
	public class ClassOptions
	{
		// public

		// Konstanten
		public static string LANGUAGE_FILE = "QuickAudio_Languages.ini";
		public static string LANGUAGE_DEFAULT = "LanguageDefault";
		public static string LANGUAGE_NAME = "LanguageName";
		public static string LANGUAGE_FILENAME = "LanguageFile";
		public static string LANGUAGE_INTERNAL = "English";

		public static string ALTERNATE_PATH = "Examplesoft";

		public static string QUICKAUDIO_CAPTION = "Examplesoft Quick Audio";
		public static string QUICKAUDIO_PATH = "QuickAudio";
		public static string QUICKAUDIO_FILE = "QuickAudio.ini";
		public static string QUICKAUDIO_INFO = "Installation.ini";
		/// <summary>
		/// CreateInfoFile compares this whole string with the Version entry of the installation
		/// info file. Any change to it makes that file be rewritten on the next start that creates
		/// statistics.
		/// </summary>
		public static string QUICKAUDIO_VERSION = "Version 2.270 (2026-11-16)";
		public static string QUICKAUDIO_VERSION_CHECK = "2.270";
		public static string QUICKAUDIO_VERSION_CHECK_WEBLINK = "http://www.examplesoft.example/pages/c_quickaudio.php?lang=ENG&progvers=";
		public static string QUICKAUDIO_LICENSE_FILE = "QuickAudio_License.txt";
		public static string QUICKAUDIO_README_FILE = "QuickAudio_Readme.txt";

		/// <summary>
		/// This optional file sits beside the executable. InitHomeFolders reads UseExeFilePath from
		/// it, where "1" keeps settings next to the executable. Otherwise it reads
		/// ApplicationStorage, a folder that is used only if it already exists.
		/// </summary>
		public static string QUICKAUDIO_STORAGE = "SavePath.ini";
		public static string QUICKAUDIO_STORAGE_VAL = "ApplicationStorage";
		public static string QUICKAUDIO_STORAGE_EXEPATH = "UseExeFilePath";

		public static string QUICKAUDIO_INFO_INSTALLDIR = "InstallationDirectory";
		public static string QUICKAUDIO_INFO_LANGUAGEFILE = "LanguageFile";
		public static string QUICKAUDIO_INFO_VERSION = "Version";
		public static string QUICKAUDIO_INFO_INSTALLDATE = "InstallDate";
		public static string QUICKAUDIO_INFO_INIFILE = "IniFile";
		public static string QUICKAUDIO_INFO_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

		public static string QUICKAUDIO_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
		/// <summary>
		/// This timestamp form has no spaces or colons, so it can be used inside file names.
		/// </summary>
		public static string QUICKAUDIO_DATETIME_FORMAT_CONVERT = "yyyyMMdd_HHmmss";

		public static string QUICKAUDIO_LINEFEED = "\r\n";
		public static string QUICKAUDIO_CHARSET_DEF = "utf-8";
		/// <summary>
		/// The list is semicolon-separated and upper case. IsValidFileExtension upper-cases the
		/// tested extension and matches whole entries, and GetFileExtensionsAsFilter turns each
		/// entry into "*" plus the entry. New entries therefore need a leading dot, capital letters
		/// and no spaces.
		/// </summary>
		public static string QUICKAUDIO_FILE_EXTENSIONS = ".WAV;.MP3;.OGG;.AAC;.AIF;.ASF;.WAV;.MP3;.OGG;.AAC;.AIF;.ASF;.AST;.AU;.AVI;.FLAC;.FLV;.M4A;.MP2;.MP4;.MPG;.RA;.SF;.VOC;.WMA;.OPUS;.MOV";

		/// <summary>
		/// Bitrates are kept as strings because that is how SaveIniFile writes them and LoadIniFile
		/// reads them back.
		/// </summary>
		public static string QUICKAUDIO_TARGETFORMAT_DEF = ".MP3";
		public static string QUICKAUDIO_AUDIOBITRATE_DEF = "192";
		public static string QUICKAUDIO_VIDEOBITRATE_DEF = "2000";

		/// <summary>
		/// This multi-character sequence joins combo-box items into one stored value. An item text
		/// that contains it would be split into two items on reload.
		/// </summary>
		public static string QUICKAUDIO_COMBOBOX_SEPARATOR = "<|>";

		/// <summary>
		/// The folder name ends with a separator, so an executable name can be appended to it
		/// directly.
		/// </summary>
		public static string QUICKAUDIO_FFMPEG_BINPATH = "bin" + Path.DirectorySeparatorChar;
		public static string QUICKAUDIO_FFMPEG_WINDOWS = "ffmpeg.exe";
		public static string QUICKAUDIO_FFMPEG_LINUX = "ffmpeg";
		public static string QUICKAUDIO_FFMPEG_LINUXCHMOD = "chmod";
		public static string QUICKAUDIO_FFMPEG_LINUXCHMOD_VAL = "777";

		public static string QUICKAUDIO_SHUTDOWN_EXE = "cmd";
		/// <summary>
		/// PerformShutdown passes this whole text as arguments to cmd whenever the command contains
		/// a space.
		/// </summary>
		public static string QUICKAUDIO_SHUTDOWN_COMMAND_DEF = "/C shutdown -s";		//cmd.exe /C shutdown -s

		/// <summary>
		/// ChangeUnicodeName uses this fixed base name, keeps the original extension and leaves the
		/// file in its own folder. Because the copy overwrites, a second rename in the same folder
		/// would replace the first temporary file.
		/// </summary>
		public static string QUICKAUDIO_CONVERTNAME = "QuickAudio_TempConvert";

		public static string QUICKAUDIO_TAGTITLE_DEF = "title";
		public static string QUICKAUDIO_TAGARTIST_DEF = "artist";
		public static string QUICKAUDIO_TAGALBUM_DEF = "album";
		public static string QUICKAUDIO_TAGYEAR_DEF = "year";

		/// <summary>
		/// These sizes are for 96 DPI; the constructor scales them with CalcDPIValue.
		/// </summary>
		public static int QUICKAUDIO_WINDOW_DEFWIDTH = 750;
		public static int QUICKAUDIO_WINDOW_DEFHEIGHT = 466;

		public static int QUICKAUDIO_DEF_DPI = 96;		//96 DPI ist der Standard-Wert, der dem Skalierungsfaktor (kein Zoom) entspricht
		public static int QUICKAUDIO_DEF_SPLITSIZE = 1440;

		public static int QUICKAUDIO_SIZE_LENGTH = 21;
		public static int QUICKAUDIO_KB_SIZE = 1024;

		/// <summary>
		/// These are the column indexes of the file list view, each one greater than the one
		/// before. COLCOUNT therefore comes out as 3, and inserting a column means shifting every
		/// later index in the chain.
		/// </summary>
		public static int QUICKAUDIO_LISTVIEW_COLOLDNAME = 0;
		public static int QUICKAUDIO_LISTVIEW_COLNEWNAME = QUICKAUDIO_LISTVIEW_COLOLDNAME + 1;
		public static int QUICKAUDIO_LISTVIEW_COLPATH = QUICKAUDIO_LISTVIEW_COLNEWNAME + 1;
		public static int QUICKAUDIO_LISTVIEW_COLCOUNT = QUICKAUDIO_LISTVIEW_COLPATH + 1;

		/// <summary>
		/// This is the cap on combo-box history entries, used both when storing and when loading.
		/// </summary>
		public static int QUICKAUDIO_COMBOBOX_MAXITEMS = 30;

		/// <summary>
		/// 300000 ms is five minutes. After that DoCommand stops waiting, but it does not end the
		/// process.
		/// </summary>
		public static int QUICKAUDIO_MAX_WAITINGTIME = 300000;		//Wartezeit in Millisekunden




		/// <summary>
		/// Fenster-Position und Groesse
		/// </summary>
		public class ClassFormPosition
		{
			/// <summary>
			/// Konstruktor
			/// </summary>
			public ClassFormPosition()
			{
				//FormPosition initialisieren
				InitFormPosition(0
								, 0
								, FORMPOS_DEFWIDTH
								, FORMPOS_DEFHEIGHT
								, false
								);
			}



			/// <summary>
			/// Konstruktor
			/// </summary>
			/// <param name="Left">X-Position</param>
			/// <param name="Top">Y-Position</param>
			/// <param name="Width">Breite</param>
			/// <param name="Height">Hoehe</param>
			/// <param name="Maximized">Maximiert</param>
			public ClassFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
			{
				//FormPosition initialisieren
				InitFormPosition(Left
								, Top
								, Width
								, Height
								, Maximized
								);
			}



			/// <summary>
			/// Fenster-Position und Groesse initialisieren
			/// </summary>
			/// <param name="Left">X-Position</param>
			/// <param name="Top">Y-Position</param>
			/// <param name="Width">Breite</param>
			/// <param name="Height">Hoehe</param>
			/// <param name="Maximized">Maximiert</param>
			public void InitFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
			{
				// The values are stored exactly as given; neither the constructors nor this method
				// check them. IsInVisibleScreenArea checks and corrects them later, when SetToForm
				// applies them.
				this.Left = Left;
				this.Top = Top;
				this.Width = Width;
				this.Height = Height;
				this.Maximized = Maximized;
			}



			/// <summary>
			/// prueft, ob das Fenster innerhalb des sichtbaren Bereichs auf dem Monitor liegt
			/// </summary>
			/// <returns>true = sichtbar , false = nicht sichtbar</returns>
			public bool IsInVisibleScreenArea()
			{
				// Returns true when the stored bounds can be applied. That is the case when they
				// already lie inside the screen area, or when they stick out and are shrunk and
				// centred here. It returns false for a size below 50 by 50. It also returns false
				// for a window that lies inside but is as wide or as high as the area, and for any
				// exception.
				try
				{
					// tCheckRect keeps the primary working area for resizing and centring.
					// tTargetRect may be widened to the virtual screen below and is used only for
					// the containment tests.
					Rectangle tTargetRect = SystemInformation.WorkingArea;
					Rectangle tCheckRect = tTargetRect;


					// This is the bounding rectangle of all monitors together.
					Rectangle tVirtualRect = SystemInformation.VirtualScreen;


					if (this.Width < FORMPOS_MINWIDTH || this.Height < FORMPOS_MINHEIGHT)
					{
						return false;
					}


					//es wird der groesseren Bereich genommen
					if (tVirtualRect.Width > tTargetRect.Width)
					{
						// Only the widths are compared. With monitors side by side the virtual
						// screen is wider, so a window placed on a secondary monitor still passes
						// the containment test.
						tTargetRect = tVirtualRect;
					}

					//pruefen, ob das Fenster vollstaendig im Bildschirm sichtbar ist
					if (this.Left >= tTargetRect.Left && this.Left + this.Width <= tTargetRect.Right
						&& this.Top >= tTargetRect.Top && this.Top + this.Height <= tTargetRect.Bottom
						&& this.Width < tTargetRect.Width && this.Height < tTargetRect.Height
						)
					{
						return true;
					}

					//pruefen, ob das Fenster ueber den Bildschirm hinausragt
					if (this.Left < tTargetRect.Left || this.Left + this.Width > tTargetRect.Right
						|| this.Top < tTargetRect.Top || this.Top + this.Height > tTargetRect.Bottom
						)
					{
						//wenn das Fenster groesser als der sichtbare Bereich ist, dann wird die Groesse angepasst
						if (this.Width > tCheckRect.Width)
						{
							// Shrinking uses the primary working area even when the test used the
							// virtual screen.
							this.Width = tCheckRect.Width;
						}
						if (this.Height > tCheckRect.Height)
						{
							this.Height = tCheckRect.Height;
						}

						//Fenster wird auf den sichtbaren Bereich zurueckgesetzt
						this.Left = (tCheckRect.Width - this.Width) / 2;
						// Together with the line before, this centres the window using only the
						// working area's size. For a 1920 x 1040 area and a 750 x 466 window, Left
						// = 585 and Top = 287. Returning true makes SetToForm apply the corrected
						// values.
						this.Top = (tCheckRect.Height - this.Height) / 2;
						return true;
					}

					return false;
				}
				catch (Exception)
				{
					// A failure reading screen information counts as not visible, so SetToForm
					// keeps the form's current bounds.
					return false;
				}
			}



			/// <summary>
			/// Fenster-Position und Groesse ermitteln
			/// </summary>
			/// <param name="FrmSource">Form-Objekt</param>
			/// <param name="WasMaximized">war das Fenster maximiert</param>
			public void GetFromForm(Form FrmSource, bool WasMaximized)
			{
				// The live bounds are correct only in the Normal state; the block below replaces
				// them in every other state.
				this.Left = FrmSource.Left;
				this.Top = FrmSource.Top;
				this.Width = FrmSource.Width;
				this.Height = FrmSource.Height;

				if (FrmSource.WindowState != FormWindowState.Normal)
				{
					// RestoreBounds holds the normal size and place of the window. A maximized or
					// minimized window therefore still saves the bounds it returns to.
					this.Left = FrmSource.RestoreBounds.Left;
					this.Top = FrmSource.RestoreBounds.Top;
					this.Width = FrmSource.RestoreBounds.Width;
					this.Height = FrmSource.RestoreBounds.Height;
				}


				//Wenn das Fenster minimiert ist, wird der Parameter 'WasMaximized' verwendet
				if (FrmSource.WindowState == FormWindowState.Minimized)
				{
					// A minimized form no longer shows whether it was maximized before, so the
					// caller passes that earlier state in.
					this.Maximized = WasMaximized;
				}
				else
				{
					this.Maximized = FrmSource.WindowState == FormWindowState.Maximized;
				}
			}



			/// <summary>
			/// Fenster-Position und Groesse setzen
			/// </summary>
			/// <param name="FrmDest">Form-Objekt</param>
			public void SetToForm(Form FrmDest)
			{
				// Bounds are applied only after IsInVisibleScreenArea has accepted, and possibly
				// corrected, them; otherwise the form keeps its present bounds.
				if (IsInVisibleScreenArea())
				{
					FrmDest.Left = this.Left;
					FrmDest.Top = this.Top;
					FrmDest.Width = this.Width;
					FrmDest.Height = this.Height;
				}

				// The maximized state is applied even when the stored bounds were rejected.
				if (this.Maximized == true)
				{
					FrmDest.WindowState = FormWindowState.Maximized;
				}
			}



			/// <summary>
			/// Daten aus einer Ini-Datei laden
			/// </summary>
			/// <param name="sPhrase">Phrase-Suchname</param>
			/// <param name="tInit">ClassInit-Objekt (Einstellungs-Instanz)</param>
			/// <param name="tDefaultPos">Standard-Positionsdaten</param>
			public void LoadFromClassInit(string sPhrase, ClassInit tInit, ClassFormPosition tDefaultPos)
			{
				// Each key is the prefix plus the property name, so the prefix "WinPos" reads
				// WinPosTop, WinPosLeft and so on. Each read passes the matching value of
				// tDefaultPos as its default.
				this.Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
				this.Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
				this.Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
				this.Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
				this.Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
			}



			/// <summary>
			/// Daten in einer Ini-Datei speichern
			/// </summary>
			/// <param name="sPhrase">Phrase-Suchname</param>
			/// <param name="tInit">ClassInit-Objekt (Einstellungs-Instanz)</param>
			public void SaveToClassInit(string sPhrase, ref ClassInit tInit)
			{
				// This writes the same five key names that LoadFromClassInit reads, so save and
				// load must use the same prefix.
				tInit.EntryAddInt(sPhrase + "Top", this.Top);
				tInit.EntryAddInt(sPhrase + "Left", this.Left);
				tInit.EntryAddInt(sPhrase + "Width", this.Width);
				tInit.EntryAddInt(sPhrase + "Height", this.Height);
				tInit.EntryAddBool(sPhrase + "Maximized", this.Maximized);
			}



			/// <summary>
			/// Properties
			/// </summary>
			public int Left
			{
				get;
				set;
			}
			public int Top
			{
				get;
				set;
			}
			public int Width
			{
				get;
				set;
			}
			public int Height
			{
				get;
				set;
			}
			public bool Maximized
			{
				get;
				set;
			}



			/// <summary>
			/// Konstanten
			/// </summary>
			static int FORMPOS_MINWIDTH = 50;
			/// <summary>
			/// Saved bounds smaller than this minimum make IsInVisibleScreenArea reject the
			/// position.
			/// </summary>
			static int FORMPOS_MINHEIGHT = 50;
			/// <summary>
			/// The default size is used only by the parameterless constructor.
			/// </summary>
			static int FORMPOS_DEFWIDTH = 600;
			static int FORMPOS_DEFHEIGHT = 400;
		}



		/// <summary>
		/// Argumente der Command-Line
		/// </summary>
		public string[]							m_saArgs;

		/// <summary>
		/// This is the separator of the running platform as a string. Path building in this class
		/// and IsNonWindowsSystem both rely on it.
		/// </summary>
		public string m_sPathSeparator;

		// Optionswerte...
		public  int								m_iDPIValue;

		public string							m_sCharset;
		/// <summary>
		/// Every ClassInit created in this class is constructed with this charset, so it governs
		/// how the ini files themselves are read and written.
		/// </summary>
		public string							m_sCharsetInternal;

		public string							m_sFileName;
		/// <summary>
		/// InitHomeFolders sets this to the executable's folder with a trailing separator.
		/// </summary>
		public string							m_sHomeBase;
		/// <summary>
		/// This is the folder for user settings, with a trailing separator. InitHomeFolders chooses
		/// it and falls back to m_sHomeBase.
		/// </summary>
		public string							m_sAppDir;
		public string							m_sAppDirRoot;


		/// <summary>
		/// Set when SavePath.ini beside the executable chose the settings folder. In that case
		/// CreateInfoFile is not run.
		/// </summary>
		public bool								m_bUserDefStorage;
		public string							m_sLanguageName;
		public string							m_sLanguageFile;
		public string							m_sLanguagesFile;
		/// <summary>
		/// When set, SaveIniFile writes an empty language name instead of the current one.
		/// </summary>
		public bool								m_bNoIniLanguageName;
		public string							m_sLicenseFile;
		public string							m_sReadMeFile;
		public string							m_sIniFile;

		public string							m_sFontName;
		public float							m_fFontSize;
		public bool								m_bUseFontSettings;
		public bool								m_bUseBuildInFont;
		public Font								m_tFont;


		public string							m_sTargetFormat;
		public string							m_sAudioBitrate;
		public string							m_sVideoBitrate;

		public bool								m_bEnableConvertFileName;
		public bool								m_bEnableConvertFolder;

		public bool								m_bEnableConvertTitle;
		public bool								m_bEnableConvertArtist;
		public bool								m_bEnableConvertAlbum;
		public bool								m_bEnableConvertYear;

		public bool								m_bShowConverter;
		public bool								m_bRemoveSuccessFiles;

		public bool								m_bUseLinuxFFMPEG;
		public bool m_bOverwrite;
		public bool m_bRecycleFiles;
		public bool m_bConvertSelectedOnly;

		public string							m_sConvertFolder;
		public string							m_sConvertFolders;

		public string							m_sConvertFileName;
		public string							m_sConvertFileNames;

		public string							m_sConvertTitle;
		public string							m_sConvertTitles;

		public string							m_sTagTitle;
		public string							m_sConvertArtist;
		public string							m_sConvertArtists;

		public string							m_sTagArtist;
		public string							m_sConvertAlbum;
		public string							m_sConvertAlbums;

		public string							m_sTagAlbum;
		public string							m_sConvertYear;
		public string							m_sConvertYears;

		public string							m_sTagYear;

		public string							m_sLinuxFFMPEGPath;
		public string							m_sAdditionalParameter;
		public int								m_iEndAction;
		public string							m_sShutdownCommand;


		public ClassFormPosition				m_tWindowPos;
		/// <summary>
		/// The Def objects are the fallbacks that LoadIniFile passes to the load methods for keys
		/// that are missing.
		/// </summary>
		public ClassFormPosition				m_tWindowPosDef;
		public ClassFormColors					m_tFormColors;
		public ClassFormColors					m_tFormColorsDef;


		/// <summary>
		/// ChangeUnicodeName and RestoreUnicodeName share this pair. It holds the original and
		/// temporary path of the one file currently renamed, and both are empty when no file is
		/// renamed.
		/// </summary>
		private string							m_sUnicodeOldName;
		private string							m_sUnicodeNewName;



		/// <summary>
		/// Konstruktor Initialisierung
		/// </summary>
		public ClassOptions()
		{
			// These defaults stay in force for every value that LoadIniFile does not reach, for
			// example after an exception partway through.
			m_sPathSeparator = Path.DirectorySeparatorChar.ToString();


			m_sCharset = QUICKAUDIO_CHARSET_DEF;
			m_sCharsetInternal = QUICKAUDIO_CHARSET_DEF;

			m_sFileName = "";
			m_sHomeBase = "";
			m_sAppDir = "";
			m_sAppDirRoot = "";

			m_sLanguageName = "";
			m_sLanguageFile = "";
			m_sLanguagesFile = "";
			m_sLicenseFile = "";
			m_sReadMeFile = "";
			m_sIniFile = "";

			m_sFontName = SystemFonts.MenuFont.Name;
			m_sTargetFormat = QUICKAUDIO_TARGETFORMAT_DEF;
			m_sAudioBitrate = QUICKAUDIO_AUDIOBITRATE_DEF;
			m_sVideoBitrate = QUICKAUDIO_VIDEOBITRATE_DEF;

			m_sConvertFolder = "";
			m_sConvertFolders = "";

			m_sConvertFileName = "";
			m_sConvertFileNames = "";

			m_sConvertTitle = "";
			m_sConvertTitles = "";

			m_sTagTitle = QUICKAUDIO_TAGTITLE_DEF;

			m_sConvertArtist = "";
			m_sConvertArtists = "";

			m_sTagArtist = QUICKAUDIO_TAGARTIST_DEF;
			m_sConvertAlbum = "";
			m_sConvertAlbums = "";

			m_sTagAlbum = QUICKAUDIO_TAGALBUM_DEF;

			m_sConvertYear = "";
			m_sConvertYears = "";

			m_sTagYear = QUICKAUDIO_TAGYEAR_DEF;

			m_sUnicodeOldName = "";
			m_sUnicodeNewName = "";

			m_sLinuxFFMPEGPath = QUICKAUDIO_FFMPEG_LINUX;
			m_sAdditionalParameter = "";
			m_sShutdownCommand = "";

			m_bUserDefStorage = false;

			// This must run before the default window is built below, because CalcDPIValue reads
			// m_iDPIValue.
			m_iDPIValue = GetDPIValue();
			m_iEndAction = 0;

			m_fFontSize = SystemFonts.MenuFont.Size;

			m_bNoIniLanguageName = false;

			m_bUseBuildInFont = false;
			m_bUseFontSettings = false;

			m_bEnableConvertFileName = false;
			m_bEnableConvertFolder = false;
			m_bEnableConvertTitle = true;
			m_bEnableConvertArtist = false;
			m_bEnableConvertAlbum = false;
			m_bEnableConvertYear = false;

			m_bShowConverter = false;
			m_bRemoveSuccessFiles = true;

			m_bConvertSelectedOnly = false;

			m_bUseLinuxFFMPEG = false;

			m_bOverwrite = false;
			m_bRecycleFiles = true;

			// The base size of 750 x 466 is scaled to the DPI and centred on the primary screen.
			// At 144 DPI it becomes 1125 x 699, so on a 1920 x 1080 screen Left = 397 and Top =
			// 190.
			this.m_tWindowPosDef = new ClassFormPosition((Screen.PrimaryScreen.Bounds.Width - this.CalcDPIValue(QUICKAUDIO_WINDOW_DEFWIDTH)) / 2
														, (Screen.PrimaryScreen.Bounds.Height - this.CalcDPIValue(QUICKAUDIO_WINDOW_DEFHEIGHT)) / 2
														, this.CalcDPIValue(QUICKAUDIO_WINDOW_DEFWIDTH)
														, this.CalcDPIValue(QUICKAUDIO_WINDOW_DEFHEIGHT)
														, false);

			// This is a separate object with equal values, so later changes to the current
			// position leave the default untouched.
			this.m_tWindowPos = new ClassFormPosition(this.m_tWindowPosDef.Left
														, this.m_tWindowPosDef.Top
														, this.m_tWindowPosDef.Width
														, this.m_tWindowPosDef.Height
														, false);


			this.m_tFormColors = new ClassFormColors();
			this.m_tFormColors.InitColorDialogCustomColors();
			// The copy is taken after InitColorDialogCustomColors, so the default colours include
			// that initialised state.
			this.m_tFormColorsDef = this.m_tFormColors.CreateCopy();
		}



		/// <summary>
		/// Optionseinstellungen in eine Ini-Datei speichern
		/// </summary>
		/// <param name="sFileName">Ini-Dateiname</param>
		public bool SaveIniFile(string sFileName)
		{
			//Ini-Datei anlegen
			ClassInit tInit = new ClassInit(true, this.m_sCharsetInternal);


			// An exception while adding entries returns false before anything is written.
			// Otherwise the result is whatever SaveToFile returns.
			try
            {
				tInit.EntryAddString("TargetFormat", this.m_sTargetFormat);
				tInit.EntryAddString("AudioBitrate", this.m_sAudioBitrate);
				tInit.EntryAddString("VideoBitrate", this.m_sVideoBitrate);

				tInit.EntryAddBool("EnableConvertFolder", this.m_bEnableConvertFolder);
				tInit.EntryAddString("ConvertFolder", this.m_sConvertFolder);
				tInit.EntryAddString("ConvertFolders", this.m_sConvertFolders);

				tInit.EntryAddBool("EnableConvertFileName", this.m_bEnableConvertFileName);
				tInit.EntryAddString("ConvertFileName", this.m_sConvertFileName);
				tInit.EntryAddString("ConvertFileNames", this.m_sConvertFileNames);

				tInit.EntryAddBool("EnableConvertTitle", this.m_bEnableConvertTitle);
				tInit.EntryAddString("ConvertTitle", this.m_sConvertTitle);
				tInit.EntryAddString("ConvertTitles", this.m_sConvertTitles);
				tInit.EntryAddString("TagTitle", this.m_sTagTitle);

				tInit.EntryAddBool("EnableConvertArtist", this.m_bEnableConvertArtist);
				tInit.EntryAddString("ConvertArtist", this.m_sConvertArtist);
				tInit.EntryAddString("ConvertArtists", this.m_sConvertArtists);
				tInit.EntryAddString("TagArtist", this.m_sTagArtist);

				tInit.EntryAddBool("EnableConvertAlbum", this.m_bEnableConvertAlbum);
				tInit.EntryAddString("ConvertAlbum", this.m_sConvertAlbum);
				tInit.EntryAddString("ConvertAlbums", this.m_sConvertAlbums);
				tInit.EntryAddString("TagAlbum", this.m_sTagAlbum);

				tInit.EntryAddBool("EnableConvertYear", this.m_bEnableConvertYear);
				tInit.EntryAddString("ConvertYear", this.m_sConvertYear);
				tInit.EntryAddString("ConvertYears", this.m_sConvertYears);
				tInit.EntryAddString("TagYear", this.m_sTagYear);

				tInit.EntryAddBool("ShowConverter", this.m_bShowConverter);
				tInit.EntryAddBool("RemoveSuccessFiles", this.m_bRemoveSuccessFiles);
				tInit.EntryAddBool("ConvertSelectedOnly", this.m_bConvertSelectedOnly);

				tInit.EntryAddBool("UseLinuxFFMPEG", this.m_bUseLinuxFFMPEG);
				tInit.EntryAddString("LinuxFFMPEGPath", this.m_sLinuxFFMPEGPath);
				tInit.EntryAddString("AdditionalParameter", this.m_sAdditionalParameter);
				tInit.EntryAddString("ShutdownCommand", this.m_sShutdownCommand);
				tInit.EntryAddInt("EndAction", this.m_iEndAction);

				tInit.EntryAddBool("Overwrite", this.m_bOverwrite);
				tInit.EntryAddBool("RecycleFiles", this.m_bRecycleFiles);

				// ClassFormColors chooses its own key names.
				this.m_tFormColors.SaveToClassInit(ref tInit);
				tInit.EntryAddString("FontName", this.m_sFontName);
				tInit.EntryAddFloat("FontSize", this.m_fFontSize);

				tInit.EntryAddBool("UseFontSettings", this.m_bUseFontSettings);
				tInit.EntryAddBool("UseBuildInFont", this.m_bUseBuildInFont);

				tInit.EntryAddBool("NoIniLanguageName", this.m_bNoIniLanguageName);
				if (this.m_bNoIniLanguageName == true)
				{
					tInit.EntryAddString("LanguageName", "");
				}
				else
				{
					tInit.EntryAddString("LanguageName", this.m_sLanguageName);
				}


				this.m_tWindowPos.SaveToClassInit("WinPos", ref tInit);


				// CharsetInternal is saved here, but this file is written with the charset this
				// ClassInit was created with.
				tInit.EntryAddString("Charset", this.m_sCharset);
				tInit.EntryAddString("CharsetInternal", this.m_sCharsetInternal);
				tInit.EntryAddString("FolderHomeBase", this.m_sHomeBase);
				tInit.EntryAddString("FolderAppDir", this.m_sAppDir);
			}
			catch (Exception)
			{
				return false;
			}


			//Ini-Datei speichern
			bool bResult = tInit.SaveToFile(sFileName, false);

			return bResult;
		}



		/// <summary>
		/// Optionseinstellungen von einer Ini-Datei laden 
		/// </summary>
		/// <param name="sFileName">Ini-Dateiname</param>
		public bool LoadIniFile(string sFileName)
		{
			//Ini-Datei anlegen
			ClassInit tInit = new ClassInit(true, this.m_sCharsetInternal);


			//Ini-Datei laden
			bool bResult = tInit.LoadFromFile(sFileName, true);


			// The reads run whether or not the file loaded, so keys missing from a failed load
			// take their defaults, and the load result is still returned at the end. An exception
			// stops reading midway and returns false, leaving the later fields at their previous
			// values.
			try
			{
				this.m_sTargetFormat = tInit.EntryGetString("TargetFormat", QUICKAUDIO_TARGETFORMAT_DEF);
				this.m_sAudioBitrate = tInit.EntryGetString("AudioBitrate", QUICKAUDIO_AUDIOBITRATE_DEF);
				this.m_sVideoBitrate = tInit.EntryGetString("VideoBitrate", QUICKAUDIO_VIDEOBITRATE_DEF);


				this.m_bEnableConvertFolder = tInit.EntryGetBool("EnableConvertFolder", false);
				this.m_sConvertFolder = tInit.EntryGetString("ConvertFolder", "");
				this.m_sConvertFolders = tInit.EntryGetString("ConvertFolders", "");

				this.m_bEnableConvertFileName = tInit.EntryGetBool("EnableConvertFileName", false);
				this.m_sConvertFileName = tInit.EntryGetString("ConvertFileName", "");
				this.m_sConvertFileNames = tInit.EntryGetString("ConvertFileNames", "");


				this.m_bEnableConvertTitle = tInit.EntryGetBool("EnableConvertTitle", true);
				// The title texts default to %N%, unlike the other convert texts, which default to
				// empty.
				this.m_sConvertTitle = tInit.EntryGetString("ConvertTitle", "%N%");
				this.m_sConvertTitles = tInit.EntryGetString("ConvertTitles", "%N%");
				this.m_sTagTitle = tInit.EntryGetString("TagTitle", QUICKAUDIO_TAGTITLE_DEF);

				this.m_bEnableConvertArtist = tInit.EntryGetBool("EnableConvertArtist", false);
				this.m_sConvertArtist = tInit.EntryGetString("ConvertArtist", "");
				this.m_sConvertArtists = tInit.EntryGetString("ConvertArtists", "");
				this.m_sTagArtist = tInit.EntryGetString("TagArtist", QUICKAUDIO_TAGARTIST_DEF);

				this.m_bEnableConvertAlbum = tInit.EntryGetBool("EnableConvertAlbum", false);
				this.m_sConvertAlbum = tInit.EntryGetString("ConvertAlbum", "");
				this.m_sConvertAlbums = tInit.EntryGetString("ConvertAlbums", "");
				this.m_sTagAlbum = tInit.EntryGetString("TagAlbum", QUICKAUDIO_TAGALBUM_DEF);

				this.m_bEnableConvertYear = tInit.EntryGetBool("EnableConvertYear", false);
				this.m_sConvertYear = tInit.EntryGetString("ConvertYear", "");
				this.m_sConvertYears = tInit.EntryGetString("ConvertYears", "");
				this.m_sTagYear = tInit.EntryGetString("TagYear", QUICKAUDIO_TAGYEAR_DEF);


				this.m_bShowConverter = tInit.EntryGetBool("ShowConverter", false);
				this.m_bRemoveSuccessFiles = tInit.EntryGetBool("RemoveSuccessFiles", true);
				this.m_bConvertSelectedOnly = tInit.EntryGetBool("ConvertSelectedOnly", false);

				this.m_bUseLinuxFFMPEG = tInit.EntryGetBool("UseLinuxFFMPEG", false);
				this.m_sLinuxFFMPEGPath = tInit.EntryGetString("LinuxFFMPEGPath", QUICKAUDIO_FFMPEG_LINUX);
				this.m_sAdditionalParameter = tInit.EntryGetString("AdditionalParameter", "");
				// A missing shutdown command gets the cmd default here, while the constructor
				// leaves it empty. PerformShutdown also fills in an empty command.
				this.m_sShutdownCommand = tInit.EntryGetString("ShutdownCommand", QUICKAUDIO_SHUTDOWN_COMMAND_DEF);
				this.m_iEndAction = tInit.EntryGetInt("EndAction", 0);

				this.m_bOverwrite = tInit.EntryGetBool("Overwrite", false);
				// Outside Windows, recycling is forced off and the stored value is ignored.
				if (this.IsNonWindowsSystem() == true)
				{
					this.m_bRecycleFiles = false;
				}
				else
				{
					this.m_bRecycleFiles = tInit.EntryGetBool("RecycleFiles", true);
				}

				this.m_tFormColors.LoadFromClassInit(tInit, m_tFormColorsDef);
				this.m_sFontName = tInit.EntryGetString("FontName", SystemFonts.MenuFont.Name);
				this.m_fFontSize = tInit.EntryGetFloat("FontSize", SystemFonts.MenuFont.Size);

				this.m_bUseFontSettings = tInit.EntryGetBool("UseFontSettings", false);
				this.m_bUseBuildInFont = tInit.EntryGetBool("UseBuildInFont", false);

				// This defaults to true here although the constructor sets false, so a file
				// without this key acts as if the flag were set.
				this.m_bNoIniLanguageName = tInit.EntryGetBool("NoIniLanguageName", true);
				this.m_sLanguageName = tInit.EntryGetString("LanguageName", "");


				this.m_tWindowPos.LoadFromClassInit("WinPos", tInit, m_tWindowPosDef);


				// CheckCharset replaces an unsupported name with utf-8 and returns an empty name
				// as empty. A new internal charset affects only ClassInit objects created after
				// this call.
				this.m_sCharset = CheckCharset(tInit.EntryGetString("Charset", QUICKAUDIO_CHARSET_DEF));
				this.m_sCharsetInternal = CheckCharset(tInit.EntryGetString("CharsetInternal", QUICKAUDIO_CHARSET_DEF));
			}
			catch (Exception)
			{
				return false;
			}

			return bResult;
		}



		/// <summary>
		/// Home-Ordnerpfade initialisieren
		/// </summary>
		/// <param name="bCreateInstallationStats">Statistik-Datei erstellen</param>
		public void InitHomeFolders(bool bCreateInstallationStats)
		{
			ClassInit tInit = new ClassInit(false, this.m_sCharsetInternal);


			m_bUserDefStorage = false;


			//Command-Line ermitteln
			m_saArgs = Environment.GetCommandLineArgs();


			// The executable folder always ends with a separator, so file names can be appended to
			// it.
			m_sHomeBase = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + m_sPathSeparator;

			string sStoragePath = m_sHomeBase + QUICKAUDIO_STORAGE;
			// A readable SavePath.ini may redirect settings. If UseExeFilePath is exactly "1", the
			// executable folder is used. Otherwise ApplicationStorage is used only if that folder
			// exists, and every other case falls through to the default below.
			if (tInit.LoadFromFile(sStoragePath, true) == true)
			{
				string sTempValue = tInit.EntryGetString(QUICKAUDIO_STORAGE_EXEPATH, "");

				if (sTempValue == "1")
				{
					this.m_sAppDir = m_sHomeBase;
					m_bUserDefStorage = true;
				}
				else
				{
					sTempValue = tInit.EntryGetString(QUICKAUDIO_STORAGE_VAL, "");
					if (Directory.Exists(sTempValue) == true)
					{
						// GetFullPath resolves a relative entry against the current directory at
						// this moment.
						this.m_sAppDir = Path.GetFullPath(sTempValue);
						this.m_sAppDir += m_sPathSeparator;
						m_bUserDefStorage = true;
					}
				}
			}


			if (m_bUserDefStorage == false)
			{
				// The default is the user's application-data folder plus two sub-folders, created
				// one level at a time because each level may be missing.
				this.m_sAppDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + m_sPathSeparator;


				this.m_sAppDir = this.m_sAppDir + ALTERNATE_PATH + m_sPathSeparator;
				try
				{
					if (Directory.Exists(this.m_sAppDir) == false)
					{
						Directory.CreateDirectory(this.m_sAppDir);
					}

					this.m_sAppDir = this.m_sAppDir + QUICKAUDIO_PATH + m_sPathSeparator;
					if (Directory.Exists(this.m_sAppDir) == false)
					{
						Directory.CreateDirectory(this.m_sAppDir);
					}
				}
				catch (Exception)
				{
					// If creating either folder fails, settings go to the executable folder
					// instead.
					this.m_sAppDir = m_sHomeBase;
				}
			}



			//Installation-Statistik-Datei erzeugen
			if (bCreateInstallationStats == true && m_bUserDefStorage == false)
			{
				// Installation info is written only for the default per-user location, never when
				// a redirect file chose the folder.
				CreateInfoFile();
			}
		}



		/// <summary>
		/// Informationen zur Installation erstellen
		/// </summary>
		public void CreateInfoFile()
		{
			//Ini-Datei anlegen
			ClassInit tInit = new ClassInit(false, this.m_sCharsetInternal);

			// This writes a small ini file under the machine-wide application-data folder. Every
			// error, including missing rights to create the folders, is swallowed.
			try
			{
				string sDTString = DateTime.Now.ToString(QUICKAUDIO_INFO_DATETIME_FORMAT);

				//Installationsverzeichnis
				string sDir = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				sDir = sDir + m_sPathSeparator + ALTERNATE_PATH + m_sPathSeparator;
				if (Directory.Exists(sDir) == false)
				{
					Directory.CreateDirectory(sDir);
				}
				sDir = sDir + QUICKAUDIO_PATH + m_sPathSeparator;
				if (Directory.Exists(sDir) == false)
				{
					Directory.CreateDirectory(sDir);
				}


				//Datei-Existenz auf der Festplatte überprüfen, ob Info-Datei schon einmal angelegt wurde
				sDir = sDir + QUICKAUDIO_INFO;
				// An existing file whose Version entry equals the full version string is left
				// alone, so its install date stays the date this version first ran. Any other
				// content is cleared and rewritten.
				if (File.Exists(sDir) == true)
				{
					//Datei existiert, Datei laden
					tInit.LoadFromFile(sDir, true);

					//Datei existiert und ist aktuell, es wird nichts unternommen
					if (tInit.EntryGetString(QUICKAUDIO_INFO_VERSION, "") == QUICKAUDIO_VERSION)
					{
						return;
					}
				}


				//Alle Einträge löschen
				tInit.Clear();


				//Phrases anlegen
				tInit.EntryAddString(QUICKAUDIO_INFO_INSTALLDIR, m_sHomeBase);
				tInit.EntryAddString(QUICKAUDIO_INFO_LANGUAGEFILE, LANGUAGE_FILE);
				tInit.EntryAddString(QUICKAUDIO_INFO_INIFILE, QUICKAUDIO_FILE);
				tInit.EntryAddString(QUICKAUDIO_INFO_VERSION, QUICKAUDIO_VERSION);
				tInit.EntryAddString(QUICKAUDIO_INFO_INSTALLDATE, sDTString);


				//Ini-Datei speichern
				tInit.SaveToFile(sDir, false);
			}
			catch (Exception)
			{
			}
		}



		/// <summary>
		/// prüft, ob ein Zeichensatz überhaupt unterstützt wird
		/// </summary>
		/// <param name="sCharset">Zeichensatz</param>
		/// <returns>gültiger Zeichensatz</returns>
		public string CheckCharset(string sCharset)
		{
			// Encoding.GetEncoding throws for unknown names, and this method turns that into the
			// utf-8 default. A known name is returned exactly as given, without normalising its
			// spelling.
			string sResult = "";

			// An empty name is returned as empty and is not replaced by the default.
			if (sCharset == "")
			{
				return sResult;
			}

			try
			{
				Encoding.GetEncoding(sCharset);

				sResult = sCharset;
			}
			catch (Exception)
			{
				sResult = QUICKAUDIO_CHARSET_DEF;
			}

			return sResult;
		}



		/// <summary>
		/// DPI-Wert ermitteln
		/// </summary>
		/// <returns>DPI-Wert</returns>
		public int GetDPIValue()
		{
			// A Graphics object for handle zero gives the horizontal DPI, cast to int. Any failure
			// keeps 96.
			int iDpi = QUICKAUDIO_DEF_DPI;


			try
			{
				using (System.Drawing.Graphics tGraphics = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
					iDpi = (int)tGraphics.DpiX;
			}
			catch (Exception)
			{
				iDpi = QUICKAUDIO_DEF_DPI;
			}

			return iDpi;
		}



		/// <summary>
		/// DPI-Wert berechnen
		/// </summary>
		/// <param name="iOriginValue">Ausgangswert</param>
		/// <returns>berechneter Wert</returns>
		public int CalcDPIValue(int iOriginValue)
		{
			int iResult;

			// This only scales up. At 120 DPI, 750 becomes 750 * 120 / 96 = 937 by integer
			// division; at 96 DPI or below the value stays as given.
			if (m_iDPIValue > QUICKAUDIO_DEF_DPI)
			{
				iResult = (iOriginValue * m_iDPIValue) / QUICKAUDIO_DEF_DPI;
			}
			else
			{
				iResult = iOriginValue;
			}

			return iResult;
		}



		/// <summary>
		/// Schriftart erstellen
		/// </summary>
		/// <param name="sName">Parameter: Name</param>
		/// <param name="fSize">Parameter: Groesse</param>
		/// <param name="tDefaultFont">Ersatz-Objekt von Font-Klasse</param>
		/// <returns>Font-Objekt</returns>
		public Font CreateFont(string sName, float fSize, Font tDefaultFont)
		{
			Font tResult;

			try
			{
				// Any exception from the Font constructor, such as a size of zero or less, returns
				// tDefaultFont instead, which is null if the caller passed null.
				tResult = new Font(sName, fSize);
				return tResult;
			}
			catch (Exception)
			{
				return tDefaultFont;
			}
		}



		/// <summary>
		/// liefert die unterstützten Datei-Erweiterungen
		/// </summary>
		/// <returns>Datei-Erweiterungen</returns>
		public string[] GetFileExtensions()
		{
			string[] sSearchedFileExts;


			// Split returns a new array on every call, so callers may change it freely.
			sSearchedFileExts = ClassOptions.QUICKAUDIO_FILE_EXTENSIONS.Split(';');


			return sSearchedFileExts;
		}



		/// <summary>
		/// prüft, ob eine gültige Datei-Ext. ist
		/// </summary>
		/// <param name="sFileName">Datei</param>
		public bool IsValidFileExtension(string sFileName)
		{
			try
			{
				// The extension is upper-cased because the list is upper case, then searched as a
				// whole entry of the semicolon-joined list. A null name throws and returns false.
				string sFileExt = Path.GetExtension(sFileName).ToUpper();
				// Wrapping both sides in semicolons matches whole entries only, so ".MP" fails
				// while ".MP3" passes. A name without an extension gives ";;", which is not found.
				if ((";" + ClassOptions.QUICKAUDIO_FILE_EXTENSIONS + ";").IndexOf(";" + sFileExt + ";") == -1)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}



		/// <summary>
		/// Datei-Erweiterungs-Filterstring erzeugen
		/// </summary>
		public string GetFileExtensionsAsFilter(string sMFilterAll)
		{
			// Builds a file-dialog filter: first one entry labelled sMFilterAll that covers every
			// pattern, then one entry per extension. With the list .WAV;.MP3 and label "All", the
			// result is "All|*.WAV;*.MP3|(*.WAV)|*.WAV|(*.MP3)|*.MP3". A "|" inside the label
			// would shift the pairs.
			string sFilterString = "";
			string[] sExtensions = GetFileExtensions();


			sFilterString = sMFilterAll + "|";

			for (int iIndex = 0; iIndex < sExtensions.Length; iIndex++)
			{
				sFilterString = sFilterString + "*" + sExtensions[iIndex];
				if (iIndex < sExtensions.Length - 1)
				{
					sFilterString = sFilterString + ";";
				}
			}


			sFilterString = sFilterString + "|";
			for (int iIndex = 0; iIndex < sExtensions.Length; iIndex++)
			{
				sFilterString = sFilterString + "(*" + sExtensions[iIndex] + ")|*" + sExtensions[iIndex];
				if (iIndex < sExtensions.Length - 1)
				{
					sFilterString = sFilterString + "|";
				}
			}

			return sFilterString;
		}



		/// <summary>
		/// Combobox-Items und Text holen
		/// </summary>
		/// <param name="tComboBox">Combobox</param>
		/// <param name="sItem">Text, den die Combobox anzeigt</param>
		/// <param name="sItems">Inhalt der Combobox</param>
		public void GetDataFromComboBox(ComboBox tComboBox, ref string sItem, ref string sItems)
		{
			// Items are joined with the separator between them, and a null item adds nothing. The
			// loop stops after the item at index QUICKAUDIO_COMBOBOX_MAXITEMS, so at most 31 are
			// written. When it stops early the string ends with a separator, which
			// SetDataToComboBox skips as an empty piece.
			sItems = "";

			sItem = tComboBox.Text;
			for (int i = 0; i < tComboBox.Items.Count; i++)
			{
				sItems = sItems + tComboBox.Items[i]?.ToString();
				if (i < tComboBox.Items.Count - 1)
				{
					sItems = sItems + QUICKAUDIO_COMBOBOX_SEPARATOR;
				}

				if (i >= QUICKAUDIO_COMBOBOX_MAXITEMS)
				{
					break;
				}
			}
		}



		/// <summary>
		/// Combobox-Items und Text setzen
		/// </summary>
		/// <param name="tComboBox">Combobox</param>
		/// <param name="sItem">Text, den die Combobox anzeigt</param>
		/// <param name="sItems">Inhalt der Combobox</param>
		public void SetDataToComboBox(ref ComboBox tComboBox, string sItem, string sItems)
		{
			string[] saSeparators = new string[1] { QUICKAUDIO_COMBOBOX_SEPARATOR };
			string[] saFoundWords;


			// StringSplitOptions.None keeps empty pieces. They are skipped when adding but still
			// counted by i, so an empty sItems just clears the list.
			saFoundWords = sItems.Split(saSeparators, System.StringSplitOptions.None);


			tComboBox.Items.Clear();

			for (int i = 0; i < saFoundWords.Length; i++)
			{
				if (saFoundWords[i] != "")
				{
					tComboBox.Items.Add(saFoundWords[i]);

					// The break counts split positions, not items actually added.
					if (i >= QUICKAUDIO_COMBOBOX_MAXITEMS)
					{
						break;
					}
				}
			}

			// The text is set even when it is not one of the items.
			tComboBox.Text = sItem;
		}



		/// <summary>
		/// Eintrag in eine Combobox hinzufügen
		/// </summary>
		/// <param name="tComboBox">Combobox</param>
		/// <param name="sEntry">String</param>
		/// <param name="bOnTop">bOnTop ist 'true' ist, wird der Eintrag ans Anfang gesetzt, andernfalls wird er ans Ende angehängt</param>
		public void AddRecentToComboBox(ref ComboBox tComboBox, string sEntry, bool bOnTop)
		{
			if (sEntry == "")
			{
				return;
			}


			// Only the first exact, case-sensitive match is removed before the entry is re-added,
			// so the entry moves instead of appearing twice.
			for (int iIndex = 0; iIndex < tComboBox.Items.Count; iIndex++)
			{
				if (tComboBox.Items[iIndex].ToString() == sEntry)
				{
					tComboBox.Items.RemoveAt(iIndex);
					break;
				}
			}

			if (bOnTop == true)
			{
				tComboBox.Items.Insert(0, sEntry);
			}
			else
			{
				tComboBox.Items.Add(sEntry);
			}

			// Only the last item is dropped, so a list already over the limit shrinks by one per
			// call. With bOnTop false, that last item is the entry just added.
			if (tComboBox.Items.Count > QUICKAUDIO_COMBOBOX_MAXITEMS)
			{
				tComboBox.Items.RemoveAt(tComboBox.Items.Count - 1);
			}


			if (bOnTop == true)
			{
				tComboBox.Text = sEntry;
			}
		}



		/// <summary>
		/// Befehl ausführen
		/// </summary>
		/// <param name="sCommand">Kommando</param>
		/// <param name="sParameter">Parameter</param>
		/// <param name="bShowWindow">Anzeige, Ja/Nein</param>
		/// <returns>true = alles o.k. false = Kommando nicht korrekt ausgeführt</returns>
		public bool DoCommand(string sCommand, string sParameter, bool bShowWindow)
		{
			// Returns true once the process has started, even if the wait timed out or the process
			// failed. Only an exception while starting or waiting returns false.
			ProcessStartInfo tProcessInfo = new ProcessStartInfo();


			tProcessInfo.FileName = sCommand;
			tProcessInfo.Arguments = sParameter;
			if (bShowWindow == true)
			{
				tProcessInfo.WindowStyle = ProcessWindowStyle.Normal;
			}
			else
			{
				tProcessInfo.WindowStyle = ProcessWindowStyle.Hidden;
			}


			try
			{
				// Prozess starten und auf das Ende warten
				using Process tProcess = Process.Start(tProcessInfo);

				// This blocks the calling thread for up to the maximum waiting time.
				tProcess.WaitForExit(QUICKAUDIO_MAX_WAITINGTIME);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}



		/// <summary>
		/// Shutdown starten
		/// </summary>
		/// <returns>true = OK false = NOK</returns>
		public bool PerformShutdown()
		{
			string sFileName;
			string sArguments;


			sFileName = QUICKAUDIO_SHUTDOWN_EXE;
			// An empty command is replaced by the default, and the replacement stays in the field.
			if (this.m_sShutdownCommand == "")
			{
				this.m_sShutdownCommand = QUICKAUDIO_SHUTDOWN_COMMAND_DEF;
			}
			sArguments = this.m_sShutdownCommand;

			// A command with no space is started directly as a program with no arguments. A
			// command with a space is passed whole to cmd, so "/C shutdown -s" runs cmd with those
			// arguments.
			if (this.m_sShutdownCommand.Contains(" ") == false)
			{
				sFileName = this.m_sShutdownCommand;
				sArguments = "";
			}


			try
			{
				// The method does not wait for the started process.
				Process.Start(sFileName , sArguments);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}



		/// <summary>
		/// prüft, ob ein String in einem ASCII-Zeichensatz (0) enthalten ist
		/// </summary>
		/// <param name="sFileName">zu prüfender String</param>
		/// <returns>true = nicht konvertierbar , false = alles anderen</returns>
		public bool IsUnicodeFileName(string sFileName)
		{
			// The name is round-tripped through Encoding.GetEncoding(0), the default code page as
			// the runtime reports it. Characters that code page cannot hold come back changed,
			// which makes the method return true.
			string sTempString = Encoding.GetEncoding(0).GetString(Encoding.GetEncoding(0).GetBytes(sFileName));
			if (sFileName != sTempString)
			{
				return true;
			}
			else
			{
				return false;
			}
		}



		/// <summary>
		/// solange converter.exe mit Unicode-Zeichen nicht arbeiten kann, muss eine ANSI-Datei erzeugt werden
		/// </summary>
		/// <param name="sFileName">Name der Datei</param>
		public bool ChangeUnicodeName(ref string sFileName)
		{
			// When no rename is needed, the shared fields are cleared so that a later
			// RestoreUnicodeName does nothing.
			if (IsUnicodeFileName(sFileName) == false)
			{
				m_sUnicodeOldName = "";
				m_sUnicodeNewName = "";

				return true;
			}


			m_sUnicodeOldName = sFileName;
			try
			{
				string sExtension = Path.GetExtension(sFileName);
				string sDirectory = Path.GetDirectoryName(sFileName);

				// The temporary name keeps the folder and extension but uses the fixed base name,
				// so "D/song.mp3" becomes "D/QuickAudio_TempConvert.mp3".
				m_sUnicodeNewName = sDirectory + m_sPathSeparator + QUICKAUDIO_CONVERTNAME + sExtension;

				// The file is copied and then the original deleted, with overwrite enabled. The
				// caller's string changes only after both steps succeed.
				File.Copy(m_sUnicodeOldName, m_sUnicodeNewName, true);
				File.Delete(m_sUnicodeOldName);
			}
			catch (Exception)
			{
				return false;
			}

			sFileName = m_sUnicodeNewName;

			return true;
		}



		/// <summary>
		/// solange converter.exe mit Unicode-Zeichen nicht arbeiten kann, muss nach der Konvertierung wieder der Name hergestellt werden
		/// </summary>
		/// <param name="sFileName">Name der Datei</param>
		public bool RestoreUnicodeName(ref string sFileName)
		{
			// Does nothing and returns true unless ChangeUnicodeName has recorded a rename.
			if (m_sUnicodeOldName == "" || m_sUnicodeNewName == "")
			{
				m_sUnicodeOldName = "";
				m_sUnicodeNewName = "";

				return true;
			}


			if (IsUnicodeFileName(m_sUnicodeOldName) == false)
			{
				m_sUnicodeOldName = "";
				m_sUnicodeNewName = "";

				return true;
			}


			try
			{
				// Copies the temporary file back to the original path and hands that path to the
				// caller. On failure the fields stay set, so a later call can try again.
				File.Copy(m_sUnicodeNewName, m_sUnicodeOldName, true);
				File.Delete(m_sUnicodeNewName);

				sFileName = m_sUnicodeOldName;
			}
			catch (Exception)
			{
				return false;
			}


			m_sUnicodeOldName = "";
			m_sUnicodeNewName = "";

			return true;
		}



		/// <summary>
		/// startet eine Datei, ein Verzeichnis oder ein Programm
		/// </summary>
		/// <param name="sFileName">Dateiname</param>
		public bool StartProcess(string sFileName)
		{
			try
			{
				// Returns false only when starting throws; the started process is not awaited.
				System.Diagnostics.Process.Start(sFileName);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}



		/// <summary>
		/// ermittelt den Sortiermechanismus, bzw. erzeugt einen neuen
		/// </summary>
		/// <param name="tListView">Objektinstanz des ListViews</param>
		/// <returns>den Sortiermechanismus, der dann in eine ListView eingehängt wird</returns>
		public ClassItemCompare GetListViewSorter(ListView tListView)
		{
			if (tListView == null)
			{
				return null;
			}

			// A sorter already attached is reused only when it is a ClassItemCompare. Otherwise a
			// new one replaces whatever sorter was set and is returned so the caller can configure
			// it.
			ClassItemCompare tSort = (tListView.ListViewItemSorter as ClassItemCompare);
			if (tSort == null)
			{
				tSort = new ClassItemCompare();
				tListView.ListViewItemSorter = tSort;
			}

			return tSort;
		}



		/// <summary>
		/// aktuelles System ermitteln
		/// </summary>
		/// <returns>true = non-Windows-System , false = Windows-System</returns>
		public bool IsNonWindowsSystem()
		{
			// The decision rests on the path separator alone: anything other than a backslash
			// counts as non-Windows.
			if (this.m_sPathSeparator != "\\")
			{
				return true;
			}
			else
			{
				return false;
			}
		}




	}
}
