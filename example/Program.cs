using System;
using System.Windows.Forms;

namespace eldeLio
{
	/// <summary>
	/// One form with each control. The PropertyGrid plays the Visual Studio designer's part: it
	/// shows whichever of the text box and combo box last had focus, and its "..." buttons open
	/// the Text and Items editors.
	/// </summary>
	public class ExampleForm : System.Windows.Forms.Form
	{
		private UrduTextBox m_txtUrdu;
		private UrduRichTextBox m_rtbUrdu;
		private UrduComboBox m_cmbUrdu;
		private System.Windows.Forms.PropertyGrid m_grid;

		public ExampleForm()
		{
			this.m_txtUrdu = new UrduTextBox();
			this.m_rtbUrdu = new UrduRichTextBox();
			this.m_cmbUrdu = new UrduComboBox();
			this.m_grid = new System.Windows.Forms.PropertyGrid();

			this.m_txtUrdu.Location = new System.Drawing.Point(8, 8);
			this.m_txtUrdu.Size = new System.Drawing.Size(300, 30);
			this.m_txtUrdu.Enter += new EventHandler(this.ShowInGrid);

			this.m_rtbUrdu.Location = new System.Drawing.Point(8, 48);
			this.m_rtbUrdu.Size = new System.Drawing.Size(300, 100);

			this.m_cmbUrdu.Location = new System.Drawing.Point(8, 158);
			this.m_cmbUrdu.Size = new System.Drawing.Size(300, 30);
			this.m_cmbUrdu.Items.Add("\u0633\u0644\u0627\u0645");
			this.m_cmbUrdu.Items.Add("\u0627\u0631\u062F\u0648");
			this.m_cmbUrdu.Items.Add("\u067E\u0627\u06A9\u0633\u062A\u0627\u0646");
			this.m_cmbUrdu.Enter += new EventHandler(this.ShowInGrid);

			this.m_grid.Location = new System.Drawing.Point(316, 8);
			this.m_grid.Size = new System.Drawing.Size(300, 380);
			this.m_grid.SelectedObject = this.m_txtUrdu;

			this.ClientSize = new System.Drawing.Size(624, 396);
			this.Controls.Add(this.m_txtUrdu);
			this.Controls.Add(this.m_rtbUrdu);
			this.Controls.Add(this.m_cmbUrdu);
			this.Controls.Add(this.m_grid);
			this.Text = "Urdu controls";
		}

		private void ShowInGrid(object sender, EventArgs e)
		{
			this.m_grid.SelectedObject = sender;
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new ExampleForm());
		}
	}
}
