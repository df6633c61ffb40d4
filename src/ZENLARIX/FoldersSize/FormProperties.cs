/*
 * Shows four folder-list settings in a fixed dialog: the constructor loads them from
 * Settings.Default, and only btOk_Click writes them back, so Cancel or closing leaves them
 * untouched. Each colour button keeps its colour in BackColor, which btColor_Click changes and
 * btOk_Click reads, so between opening and OK the buttons themselves hold the chosen colours.
 * Nothing here calls Save, so storing the values to disk is up to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENLARIX.FoldersSize.Properties;

namespace ZENLARIX.FoldersSize
{
	/// <summary>
	/// The Properties dialog: the settings the folder list uses. OK writes them to the settings.
	/// </summary>
	public class FormProperties : Form
	{
		private CheckBox cbShowIcons = new CheckBox { Name = "cbShowIcons", Text = "Show icons from Explorer", AutoSize = true, Location = new Point(12, 12) };
		private Button btColorFrom = new Button { Name = "btColorFrom", Text = "Indicator from", Location = new Point(12, 40), Size = new Size(120, 23) };
		private Button btColorTo = new Button { Name = "btColorTo", Text = "Indicator to", Location = new Point(140, 40), Size = new Size(120, 23) };
		private Label lbMaxStoredPath = new Label { Text = "Recent folders kept:", AutoSize = true, Location = new Point(12, 76) };
		private NumericUpDown nudMaxStoredPath = new NumericUpDown { Name = "nudMaxStoredPath", Minimum = 1, Maximum = 100, Location = new Point(140, 74), Size = new Size(60, 20) };
		private Button btOk = new Button { Name = "btOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(104, 110) };
		private Button btCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(185, 110) };

		public FormProperties()
		{
			cbShowIcons.Checked = Settings.Default.bShowIconsFromExplorer;
			btColorFrom.BackColor = Settings.Default.colIndicatorFrom;
			btColorTo.BackColor = Settings.Default.colIndicatorTo;
			// Clamped because assigning a Value outside 1–100 throws; a stored 250 shows as 100
			// and a stored 0 shows as 1.
			nudMaxStoredPath.Value = Math.Max(nudMaxStoredPath.Minimum, Math.Min(nudMaxStoredPath.Maximum, Settings.Default.iMaxStoredPath));

			btColorFrom.Click += btColor_Click;
			btColorTo.Click += btColor_Click;
			btOk.Click += btOk_Click;

			this.Text = "Properties";
			this.ClientSize = new Size(272, 145);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { cbShowIcons, btColorFrom, btColorTo, lbMaxStoredPath, nudMaxStoredPath, btOk, btCancel });
			this.AcceptButton = btOk;
			this.CancelButton = btCancel;
		}

		/// <summary>
		/// A colour button shows its colour; clicking it picks another.
		/// </summary>
		private void btColor_Click(object sender, EventArgs e)
		{
			// Only the two colour buttons are wired to this handler, so the cast holds.
			Button button = (Button)sender;

			// The dialog starts on the button's current colour, and is disposed once it closes.
			using (ColorDialog dialog = new ColorDialog { Color = button.BackColor })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					button.BackColor = dialog.Color;
			}
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			Settings.Default.bShowIconsFromExplorer = cbShowIcons.Checked;
			Settings.Default.colIndicatorFrom = btColorFrom.BackColor;
			Settings.Default.colIndicatorTo = btColorTo.BackColor;
			// Value stays within the 1–100 bounds, so the decimal converts to int without
			// overflow.
			Settings.Default.iMaxStoredPath = (int)nudMaxStoredPath.Value;
		}
	}
}
