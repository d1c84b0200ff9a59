using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace eldeLio
{
	/// <summary>
	/// Designer editor for UrduComboBox.Items: the items are typed phonetically in Urdu, one a
	/// line. OK replaces the items with the lines typed, empty lines left out; Cancel leaves them.
	/// </summary>
	public class UrduComboBoxItemPropertyEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			ComboBox.ObjectCollection items = (ComboBox.ObjectCollection)value;
			using(UrduEditorForm form = new UrduEditorForm(true))
			{
				string[] lines = new string[items.Count];
				for(int i = 0; i < items.Count; i++)
				{
					lines[i] = items[i].ToString();
				}
				form.UrduBox.Lines = lines;

				if(editorService.ShowDialog(form) == DialogResult.OK)
				{
					items.Clear();
					foreach(string line in form.UrduBox.Lines)
					{
						if(line.Length > 0)
						{
							items.Add(line);
						}
					}
				}
			}
			return value;
		}
	}
}
