/*
 * Drives each designer editor as the designer would. Edit finds the editor attached to the named
 * property through TypeDescriptor, checks that it is modal, and calls EditValue with a
 * DesignerService that acts in place of a user: it records the text the dialog opened with, puts
 * scripted text in the box, and answers OK or Cancel. The tests check the starting text, what OK
 * returns or stores, and that Cancel changes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace eldeLio.Tests
{
	/// <summary>
	/// The editor service the designer hands an editor: it types into the dialog's Urdu box in
	/// place of a user, and answers with the given button.
	/// </summary>
	internal sealed class DesignerService : IServiceProvider, IWindowsFormsEditorService
	{
		private readonly string m_typed;
		private readonly DialogResult m_answer;
		public string Shown;

		public DesignerService(string typed, DialogResult answer)
		{
			m_typed = typed;
			m_answer = answer;
		}

		public object GetService(Type serviceType)
		{
			// Both editors ask only for IWindowsFormsEditorService, and they get this object back.
			return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
		}

		public DialogResult ShowDialog(Form dialog)
		{
			// Single fails the test unless the dialog holds exactly one UrduTextBox among its
			// direct controls.
			UrduTextBox box = dialog.Controls.OfType<UrduTextBox>().Single();
			Shown = box.Text;
			box.Text = m_typed;
			return m_answer;
		}

		public void CloseDropDown() { }
		public void DropDownControl(Control control) { }
	}

	public class EditorTests
	{
		private static object Edit(object component, string property, object value, DesignerService service)
		{
			UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetProperties(component)[property].GetEditor(typeof(UITypeEditor));
			Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle(null));
			return editor.EditValue(null, service, value);
		}

		[Fact]
		public void TextEditorStartsWithTheTextAndReturnsTheTypedTextOnOK()
		{
			DesignerService service = new DesignerService("\u0633\u0644\u0627\u0645", DialogResult.OK);
			Assert.Equal("\u0633\u0644\u0627\u0645", Edit(new UrduTextBox(), "Text", "old", service));
			Assert.Equal("old", service.Shown);
			Assert.Equal("old", Edit(new UrduTextBox(), "Text", "old", new DesignerService("new", DialogResult.Cancel)));
		}

		[Fact]
		public void ItemsEditorReplacesTheItemsWithTheLinesTypedOnOK()
		{
			UrduComboBox combo = new UrduComboBox();
			combo.Items.Add("\u0633");
			// The empty middle line is dropped on OK, so the combo ends with two items rather than
			// three.
			DesignerService service = new DesignerService("\u0627\r\n\r\n\u0628", DialogResult.OK);
			Assert.Same(combo.Items, Edit(combo, "Items", combo.Items, service));
			Assert.Equal("\u0633", service.Shown);
			Assert.Equal(new object[] { "\u0627", "\u0628" }, combo.Items.Cast<object>());

			Edit(combo, "Items", combo.Items, new DesignerService("x", DialogResult.Cancel));
			Assert.Equal(new object[] { "\u0627", "\u0628" }, combo.Items.Cast<object>());
		}
	}
}
