/*
 * Themes a Windows Forms form by keeping one current colour and one default colour per ColorType,
 * indexed by the enum's integer value. It also holds named custom colours, a button mode, a list
 * of controls to skip and a list of panels to paint in the form colour. Defaults come from the
 * light or dark scheme constants or from an existing form, and ResetColors copies them into the
 * current colours. LoadFromClassInit and SaveToClassInit move colours, custom colours and button
 * mode through ClassInit entries, while AssignColorsToForm walks the form's control tree and
 * colours each control by its type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuickAudio
{
    public class ClassFormColors
    {
        /// <summary>
        /// The integer values index m_taColors and m_taColorDefaults. A new member grows both
        /// arrays through CFC_COLORCOUNT but needs its own lines in ResetDefaultColors and
        /// ResetDefaultColorsDark, and its name becomes part of its saved "Color" key.
        /// </summary>
        public enum ColorType { ControlFont, Edit, EditFont, Button, ButtonFont, Panel, Toolbar, ToolbarFont, Form, FormFont, Menu, MenuFont };
        public static Color CFC_CONTROLFONT_COLOR_DEF = SystemColors.ControlText;
        public static Color CFC_EDIT_COLOR_DEF = SystemColors.Window;
        public static Color CFC_EDITFONT_COLOR_DEF = SystemColors.ControlText;
        public static Color CFC_BUTTON_COLOR_DEF = SystemColors.Control;
        public static Color CFC_BUTTONFONT_COLOR_DEF = SystemColors.ControlText;
        public static Color CFC_PANEL_COLOR_DEF = SystemColors.Window;
        public static Color CFC_TOOLBAR_COLOR_DEF = SystemColors.Window;
        public static Color CFC_TOOLBARFONT_COLOR_DEF = SystemColors.ControlText;
        public static Color CFC_FORM_COLOR_DEF = SystemColors.Control;
        public static Color CFC_FORMFONT_COLOR_DEF = SystemColors.ControlText;
        public static Color CFC_MENU_COLOR_DEF = SystemColors.Control;
        public static Color CFC_MENUFONT_COLOR_DEF = SystemColors.ControlText;
        
        /// <summary>
        /// Dark-scheme defaults; Menu and MenuFont keep the system colours, the same as the light
        /// scheme.
        /// </summary>
        public static Color CFC_CONTROLFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
        public static Color CFC_EDIT_COLORDARK_DEF = Color.FromArgb(58, 58, 58);
        public static Color CFC_EDITFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
        public static Color CFC_BUTTON_COLORDARK_DEF = Color.FromArgb(108, 108, 108);
        public static Color CFC_BUTTONFONT_COLORDARK_DEF = Color.FromArgb(250, 250, 250);
        public static Color CFC_PANEL_COLORDARK_DEF = Color.FromArgb(85, 85, 85);
        public static Color CFC_TOOLBAR_COLORDARK_DEF = Color.FromArgb(135, 135, 135);
        public static Color CFC_TOOLBARFONT_COLORDARK_DEF = Color.FromArgb(250, 250, 250);
        public static Color CFC_FORM_COLORDARK_DEF = Color.FromArgb(65, 65, 65);
        public static Color CFC_FORMFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
        public static Color CFC_MENU_COLORDARK_DEF = SystemColors.Control;
        public static Color CFC_MENUFONT_COLORDARK_DEF = SystemColors.ControlText;

        public enum ButtonMode { SystemStyle, FlatStyle, FlatStyleCompatibleRenderer, FlatStyleNoBorder, NoStyleBackgroundColor };
        /// <summary>
        /// Used by new instances and by LoadFromClassInit when no mode is stored.
        /// </summary>
        public static ButtonMode CFC_BUTTONMODE_DEF = ButtonMode.FlatStyleCompatibleRenderer;
        private ButtonMode m_tButtonMode;
        /// <summary>
        /// When true, excluded controls are left completely untouched by AssignColorsToForm; when
        /// false, their ForeColor still follows FormFont.
        /// </summary>
        private bool m_bStrictExclude;
        /// <summary>
        /// Number of ColorType names, 12 at present, which sizes both colour arrays.
        /// </summary>
        private static int CFC_COLORCOUNT = Enum.GetNames(typeof(ColorType)).Length;
        private Color[] m_taColors = new Color[CFC_COLORCOUNT];
        private Color[] m_taColorDefaults = new Color[CFC_COLORCOUNT];
        /// <summary>
        /// Default number of "ColorDialog0", "ColorDialog1", … custom-colour entries exchanged with
        /// a ColorDialog.
        /// </summary>
        private const int CFC_COLORDIALOGCOUNT = 16;
        /// <summary>
        /// Names and colours are parallel lists: the colour for m_slCustomColorNames[i] is
        /// m_tlCustomColors[i].
        /// </summary>
        List<string> m_slCustomColorNames;
        List<Color> m_tlCustomColors;
        /// <summary>
        /// Controls skipped by AssignColorsToForm, held by reference and without duplicates.
        /// </summary>
        List<Control> m_tlExcludedControls;
        /// <summary>
        /// Panels or tab pages painted with the Form colour instead of the Panel colour.
        /// </summary>
        List<Control> m_tlButtonPanels;

        /// <summary>
        /// Order matters: the defaults must be filled before ResetColors copies them into the
        /// current colours.
        /// </summary>
        public ClassFormColors()
        {
            InitFormColors();
            ResetDefaultColors();
            ResetColors();
        }

        /// <summary>
        /// Defaults are set afterwards and ResetColors is not called, so the eight given colours
        /// survive. The Form, FormFont, Menu and MenuFont current colours stay at default(Color),
        /// i.e. Color.Empty, until set elsewhere.
        /// </summary>
        public ClassFormColors(Color tControlFontColor, Color tEditColor, Color tEditFontColor, Color tButtonColor, Color tButtonFontColor, Color tPanelColor, Color tToolbarColor, Color tToolbarFontColor)
        {
            InitFormColors();
            SetColor(ColorType.ControlFont, tControlFontColor);
            SetColor(ColorType.Edit, tEditColor);
            SetColor(ColorType.EditFont, tEditFontColor);
            SetColor(ColorType.Button, tButtonColor);
            SetColor(ColorType.ButtonFont, tButtonFontColor);
            SetColor(ColorType.Panel, tPanelColor);
            SetColor(ColorType.Toolbar, tToolbarColor);
            SetColor(ColorType.ToolbarFont, tToolbarFontColor);
            ResetDefaultColors();
        }

        /// <summary>
        /// Starts every list empty; both constructors call this before any colour is set.
        /// </summary>
        private void InitFormColors()
        {
            m_tButtonMode = CFC_BUTTONMODE_DEF;
            m_bStrictExclude = false;
            ClearCustomColors();
            ClearExcludedControls();
            ClearButtonPanels();
        }

        public ButtonMode GetButtonMode()
        {
            return m_tButtonMode;
        }

        public void SetButtonMode(ButtonMode tButtonMode)
        {
            m_tButtonMode = tButtonMode;
        }

        public void SetColor(ColorType tType, Color tColor)
        {
            // No range check: a ColorType cast from an integer outside the enum throws
            // IndexOutOfRangeException.
            m_taColors[(int)tType] = tColor;
        }

        public Color GetColor(ColorType tType)
        {
            return m_taColors[(int)tType];
        }

        public void SetColorDefault(ColorType tType, Color tColor)
        {
            m_taColorDefaults[(int)tType] = tColor;
        }

        public Color GetColorDefault(ColorType tType)
        {
            return m_taColorDefaults[(int)tType];
        }

        /// <summary>
        /// Control references in the exclusion and button-panel lists are shared with the
        /// destination, not cloned. Button mode and the strict-exclude flag are not copied, so the
        /// destination keeps its own.
        /// </summary>
        public void CopyTo(ref ClassFormColors tDest)
        {
            // copy colors
            CopyColorsTo(ref tDest);

            // copy exclusion list
            tDest.ClearExcludedControls();
            for (int i = 0; i < m_tlExcludedControls.Count; i++)
            {
                tDest.AddExcludedControl(m_tlExcludedControls[i]);
            }

            // copy button panel list
            tDest.ClearButtonPanels();
            for (int i = 0; i < m_tlButtonPanels.Count; i++)
            {
                tDest.AddButtonPanel(m_tlButtonPanels[i]);
            }
        }

        /// <summary>
        /// Replaces the destination's custom colours entirely and re-adds them in the same order,
        /// so its parallel lists stay aligned.
        /// </summary>
        public void CopyColorsTo(ref ClassFormColors tDest)
        {
            // transfer in built colors
            for (int i = 0; i < CFC_COLORCOUNT; i++)
            {
                tDest.SetColor((ColorType)i, m_taColors[i]);
                tDest.SetColorDefault((ColorType)i, m_taColorDefaults[i]);
            }

            // transfer custom colors
            tDest.ClearCustomColors();
            for (int i = 0; i < m_slCustomColorNames.Count; i++)
            {
                tDest.SetCustomColor(m_slCustomColorNames[i], m_tlCustomColors[i]);
            }
        }

        /// <summary>
        /// The copy starts from the light defaults of the default constructor, then CopyTo
        /// overwrites colours, defaults and lists. Its button mode stays CFC_BUTTONMODE_DEF
        /// whatever this instance uses.
        /// </summary>
        public ClassFormColors CreateCopy()
        {
            ClassFormColors tReturn = new ClassFormColors();
            CopyTo(ref tReturn);
            return tReturn;
        }

        /// <summary>
        /// Switching scheme takes two calls: ResetDefaultColorsDark or ResetDefaultColors fills the
        /// defaults, and only this method copies them into the colours AssignColorsToForm uses.
        /// </summary>
        public void ResetColors()
        {
            for (int i = 0; i < m_taColors.Length; i++)
            {
                m_taColors[i] = m_taColorDefaults[i];
            }
        }

        public void ResetDefaultColors() // light color scheme
        {
            SetColorDefault(ColorType.ControlFont, CFC_CONTROLFONT_COLOR_DEF);
            SetColorDefault(ColorType.Edit, CFC_EDIT_COLOR_DEF);
            SetColorDefault(ColorType.EditFont, CFC_EDITFONT_COLOR_DEF);
            SetColorDefault(ColorType.Button, CFC_BUTTON_COLOR_DEF);
            SetColorDefault(ColorType.ButtonFont, CFC_BUTTONFONT_COLOR_DEF);
            SetColorDefault(ColorType.Panel, CFC_PANEL_COLOR_DEF);
            SetColorDefault(ColorType.Toolbar, CFC_TOOLBAR_COLOR_DEF);
            SetColorDefault(ColorType.ToolbarFont, CFC_TOOLBARFONT_COLOR_DEF);
            SetColorDefault(ColorType.Form, CFC_FORM_COLOR_DEF);
            SetColorDefault(ColorType.FormFont, CFC_FORMFONT_COLOR_DEF);
            SetColorDefault(ColorType.Menu, CFC_MENU_COLOR_DEF);
            SetColorDefault(ColorType.MenuFont, CFC_MENUFONT_COLOR_DEF);
        }

        public void ResetDefaultColorsDark() // dark color scheme
        {
            SetColorDefault(ColorType.ControlFont, CFC_CONTROLFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Edit, CFC_EDIT_COLORDARK_DEF);
            SetColorDefault(ColorType.EditFont, CFC_EDITFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Button, CFC_BUTTON_COLORDARK_DEF);
            SetColorDefault(ColorType.ButtonFont, CFC_BUTTONFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Panel, CFC_PANEL_COLORDARK_DEF);
            SetColorDefault(ColorType.Toolbar, CFC_TOOLBAR_COLORDARK_DEF);
            SetColorDefault(ColorType.ToolbarFont, CFC_TOOLBARFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Form, CFC_FORM_COLORDARK_DEF);
            SetColorDefault(ColorType.FormFont, CFC_FORMFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Menu, CFC_MENU_COLORDARK_DEF);
            SetColorDefault(ColorType.MenuFont, CFC_MENUFONT_COLORDARK_DEF);
        }

        /// <summary>
        /// Only fills defaults; the current colours change after a later ResetColors. Edit and
        /// EditFont defaults are left as they were.
        /// </summary>
        public void SetDefaultColorsFromForm(Form tForm)
        {
            List<Control> tControlList = new List<Control>();
            tControlList.Add(tForm);
            GetAllSubcontrols(tForm, tControlList, false);

            // Controls are visited form first, then depth-first. When several controls share a
            // type, the last one visited sets the default, e.g. with two buttons the second
            // button's colours win.
            foreach(var tControl in tControlList)
            {
                // form
                if (tControl is Form)
                {
                    SetColorDefault(ColorType.Form, tControl.BackColor);
                    SetColorDefault(ColorType.FormFont, tControl.ForeColor);
                    // The form's ForeColor also becomes the default for labels, check boxes and
                    // radio buttons.
                    SetColorDefault(ColorType.ControlFont, tControl.ForeColor);
                }

                // menu
                if (tControl is MenuStrip)
                {
                    SetColorDefault(ColorType.Menu, tControl.BackColor);
                    SetColorDefault(ColorType.MenuFont, tControl.ForeColor);
                }

                // button
                if (tControl is Button)
                {
                    SetColorDefault(ColorType.Button, tControl.BackColor);
                    SetColorDefault(ColorType.ButtonFont, tControl.ForeColor);
                }

                // toolbar
                if (tControl is ToolBar)
                {
                    SetColorDefault(ColorType.Toolbar, tControl.BackColor);
                    SetColorDefault(ColorType.ToolbarFont, tControl.ForeColor);
                }

                // "is Panel" also matches derived classes such as TabPage and FlowLayoutPanel.
                if (tControl is Panel)
                {
                    SetColorDefault(ColorType.Panel, tControl.BackColor);
                }
            }
        }

        /// <summary>
        /// Replaces both lists together so they stay the same length.
        /// </summary>
        public void ClearCustomColors()
        {
            m_slCustomColorNames = new List<string>();
            m_tlCustomColors = new List<Color>();
        }

        /// <summary>
        /// Names are compared with ==, which is ordinal and case-sensitive. An existing name gets
        /// its colour replaced in place, and a new one is appended to both lists at the same index.
        /// Returns true unless a list operation throws.
        /// </summary>
        public bool SetCustomColor(string sColorName, Color tColor)
        {
            try
            {
                int iIndex = -1;
                for (int i = 0; i < m_slCustomColorNames.Count; i++)
                {
                    if (m_slCustomColorNames[i] == sColorName)
                    {
                        iIndex = i;
                        break;
                    }
                }
                if (iIndex == -1)
                {
                    m_slCustomColorNames.Add(sColorName);
                    m_tlCustomColors.Add(tColor);
                }
                else
                {
                    m_tlCustomColors[iIndex] = tColor;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// An unknown name returns the system ControlText colour.
        /// </summary>
        public Color GetCustomColor(string sColorName)
        {
            Color tReturn = CFC_CONTROLFONT_COLOR_DEF;
            for (int i = 0; i < m_slCustomColorNames.Count; i++)
            {
                if (m_slCustomColorNames[i] == sColorName)
                {
                    tReturn = m_tlCustomColors[i];
                    break;
                }
            }
            return tReturn;
        }

        public Color GetCustomColor(string sColorName, Color tColorDefault)
        {
            Color tReturn = tColorDefault;
            for (int i = 0; i < m_slCustomColorNames.Count; i++)
            {
                if (m_slCustomColorNames[i] == sColorName)
                {
                    tReturn = m_tlCustomColors[i];
                    break;
                }
            }
            return tReturn;
        }

        /// <summary>
        /// By default registers "ColorDialog0" up to "ColorDialog15", all white, overwriting values
        /// already held under those names. Registration matters because LoadFromClassInit only
        /// reads custom colours whose names are already listed.
        /// </summary>
        public void InitColorDialogCustomColors(int iColorCount = CFC_COLORDIALOGCOUNT)
        {
            for (int i = 0; i < iColorCount; i++)
            {
                SetCustomColor("ColorDialog" + i, Color.White);
            }
        }

        public void SetColorDialogCustomColors(ColorDialog tDlg, int iColorCount = CFC_COLORDIALOGCOUNT)
        {
            if (tDlg == null)
            {
                return;
            }

            List<int> tlCustomColors = new List<int>();
            for (int i = 0; i < iColorCount; i++)
            {
                // Unregistered names yield white; ToOle turns each colour into the integer form
                // that the dialog's CustomColors property holds.
                tlCustomColors.Add(ColorTranslator.ToOle(GetCustomColor("ColorDialog" + i, Color.White)));
            }
            tDlg.CustomColors = tlCustomColors.ToArray();
        }

        public void GetColorDialogCustomColors(ColorDialog tDlg, int iColorCount = CFC_COLORDIALOGCOUNT)
        {
            if (tDlg == null)
            {
                return;
            }

            List<int> tlCustomColors = new List<int>(tDlg.CustomColors);
            for (int i = 0; i < iColorCount; i++)
            {
                // If the dialog returns fewer values than iColorCount, the missing slots are
                // stored as white.
                if (i >= tlCustomColors.Count)
                {
                    SetCustomColor("ColorDialog" + i, Color.White); // default color
                }
                else
                {
                    SetCustomColor("ColorDialog" + i, ColorTranslator.FromOle(tlCustomColors[i]));
                }
            }
            tDlg.CustomColors = tlCustomColors.ToArray();
        }

        /// <summary>
        /// Each colour falls back to tDefaultColors when its key is missing, or to its current
        /// value when no defaults are given.
        /// </summary>
        public void LoadFromClassInit(ClassInit tInit, ClassFormColors tDefaultColors)
        {
            if (tDefaultColors == null)
            {
                tDefaultColors = this; // use current value as default if not specified
            }

            // load colors from memory
            for (int i = 0; i < m_taColors.Length; i++)
            {
                ColorType tType = (ColorType)i;
                // The key is "Color" plus the enum name, e.g. "ColorEdit". The fallback travels as
                // an ARGB integer and is rebuilt with FromArgb, so loaded colours are plain ARGB
                // values even when they began as named system colours.
                SetColor(tType, Color.FromArgb(tInit.EntryGetInt("Color" + Enum.GetNames(typeof(ColorType))[i], tDefaultColors.GetColor(tType).ToArgb())));
            }

            // load custom colors from memory
            for (int i = 0; i < m_slCustomColorNames.Count; i++)
            {
                // Only names already registered are loaded, and stored entries for other names are
                // ignored. SetCustomColor replaces in place here, so Count doesn't change during
                // the loop. The fallback is the default object's colour for the name, or this
                // instance's own value when the default object lacks it.
                Color tColor = Color.FromArgb(tInit.EntryGetInt("ColorCustom" + m_slCustomColorNames[i], tDefaultColors.GetCustomColor(m_slCustomColorNames[i], m_tlCustomColors[i]).ToArgb()));
                SetCustomColor(m_slCustomColorNames[i], tColor);
            }

            // The fallback is the class-wide default, not tDefaultColors' mode. A stored number
            // outside the enum is cast as is and ends in SetButtonColors' last branch, like
            // NoStyleBackgroundColor.
            m_tButtonMode = (ButtonMode)tInit.EntryGetInt("ColorButtonMode", (int)CFC_BUTTONMODE_DEF);
        }

        /// <summary>
        /// Writes the same keys LoadFromClassInit reads: "Color" plus the ColorType name,
        /// "ColorCustom" plus the custom name, and "ColorButtonMode".
        /// </summary>
        public void SaveToClassInit(ref ClassInit tInit)
        {
            // save colors to memory
            for (int i = 0; i < m_taColors.Length; i++)
            {
                ColorType tType = (ColorType)i;
                tInit.EntryAddInt("Color" + Enum.GetNames(typeof(ColorType))[i], GetColor(tType).ToArgb());
            }

            // save custom colors to memory
            for (int i = 0; i < m_slCustomColorNames.Count; i++)
            {
                tInit.EntryAddInt("ColorCustom" + m_slCustomColorNames[i], m_tlCustomColors[i].ToArgb());
            }

            tInit.EntryAddInt("ColorButtonMode", (int)m_tButtonMode);
        }

        /// <summary>
        /// Appends in depth-first pre-order, each parent before its children. A nested Form is
        /// skipped together with all its children unless bIncludeSubForms is true. The starting
        /// control itself is not added, so callers add it first.
        /// </summary>
        public void GetAllSubcontrols(Control tControl, List<Control> tControlList, bool bIncludeSubForms) // recursive subcontrol gathering
        {
            foreach (Control tSubControl in tControl.Controls)
            {
                // do not include sub-Forms
                if (!(tSubControl is Form) || (bIncludeSubForms == true))
                {
                    // add parent container control
                    tControlList.Add(tSubControl);

                    // add subcontrols of parent if available
                    if (tSubControl.Controls.Count > 0)
                    {
                        GetAllSubcontrols(tSubControl, tControlList, bIncludeSubForms);
                    }
                }
            }
        }

        /// <summary>
        /// Excludes only this control; its children are still coloured unless added as well.
        /// </summary>
        public void AddExcludedControl(Control tControl)
        {
            if (!m_tlExcludedControls.Contains(tControl))
            {
                m_tlExcludedControls.Add(tControl);
            }
        }

        /// <summary>
        /// Takes a snapshot of the control and its current descendants, skipping nested forms;
        /// controls added to it later are not excluded.
        /// </summary>
        public void AddExcludedControlWithSubcontrols(Control tControl)
        {
            List<Control> tControlList = new List<Control>();
            tControlList.Add(tControl);
            GetAllSubcontrols(tControl, tControlList, false);

            for (int i = 0; i < tControlList.Count; i++) // all
            {
                if (!m_tlExcludedControls.Contains(tControlList[i]))
                {
                    m_tlExcludedControls.Add(tControlList[i]);
                }
            }
        }

        public void SetStrictExclude(bool bStrictExclude)
        {
            m_bStrictExclude = bStrictExclude;
        }

        public void ClearExcludedControls()
        {
            m_tlExcludedControls = new List<Control>();
        }

        /// <summary>
        /// Only affects controls that AssignColorsToControlList colours as Panel or TabPage.
        /// </summary>
        public void AddButtonPanel(Control tControl)
        {
            if (!m_tlButtonPanels.Contains(tControl))
            {
                m_tlButtonPanels.Add(tControl);
            }
        }

        public void ClearButtonPanels()
        {
            m_tlButtonPanels = new List<Control>();
        }

        /// <summary>
        /// Colours the form itself and every subcontrol outside nested forms, with exclusion on and
        /// the instance's strict-exclude flag.
        /// </summary>
        public bool AssignColorsToForm(Form tForm)
        {
            List<Control> tControlList = new List<Control>();
            tControlList.Add(tForm);
            GetAllSubcontrols(tForm, tControlList, false);
            return AssignColorsToControlList(tControlList, true, m_bStrictExclude);
        }

        /// <summary>
        /// Returns false if setting any property throws, and controls handled before that keep
        /// their new colours. The type tests run in a fixed order and the first match wins.
        /// Controls matching none, such as MenuStrip or ProgressBar, are left unchanged.
        /// </summary>
        public bool AssignColorsToControlList(List<Control> tControlList, bool bSkipExcludedControls, bool bStrictExclude)
        {
            try
            {
                foreach (Control tControl in tControlList)
                {
                    // skip excluded controls
                    if (bSkipExcludedControls && m_tlExcludedControls.Contains(tControl))
                    {
                        // if not in "strict exclude mode" ensure that excluded colors are shown according to formcolors.fontcolor definition (otherwise they won't be shown as the other controls)
                        if (bStrictExclude == false)
                        {
                            // note: set color only if not already in FormFont to avoid flickering
                            if (!tControl.ForeColor.Equals(GetColor(ColorType.FormFont)))
                            {
                                // Only ForeColor is set; an excluded control's BackColor is not
                                // touched.
                                tControl.ForeColor = GetColor(ColorType.FormFont);
                            }
                        }
                    }
                    else
                    {
                        // control coloring according to type
                        if ((tControl is TextBox) || (tControl is ComboBox) || (tControl is RichTextBox) || (tControl is ListView) || (tControl is TreeView))
                        {
                            // RichTextBox derives from TextBoxBase, not TextBox, hence its own
                            // test above.
                            tControl.ForeColor = GetColor(ColorType.EditFont);
                            tControl.BackColor = GetColor(ColorType.Edit);
                        }
                        else
                        {
                            if (tControl is ToolBar)
                            {
                                tControl.ForeColor = GetColor(ColorType.ToolbarFont);
                                tControl.BackColor = GetColor(ColorType.Toolbar);
                            }
                            else
                            {
                                if ((tControl is Panel) || (tControl is TabPage))
                                {
                                    tControl.BackColor = GetColor(ColorType.Panel);

                                    // set form color for buttonpanel-panels (since the panels themselves are not backgroundgraphics-printed)
                                    if (m_tlButtonPanels.Contains(tControl))
                                    {
                                        // Overrides the Panel colour just assigned, so a listed
                                        // panel ends up with the Form colour.
                                        tControl.BackColor = GetColor(ColorType.Form);
                                    }
                                }
                                else
                                {
                                    // CheckBox and RadioButton derive from ButtonBase, not Button,
                                    // so they fall through to the ControlFont branch below.
                                    if (tControl is Button)
                                    {
                                        // special button coloring handling
                                        SetButtonColors((Button)tControl, GetColor(ColorType.ButtonFont), GetColor(ColorType.Button), m_tButtonMode);
                                    }
                                    else
                                    {   
                                        // special forecolor handling for labels, radiobuttons and checkboxes
                                        if ((tControl is Label) || (tControl is CheckBox) || (tControl is RadioButton))
                                        {
                                            // "is Label" also covers LinkLabel.
                                            tControl.ForeColor = GetColor(ColorType.ControlFont);
                                        }
                                        else
                                        {
                                            // rest of controls
                                            if (tControl is Form)
                                            {
                                                // if no menustrip is assigned to form toggle the menufont color
                                                if ((tControl as Form).MainMenuStrip == null)
                                                {
                                                    // With a MainMenuStrip set, the form's ForeColor is
                                                    // left alone; without one it takes MenuFont.
                                                    tControl.ForeColor = GetColor(ColorType.MenuFont);
                                                }

                                                tControl.BackColor = GetColor(ColorType.Form);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SetButtonColors(Button tButton, Color tFontColor, Color tBackColor, ButtonMode tButtonMode)
        {
            // ToArgb compares colour values, whereas Color equality treats a named system colour
            // and an equal FromArgb colour as different. So a button with Control back colour and
            // ControlText font, as under the light defaults, gets system style even when
            // tButtonMode is FlatStyle.
            if ((tButtonMode == ButtonMode.SystemStyle) || ((tBackColor.ToArgb() == SystemColors.Control.ToArgb()) && (tFontColor.ToArgb() == SystemColors.ControlText.ToArgb())))
            {
                // reset using default renderer
                tButton.FlatStyle = FlatStyle.System;
                // This branch assigns neither ForeColor nor BackColor, so values set earlier stay
                // on the button's properties.
                tButton.UseVisualStyleBackColor = true;
                tButton.UseCompatibleTextRendering = false;
            }
            else
            {
                if (tButtonMode == ButtonMode.FlatStyle)
                {
                    tButton.FlatStyle = FlatStyle.Flat;
                    tButton.UseCompatibleTextRendering = false;
                    tButton.FlatAppearance.BorderSize = 1;
                }
                else
                {
                    if (tButtonMode == ButtonMode.FlatStyleCompatibleRenderer)
                    {
                        tButton.FlatStyle = FlatStyle.Flat;
                        tButton.UseCompatibleTextRendering = true;
                        tButton.FlatAppearance.BorderSize = 1;
                    }
                    else
                    {
                        if (tButtonMode == ButtonMode.FlatStyleNoBorder)
                        {
                            tButton.FlatStyle = FlatStyle.Flat;
                            tButton.UseCompatibleTextRendering = false;
                            tButton.FlatAppearance.BorderSize = 0;
                        }
                        else
                        {
                            // Reached by NoStyleBackgroundColor and by any value outside the named
                            // modes.
                            tButton.FlatStyle = FlatStyle.Standard;
                            tButton.UseVisualStyleBackColor = false;
                        }
                    }
                }

                // set colors for all button modes except SystemStyle
                tButton.ForeColor = tFontColor;
                tButton.BackColor = tBackColor;
            }
        }
    }
}
