using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// There is one display, and one keyboard focus on it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eldeLio.Tests
{
	/// <summary>
	/// Types real keys with xdotool into a control shown on a form, as a user of the form would.
	/// </summary>
	internal sealed class ShownControl : IDisposable
	{
		private readonly Form m_form = new Form();
		private readonly TextBoxBase m_box;

		public ShownControl(TextBoxBase box)
		{
			m_box = box;
			m_box.Dock = DockStyle.Fill;
			m_form.StartPosition = FormStartPosition.Manual;
			m_form.Location = new Point(0, 0);
			m_form.Controls.Add(m_box);
			m_form.Show();
			Pump(() => m_box.Visible && m_box.IsHandleCreated, 2000);
			// The form gives its only control the focus, but X gives the window the keyboard only
			// once it is clicked.
			Point centre = m_box.PointToScreen(new Point(m_box.Width / 2, m_box.Height / 2));
			Xdotool("mousemove " + centre.X + " " + centre.Y + " click 1");
			Pump(() => m_box.Focused, 2000);
			Assert.True(m_box.Focused, "the control never took the focus");
			// Keys sent before the focus has settled are lost.
			Pump(() => false, 300);
		}

		/// <summary>Sends an xdotool command line and waits for the text that it should give.</summary>
		public void Send(string command, string expected)
		{
			Xdotool(command);
			Pump(() => m_box.Text == expected, 5000);
			Assert.Equal(expected, m_box.Text);
		}

		public void Dispose()
		{
			m_form.Dispose();
		}

		private static void Xdotool(string arguments)
		{
			// The messages are handled while xdotool runs: Mono reads ModifierKeys as the X events
			// arrive, so a modifier must still be down when its key's messages are handled.
			using(Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
			{
				Pump(() => xdotool.HasExited, 30000);
			}
		}

		private static void Pump(Func<bool> done, int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while(!done() && watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}
	}

	public class KeyboardTests
	{
		public static TheoryData<Type> Controls = new TheoryData<Type> { typeof(UrduTextBox), typeof(UrduRichTextBox) };

		[Theory, MemberData(nameof(Controls))]
		public void TypedKeysAreRemappedThroughTheKeyTable(Type control)
		{
			using(ShownControl shown = new ShownControl((TextBoxBase)Activator.CreateInstance(control)))
			{
				shown.Send("type salam", "\u0633\u0627\u0644\u0627\u0645");
				// '`' has no entry in the table, so it passes through.
				shown.Send("type `", "\u0633\u0627\u0644\u0627\u0645`");
				shown.Send("keydown shift sleep 0.3 key a sleep 0.3 keyup shift", "\u0633\u0627\u0644\u0627\u0645`\u0622");
			}
		}

		[Theory, MemberData(nameof(Controls))]
		public void CtrlSpaceTogglesUrduAndCtrlAltPicksTheAltGrLayer(Type control)
		{
			using(ShownControl shown = new ShownControl((TextBoxBase)Activator.CreateInstance(control)))
			{
				shown.Send("type ab", "\u0627\u0628");
				shown.Send("keydown ctrl sleep 0.3 key space sleep 0.3 keyup ctrl type ab", "\u0627\u0628ab");
				shown.Send("keydown ctrl sleep 0.3 key space sleep 0.3 keyup ctrl type ab", "\u0627\u0628ab\u0627\u0628");
				shown.Send("keydown ctrl+alt sleep 0.3 key a sleep 0.3 keyup ctrl+alt", "\u0627\u0628ab\u0627\u0628\u0623");
			}
		}
	}
}
