using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace eldeLio
{
	public class UrduComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ComboBox.ObjectCollection listItems = null;

		public UrduComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The control's own collection, so items added here are items of the drop-down itself.
			listItems = base.Items; 
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes; 
		}
		#endregion		

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}

		/// <summary>
		/// Content serialization makes the designer write out each item rather than the collection
		/// object; the editor opens the Urdu item editor.
		/// </summary>
		[ Category("Appearance"), Description("The items in the list box."), 
			 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
			 Editor(typeof(UrduComboBoxItemPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public new System.Windows.Forms.ComboBox.ObjectCollection Items
		{ 
			get { return listItems; }
		}
	}
}
