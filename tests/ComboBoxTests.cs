/*
 * Checks that items added to an UrduComboBox are the ComboBox's own Items, and that setting
 * SelectedIndex selects among them.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace eldeLio.Tests
{
	public class ComboBoxTests
	{
		[Fact]
		public void ItemsAddedThroughItemsAreTheOnesTheComboBoxShowsAndSelects()
		{
			UrduComboBox combo = new UrduComboBox();
			combo.Items.Add("\u0627");
			combo.Items.Add("\u0628");

			Assert.Equal(new object[] { "\u0627", "\u0628" }, ((ComboBox)combo).Items.Cast<object>());
			combo.SelectedIndex = 1;
			Assert.Equal("\u0628", combo.SelectedItem);
		}
	}
}
