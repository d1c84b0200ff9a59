using System.Windows.Forms;

namespace eldeLio
{
	/// <summary>
	/// The small dialog that the designer editors show: an Urdu text box, so the value is typed
	/// phonetically in Urdu, with OK and Cancel.
	/// </summary>
	internal class UrduEditorForm : System.Windows.Forms.Form
	{
		private UrduTextBox m_txtUrdu;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnCancel;

		/// <summary>
		/// A multi-line box holds one item a line, and Enter there starts a new line rather than
		/// pressing OK.
		/// </summary>
		public UrduEditorForm(bool bMultiline)
		{
			InitializeComponent();

			m_txtUrdu.Multiline = bMultiline;
			m_txtUrdu.AcceptsReturn = bMultiline;
			if(bMultiline)
			{
				m_txtUrdu.ScrollBars = ScrollBars.Vertical;
				this.Height += 120;
				m_txtUrdu.Height = 150;
			}
		}

		public UrduTextBox UrduBox
		{
			get
			{
				return m_txtUrdu;
			}
		}

		private void InitializeComponent()
		{
			this.m_txtUrdu = new UrduTextBox();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_txtUrdu
			// 
			this.m_txtUrdu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_txtUrdu.Location = new System.Drawing.Point(8, 8);
			this.m_txtUrdu.Size = new System.Drawing.Size(304, 30);
			// 
			// m_btnOK
			// 
			this.m_btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_btnOK.DialogResult = DialogResult.OK;
			this.m_btnOK.Location = new System.Drawing.Point(156, 48);
			this.m_btnOK.Size = new System.Drawing.Size(75, 25);
			this.m_btnOK.Text = "OK";
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_btnCancel.DialogResult = DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(237, 48);
			this.m_btnCancel.Size = new System.Drawing.Size(75, 25);
			this.m_btnCancel.Text = "Cancel";
			// 
			// UrduEditorForm
			// 
			this.AcceptButton = this.m_btnOK;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 81);
			this.Controls.Add(this.m_txtUrdu);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Urdu";
			this.ResumeLayout(false);
		}
	}
}
