/*
 * Builds a fixed-size About dialog whose label shows the assembly's product name and version, with
 * one OK button that both Enter and Escape trigger and that closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZENLARIX.FoldersSize
{
	/// <summary>
	/// The About dialog: the program's name and version, and an OK button that closes it.
	/// </summary>
	public class AboutBox : Form
	{
		public AboutBox()
		{
			Assembly assembly = typeof(AboutBox).Assembly;
			// The assembly must carry an AssemblyProductAttribute, since GetCustomAttribute
			// returns null without one and reading Product would throw.
			string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
			Button btOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Label lbProduct = new Label
			{
				Name = "lbProduct",
				Text = product + " " + assembly.GetName().Version,
				Dock = DockStyle.Fill,
				TextAlign = System.Drawing.ContentAlignment.MiddleCenter
			};

			this.Text = "About " + product;
			this.ClientSize = new System.Drawing.Size(260, 100);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			// Docking runs from the last-added control, so the button takes the bottom strip and
			// the label fills the rest.
			this.Controls.Add(lbProduct);
			this.Controls.Add(btOk);
			this.AcceptButton = this.CancelButton = btOk;
		}
	}
}
