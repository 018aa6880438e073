// libraries to use
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuickAudio
{
	public partial class FrmInfo : Form
	{
		#region --- Translator class ---
		/// <summary>
		/// Collects information about a translator.
		/// </summary>
		public class Translator
        {
			/// <summary>
			/// Language of this translator.
			/// </summary>
			public string Language { get; set; }

			/// <summary>
			/// Display name for this translator.
			/// </summary>
			public string DisplayName { get; set; }

			/// <summary>
			/// Link for this translator.
			/// </summary>
			public string Link { get; set; }

			/// <summary>
			/// Initializes an empty instance of this class
			/// </summary>
			public Translator()
            {
				// initialize variables
				Language = "";
				// Start with empty strings so the properties are never null, even when an object
				// initializer sets only some of them.
				DisplayName = "";
				// An empty link would reach StartProcess on double-click; that handler catches any
				// exception.
				Link = "";
            }	// End of constructor
        }	// End of class
		#endregion

		#region --- captions ---
		// language handler
		private readonly ClassInit? m_tLanguage;
		/// <summary>
		/// Used for DPI scaling of the generated translator controls and for opening links.
		/// </summary>
		private readonly ClassOptions? m_tOptions;

		// list of translators
		private List<Translator>? m_tlTranslators;
		#endregion

		#region --- Logic ---
		#region --- constructor ---
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="tFont">Font for this form</param>
		public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
		{
			// required
			InitializeComponent();

			// store parameters
			m_tLanguage = tLanguage;
			// Must be set before BuildTranslatorList, which calls CalcDPIValue while placing
			// controls.
			m_tOptions = tOptions;

			// assign font to this form
			Font = tFont;

			// generate translator list
			BuildTranslatorList();

			// apply windows font to background panel
			foreach (Control tItem in PnlBackground.Controls)
			{
				// Only the font family is replaced; each control keeps its own size and style,
				// such as the bold application title. PnlTranslations is a child of this panel, so
				// it changes here too, but its own children do not.
				tItem.Font = new Font(tFont.Name, tItem.Font.Size, tItem.Font.Style);
			}   // End of foreach

			// apply windows font to translator panel
			foreach (Control tItem in PnlTranslations.Controls)
			{
				// This runs after BuildTranslatorList, so the generated labels lose their fixed
				// family and take the passed font's family.
				tItem.Font = new Font(tFont.Name, tItem.Font.Size, tItem.Font.Style);
			}   // End of foreach

			// apply current language to gui
			SetLanguage();

			// set version
			LblVersion.Text = ClassOptions.QUICKAUDIO_VERSION;
		}
		#endregion

		#region --- LblDorneNia_DoubleClick ---
		/// <summary>
		/// Double-clicked on product site.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LblDorneNia_DoubleClick(object sender, EventArgs e)
		{
			// start site
			m_tOptions.StartProcess("http://www.vendor-site.example");
		}
		#endregion
		#region --- LblMail_DoubleClick ---
		/// <summary>
		/// Double-clicked on product site.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LblMail_DoubleClick(object sender, EventArgs e)
		{
			// start mail
			m_tOptions.StartProcess("mailto:info@vendor-site.example");
		}
		#endregion
		#region --- LlbFfmpeg_DoubleClick ---
		/// <summary>
		/// Double-clicked on product link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbFfmpeg_DoubleClick(object sender, EventArgs e)
		{
			// start site
			m_tOptions.StartProcess("http://www.ffmpeg.org");
		}
		#endregion

		#region --- LlbGreek_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbGreek_DoubleClick(object sender, EventArgs e)
		{
			// start site
			System.Diagnostics.Process.Start("https://www.helios-translations.example");
		}
		#endregion
		#region --- LlbFrench_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbFrench_DoubleClick(object sender, EventArgs e)
		{
			// start mail client
			System.Diagnostics.Process.Start("mailto:jmartin@mail.example");
		}
		#endregion
		#region --- LlbKorean_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbKorean_DoubleClick(object sender, EventArgs e)
		{
			// start mail client
			System.Diagnostics.Process.Start("mailto:minsu.kim@mail.example");
		}
		#endregion
		#region --- LlbItalian_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbItalian_DoubleClick(object sender, EventArgs e)
		{
			// start mail client
			System.Diagnostics.Process.Start("mailto:marco.rossi@mail.example");
		}
		#endregion
		#region --- LlbJapanese_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbJapanese_DoubleClick(object sender, EventArgs e)
		{
			// start site
			System.Diagnostics.Process.Start("http://kaze.blog.example/");
		}
		#endregion
		#region --- LlbArabic_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbArabic_DoubleClick(object sender, EventArgs e)
		{
			// start site
			System.Diagnostics.Process.Start("mailto:arabic.translator@mail.example");
		}
		#endregion
		#region --- LlbRussian_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbRussian_DoubleClick(object sender, EventArgs e)
		{
			// start site
			System.Diagnostics.Process.Start("mailto:ivan.translator@mail.example");
		}
		#endregion
		#region --- LlbTurkish_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbTurkish_DoubleClick(object sender, EventArgs e)
		{
			// start site
			System.Diagnostics.Process.Start("mailto:mehmet.translator@mail.example");
		}
		#endregion
		#region --- LlbHungarian_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbHungarian_DoubleClick(object sender, EventArgs e)
		{
			// start site
			System.Diagnostics.Process.Start("mailto:laszlo.translator@mail.example");
		}
		#endregion
		#region --- LlbItalian_DoubleClick ---
		/// <summary>
		/// Double-clicked on link.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void LlbItalian_DoubleClick_1(object sender, EventArgs e)
		{
			// start site
			System.Diagnostics.Process.Start("mailto:marco.rossi@mail.example");
		}
		#endregion

		#region --- PopCopy_Click ---
		/// <summary>
		/// Clicked on copy menue item.
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void PopCopy_Click(object sender, EventArgs e)
		{
			// check item
            if (PopInfo.SourceControl is LinkLabel)
            {
				// copy link text to clipboard
				Clipboard.SetText(((LinkLabel)PopInfo.SourceControl).Text);

            }   // End of if
        }
		#endregion

		#region --- BuildTranslatorList ---
		/// <summary>
		/// Builds a shuffled list of translators.
		/// </summary>
		private void BuildTranslatorList()
        {
			// initialize new list
			m_tlTranslators = new();

			// append translators
			AddTranslatorToList("Greek by:", "Helios (www.helios-translations.example)", "http://www.helios-translations.example");
			// Each entry pairs a language caption with display text and the link opened on
			// double-click. Insertion order does not matter, because the list is shuffled before
			// display.
			AddTranslatorToList("French by:", "jmartin (jmartin@mail.example)", "mailto:jmartin@mail.example");
			AddTranslatorToList("Japanese by:", "Kaze (http://kaze.blog.example/)", "http://kaze.blog.example/");
			AddTranslatorToList("Russian by:", "Ivan (ivan.translator@mail.example)", "mailto:ivan.translator@mail.example");
			AddTranslatorToList("Turkish by:", "Mehmet (mehmet.translator@mail.example)", "mailto:mehmet.translator@mail.example");
			AddTranslatorToList("Hungarian by:", "Laszlo (laszlo.translator@mail.example)", "mailto:laszlo.translator@mail.example");
			AddTranslatorToList("Italian by:", "Marco Rossi (marco.rossi@mail.example)", "mailto:marco.rossi@mail.example");
			AddTranslatorToList("Danish by:", "Nordic (https://nordic-translations.example)", "https://nordic-translations.example");
			AddTranslatorToList("Korean by:", "Minsu Kim (minsu.kim@mail.example)", "mailto:minsu.kim@mail.example");

			// Mix
			ShuffleTranslators();

			// build controls for display in interface
			BuildTranslatorControls();
		}   // End of method
		#endregion
		#region --- ShuffleTranslators ---
		/// <summary>
		/// Randomizes translator order.
		/// </summary>
		private void ShuffleTranslators()
        {
            // initialize randomizer
            Random r = new Random();

            // count available items
            int n = m_tlTranslators.Count;

            // move random items to high indices until none are left
            while (n > 1)
            {
                // mark one item processed
                n--;

                // pick a random item from the remaining ones
                int k = r.Next(n + 1);

                // swap picked item with the last remaining one
                var value = m_tlTranslators[k];
                // Fisher–Yates shuffle: k lies in 0..n, so an item may stay where it is and every
                // order is equally likely. With 9 entries there are 8 swaps, for n from 8 down to
                // 1.
                m_tlTranslators[k] = m_tlTranslators[n];
                // Index n is final after this swap and is never picked again, because later picks
                // are bounded by a smaller n.
                m_tlTranslators[n] = value;
            }	// End of while
        }   // End of method
		#endregion

		#region --- AddTranslatorToList ---
		/// <summary>
		/// Adjusts translator list.
		/// </summary>
		/// <param name="sLanguage">Language</param>
		/// <param name="sDisplayName">Name to display</param>
		/// <param name="sLink">Reference to link</param>
		private void AddTranslatorToList(string sLanguage, string sDisplayName, string sLink)
        {
			// append item
			m_tlTranslators.Add(new Translator()
            {
				Language = sLanguage,
				DisplayName = sDisplayName,
				Link = sLink,
			});
        }   // End of method
		#endregion
		#region --- BuildTranslatorControls ---
		/// <summary>
		/// Generates controls for display in the translator panel.
		/// </summary>
		private void BuildTranslatorControls()
        {
			// declares
			Label tLblLanguage;
			// Each translator gets two controls in one row: the language label on the left and the
			// link label on the right.
			LinkLabel tLlbLink;

			// variables
			int iCount = 0;	// tab index

			// cover all translators
			for (int i = 0; i < m_tlTranslators.Count; i++)
			{
				// init language label
				tLblLanguage = new();

				// configure
				tLblLanguage.AutoSize = true;
				// This fixed family is replaced by the form font's family in the constructor,
				// which runs after this method.
				tLblLanguage.Font = new Font("Microsoft Sans Serif", 9);
				// The row pitch is 23 units, scaled separately from the 2-unit top margin;
				// unscaled, row 3 sits at 2 + 3 * 23 = 71.
				tLblLanguage.Location = new(m_tOptions.CalcDPIValue(10), m_tOptions.CalcDPIValue(2) + i * m_tOptions.CalcDPIValue(23));
				// The index suffix keeps control names unique within the panel.
				tLblLanguage.Name = "LblLanguage" + i.ToString();
				tLblLanguage.Size = new(m_tOptions.CalcDPIValue(64), m_tOptions.CalcDPIValue(15));
				// Tab order alternates within each row: row i uses 2i for the language label and
				// 2i + 1 for its link.
				tLblLanguage.TabIndex = iCount;
				tLblLanguage.Text = m_tlTranslators[i].Language;

				// add to panel
				PnlTranslations.Controls.Add(tLblLanguage);

				// prepare temporarily switch
				iCount++;

				// init link label
				tLlbLink = new();

				// configure
				tLlbLink.AutoSize = true;
				// The shared popup copies the control's Text, which is the display name, not the
				// link stored in Tag.
				tLlbLink.ContextMenuStrip = PopInfo;
				tLlbLink.Font = new Font("Microsoft Sans Serif", 9);
				// The link column starts at x = 104 unscaled, to the right of the 64-wide language
				// label at x = 10.
				tLlbLink.Location = new(m_tOptions.CalcDPIValue(104), m_tOptions.CalcDPIValue(2) + i * m_tOptions.CalcDPIValue(23));
				tLlbLink.Name = "LlbTranslator" + i.ToString();
				tLlbLink.Size = new(m_tOptions.CalcDPIValue(242), m_tOptions.CalcDPIValue(15));
				// iCount was incremented after the language label, so the link follows it in tab
				// order.
				tLlbLink.TabIndex = iCount;
				tLlbLink.TabStop = true;
				tLlbLink.Text = m_tlTranslators[i].DisplayName;
				// Tag is read back as a string by LinkControl_DoubleClick, so it must hold the
				// link text.
				tLlbLink.Tag = m_tlTranslators[i].Link;

				// assign method for doubleclick
				tLlbLink.DoubleClick += new EventHandler(LinkControl_DoubleClick);

				// add to panel
				PnlTranslations.Controls.Add(tLlbLink);

				// adjust tab index
				iCount++;
			}   // End of for
		}   // End of method
		#endregion
		#region --- LinkControl_DoubleClick ---
		/// <summary>
		/// doubleclick event.
		/// </summary>
		/// <param name="sender">Source control</param>
		/// <param name="e">Event parameters</param>
		private void LinkControl_DoubleClick(object? sender, EventArgs e)
        {
			// catch errors
			try
            {
				// retrieve link address
				string link = (string)((LinkLabel)sender).Tag;

				// open link in browser
				m_tOptions.StartProcess(link);
			}
			catch (Exception)
            {
				// passthrough
            }	// End of try-catch

		}   // End of method
		#endregion

		#region --- SetLanguage ---
		/// <summary>
		/// Sets the output language and caption of the GUI.
		/// </summary>
		private void SetLanguage()
		{
			// caption
			Text = m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");

			// PopCopy
			PopCopy.Text = m_tLanguage.EntryGetString("FrmInfo.PopCopy", "Copy");

			// BtnOK
			BtnOK.Text = m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");
		}
		#endregion
		#endregion
	}
}
