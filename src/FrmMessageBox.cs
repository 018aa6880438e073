/*
 * Builds a message dialog in code, with every pixel size passed through CalcDPIValue so it scales
 * with the display. Each DoMessageBox call sets the caption and buttons from language entries with
 * English defaults, shows the form modally over the owner, and returns the result stored by the
 * button that closed it. Because the buttons are rebuilt on every call, one instance can show
 * several messages in turn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuickAudio
{
	/// <summary>
	/// Modal message box over the owner form: a confirmation with Yes / Yes to all / No / No to
	/// all / Cancel, or an error with OK. Closing the window counts as Cancel.
	/// </summary>
	public class FrmMessageBox : Form
	{
		public enum MessageBoxType { MBT_CONFIRMATION, MBT_ERROR };
		public enum MessageBoxButtons { MBB_OK, MBB_YES_YESTOALL_NO_NOTOALL_CANCEL };
		public enum MessageBoxResult { MBR_NONE, MBR_OK, MBR_YES, MBR_YESTOALL, MBR_NO, MBR_NOTOALL, MBR_CANCEL };

		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		private Form m_tOwner;
		private MessageBoxResult m_tResult;
		private System.Windows.Forms.Label LblMessage;
		private System.Windows.Forms.FlowLayoutPanel PnlButtons;

		public FrmMessageBox(Font tFont, ClassInit tLanguage, ClassOptions tOptions, Form tOwner)
		{
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			m_tOwner = tOwner;

			LblMessage = new System.Windows.Forms.Label();
			LblMessage.Dock = DockStyle.Fill;
			LblMessage.Padding = new Padding(m_tOptions.CalcDPIValue(12));
			LblMessage.TextAlign = ContentAlignment.MiddleLeft;
			PnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			PnlButtons.Dock = DockStyle.Bottom;
			PnlButtons.Height = m_tOptions.CalcDPIValue(40);
			PnlButtons.Padding = new Padding(m_tOptions.CalcDPIValue(6));
			// Docked controls are laid out from the last added back to the first, so the bottom
			// panel takes its strip before the filling label takes the rest; adding them the other
			// way round would let the label lie under the panel.
			Controls.Add(LblMessage);
			Controls.Add(PnlButtons);

			ClientSize = new Size(m_tOptions.CalcDPIValue(560), m_tOptions.CalcDPIValue(140));
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Font = tFont;
		}

		public MessageBoxResult DoMessageBox(string sMessage, MessageBoxType tType, MessageBoxButtons tButtons = MessageBoxButtons.MBB_OK)
		{
			if (tType == MessageBoxType.MBT_ERROR)
				Text = m_tLanguage.EntryGetString("FrmMessageBox.CaptionError", "Error");
			else
				Text = m_tLanguage.EntryGetString("FrmMessageBox.CaptionConfirmation", "Confirmation");
			LblMessage.Text = sMessage;

			PnlButtons.Controls.Clear();
			if (tButtons == MessageBoxButtons.MBB_OK)
				AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnOK", "OK"), MessageBoxResult.MBR_OK);
			else
			{
				AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnYes", "Yes"), MessageBoxResult.MBR_YES);
				AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnYesToAll", "Yes to all"), MessageBoxResult.MBR_YESTOALL);
				AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnNo", "No"), MessageBoxResult.MBR_NO);
				AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnNoToAll", "No to all"), MessageBoxResult.MBR_NOTOALL);
				AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnCancel", "Cancel"), MessageBoxResult.MBR_CANCEL);
			}
			m_tOptions.m_tFormColors.AssignColorsToForm(this);

			// Only a button's click handler changes m_tResult, so the value set here, renewed on
			// every call, is what remains when the window is closed another way.
			m_tResult = MessageBoxResult.MBR_CANCEL;
			ShowDialog(m_tOwner);
			return m_tResult;
		}

		private void AddButton(string sText, MessageBoxResult tResult)
		{
			Button tButton = new Button();

			tButton.Size = new Size(m_tOptions.CalcDPIValue(100), m_tOptions.CalcDPIValue(26));
			tButton.Text = sText;
			// Each handler keeps its own tResult; closing the form ends ShowDialog, and the result
			// is read from m_tResult because the buttons set no DialogResult.
			tButton.Click += delegate { m_tResult = tResult; Close(); };
			PnlButtons.Controls.Add(tButton);
		}
	}
}
