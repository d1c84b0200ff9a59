using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace eldeLio
{
	/// <summary>
	/// Designer editor for UrduTextBox.Text: the text is typed phonetically in Urdu in a small
	/// dialog. OK returns the typed text; Cancel or closing returns the value unchanged.
	/// </summary>
	public class UrduTextPropertyEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			using(UrduEditorForm form = new UrduEditorForm(false))
			{
				form.UrduBox.Text = (string)value;
				if(editorService.ShowDialog(form) == DialogResult.OK)
				{
					return form.UrduBox.Text;
				}
			}
			return value;
		}
	}
}
