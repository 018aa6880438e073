using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one settings folder (HOME) and the X display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickAudio.Tests
{
	/// <summary>
	/// Drives the program's forms through their own handlers (private, so by reflection), on an
	/// STA thread of their own, the way the menus, buttons and keys call them.
	/// </summary>
	static class Gui
	{
		const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public static string AppDir => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
		public static string IniFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Examplesoft", "QuickAudio", "QuickAudio.ini");
		public static string Stubs => Path.GetFullPath(Path.Combine(AppDir, "../../../../stubs")) + "/";

		public static T Get<T>(object tObject, string sName) => (T)tObject.GetType().GetField(sName, ALL).GetValue(tObject);

		public static object Call(object tObject, string sName, params object[] oaArgs)
		{
			try
			{
				return tObject.GetType().GetMethod(sName, ALL).Invoke(tObject, oaArgs);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public static void Click(object tObject, string sHandler) => Call(tObject, sHandler, null, EventArgs.Empty);

		public static void Run(Action tBody)
		{
			Exception tError = null;
			Thread tThread = new Thread(() => { try { tBody(); } catch (Exception e) { tError = e; } });
			tThread.SetApartmentState(ApartmentState.STA);
			tThread.Start();
			tThread.Join();
			if (tError != null)
				ExceptionDispatchInfo.Capture(tError).Throw();
		}

		/// <summary>Starts the main window, with fresh settings unless told to keep them.</summary>
		public static FrmQuickAudio Start(bool bKeepSettings = false)
		{
			if (bKeepSettings == false)
				File.Delete(IniFile);
			FrmQuickAudio tForm = new FrmQuickAudio();
			tForm.Show();
			Application.DoEvents();
			return tForm;
		}

		public static void PumpUntil(Func<bool> tDone, int iSeconds = 60)
		{
			Stopwatch tWatch = Stopwatch.StartNew();
			while (tDone() == false)
			{
				Assert.True(tWatch.Elapsed.TotalSeconds < iSeconds, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Acts on the next dialogs of type T, one action each time one shows, while the program
		/// waits in ShowDialog. Returns the number of dialogs acted on so far.
		/// </summary>
		public static Func<int> OnDialogs<T>(params Action<T>[] taActs) where T : Form => OnDialogs(f => true, taActs);

		public static Func<int> OnDialogs<T>(Func<T, bool> tWhich, params Action<T>[] taActs) where T : Form
		{
			Queue<Action<T>> tQueue = new Queue<Action<T>>(taActs);
			HashSet<Form> tWatched = new HashSet<Form>();
			Form tHandled = null;
			int iCount = 0;
			System.Windows.Forms.Timer tTimer = new System.Windows.Forms.Timer { Interval = 50 };

			tTimer.Tick += (s, e) =>
			{
				T tDialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && tWhich(f));
				if ((tDialog == null) || (tDialog == tHandled) || (tQueue.Count == 0))
					return;
				if (tWatched.Add(tDialog))
					tDialog.VisibleChanged += delegate { if (tDialog.Visible == false) tHandled = null; };
				tHandled = tDialog;
				iCount++;
				tQueue.Dequeue()(tDialog);
			};
			tTimer.Start();
			return () => iCount;
		}

		/// <summary>Picks the given files in the next open file dialog.</summary>
		public static void OnFileDialog(string sFileNames) => OnDialogs<Form>(f => f.GetType().Name == "DialogForm", d =>
		{
			d.Controls.OfType<ComboBox>().ElementAt(1).Text = sFileNames;
			Press(d, "Open");
		});

		public static IEnumerable<Control> All(Control tParent) => tParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

		public static void Press(Control tParent, string sText) => All(tParent).OfType<Button>().First(b => b.Text == sText).PerformClick();

		/// <summary>Hands files to the main window the way a drop from the desktop does.</summary>
		public static void Drop(FrmQuickAudio tForm, params string[] saFiles)
		{
			DataObject tData = new DataObject(DataFormats.FileDrop, saFiles);
			Call(tForm, "FrmQuickAudio_DragDrop", tForm, new DragEventArgs(tData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		public static string[] Column(FrmQuickAudio tForm, int iColumn) => Get<ListView>(tForm, "LisFiles").Items.Cast<ListViewItem>().Select(i => i.SubItems[iColumn].Text).ToArray();

		public static string NewFolder()
		{
			string sDir = Path.Combine(Path.GetTempPath(), "qa-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sDir);
			return sDir + "/";
		}

		/// <summary>Empty files of the given names in the folder.</summary>
		public static string[] Files(string sDir, params string[] saNames)
		{
			foreach (string sName in saNames)
				File.WriteAllText(sDir + sName, "");
			return saNames.Select(sName => sDir + sName).ToArray();
		}

		public static string Exec(string sProgram, string sArguments)
		{
			ProcessStartInfo tInfo = new ProcessStartInfo(sProgram, sArguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			using (Process tProcess = Process.Start(tInfo))
			{
				string sOutput = tProcess.StandardOutput.ReadToEnd();
				tProcess.StandardError.ReadToEnd();
				tProcess.WaitForExit();
				return sOutput;
			}
		}

		/// <summary>A one-second tone, written by Debian's ffmpeg.</summary>
		public static string Tone(string sFileName)
		{
			Exec("ffmpeg", "-nostdin -y -f lavfi -i sine=frequency=440:duration=1 \"" + sFileName + "\"");
			return sFileName;
		}

		/// <summary>Format name, channels and tags of a media file, as ffprobe reports them.</summary>
		public static string Probe(string sFileName) => Exec("ffprobe", "-v error -show_entries format=format_name:format_tags:stream=channels,bit_rate -of default=nw=1 \"" + sFileName + "\"");

		/// <summary>
		/// Points the options at a copy of Debian's ffmpeg, so the program's chmod reaches only the
		/// copy.
		/// </summary>
		public static void UseFFmpeg(FrmQuickAudio tForm, string sFolder)
		{
			ClassOptions tOptions = Get<ClassOptions>(tForm, "m_tOptions");
			File.Copy("/usr/bin/ffmpeg", sFolder + "ffmpeg", true);
			tOptions.m_bUseLinuxFFMPEG = true;
			tOptions.m_sLinuxFFMPEGPath = sFolder + "ffmpeg";
		}

		/// <summary>Runs File > Convert files and waits until the run and its end action are over.</summary>
		public static void Convert(FrmQuickAudio tForm)
		{
			Click(tForm, "MenConvert_Click");
			System.Windows.Forms.Timer tTimer = Get<System.Windows.Forms.Timer>(tForm, "TimConvert");
			PumpUntil(() => tTimer.Enabled == false);
		}

		/// <summary>
		/// An executable that records the name it was started under; stands where the program
		/// hands a document, folder or link to the desktop opener.
		/// </summary>
		public static string Recorder(string sPath)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(sPath)));
			File.WriteAllText(sPath, "#!/bin/sh\necho \"$0\" >> \"" + Path.GetFullPath(sPath) + ".log\"\n");
			Exec("chmod", "+x \"" + sPath + "\"");
			return Path.GetFullPath(sPath) + ".log";
		}

		public static string WaitForFile(string sFileName)
		{
			PumpUntil(() => File.Exists(sFileName), 10);
			return File.ReadAllText(sFileName).Trim();
		}
	}
}
