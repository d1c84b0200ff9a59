/*
 * A rich text box that rewrites typed characters into a phonetic Urdu layout as they pass through
 * its window procedure. The constructor sets a right-to-left bold font and fills a table that maps
 * each typed key to a Key holding its normal, shifted and AltGr character codes. WndProc tracks
 * the active modifier layer in kbState from key-down and key-up messages. When the next WM_CHAR
 * arrives, it looks up the lowercased character and swaps in the code for that layer. Ctrl+Space
 * switches the mapping off and on.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace eldeLio
{
	public class UrduRichTextBox : System.Windows.Forms.RichTextBox
	{
		/// <summary>
		/// When false, WM_CHAR messages pass through unmapped. It starts true, and only the
		/// Ctrl+Space branch in WndProc flips it.
		/// </summary>
		private bool m_bIsUrdu;
		int WM_CHAR = 258;
		int WM_KEYDOWN = 256;
		int WM_KEYUP = 257;
		char charSingleQuote = Convert.ToChar(39); 
		
		/// <summary>
		/// Set on key-down, cleared on key-up and read by the following WM_CHAR. The mapping
		/// therefore relies on WM_KEYDOWN arriving before the WM_CHAR it produces.
		/// </summary>
		private KeyboardStates kbState;

		/// <summary>
		/// Keys are boxed char values and values are Key objects. WndProc looks up a char, so an
		/// entry added under an int key would never match.
		/// </summary>
		Hashtable UrduPhonetic;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public UrduRichTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			m_bIsUrdu = true;
			
			kbState = KeyboardStates.kbNormal;
	
			UrduPhonetic = new Hashtable();
			// A Key built with fewer than three codes holds 0 in the rest, and WndProc sends that
			// 0 as the character. Only 'a' has an AltGr code, so AltGr on any other listed key
			// yields character 0.
			UrduPhonetic['a'] = new Key(0x0627, 0x0622, 0x0623);
			UrduPhonetic['b'] = new Key(0x0628, 0x0628);
            UrduPhonetic['c'] = new Key(0x0686, 0x062B);
            UrduPhonetic['d'] = new Key(0x062F, 0x0688);
            UrduPhonetic['e'] = new Key(0x0639, 0x0651);
			UrduPhonetic['f'] = new Key(0x0641, 0x064D);
            UrduPhonetic['g'] = new Key(0x06AF, 0x063A);
            UrduPhonetic['h'] = new Key(0x06BE, 0x062D);
            UrduPhonetic['i'] = new Key(0x06CC, 0x0670);
			UrduPhonetic['j'] = new Key(0x062C, 0x0636);
            UrduPhonetic['k'] = new Key(0x06A9, 0x062E);
            UrduPhonetic['l'] = new Key(0x0644, 0x0628);
            UrduPhonetic['m'] = new Key(0x0645, 0x064B);
            UrduPhonetic['n'] = new Key(0x0646, 0x06BA);
            UrduPhonetic['o'] = new Key(0x06C1, 0x06C3);
			UrduPhonetic['p'] = new Key(0x067E, 0x064F);
			UrduPhonetic['q'] = new Key(0x0642);
            UrduPhonetic['r'] = new Key(0x0631, 0x0691);
            UrduPhonetic['s'] = new Key(0x0633, 0x0635);
            UrduPhonetic['t'] = new Key(0x062A, 0x0679);
            UrduPhonetic['u'] = new Key(0x0626, 0x0621);
			UrduPhonetic['v'] = new Key(0x0637, 0x0638);
            UrduPhonetic['w'] = new Key(0x0648, 0x0624);
            UrduPhonetic['x'] = new Key(0x0634, 0x0698);
            UrduPhonetic['y'] = new Key(0x06D2, 0x06D2);
            UrduPhonetic['z'] = new Key(0x0632, 0x0630);

			// Digits and signs keep their own character in the normal layer. The char literals
			// widen to int for the Key constructor.
			UrduPhonetic['0'] = new Key('0', ')');
			UrduPhonetic['1'] = new Key('1', '!');
			UrduPhonetic['2'] = new Key('2', '@');
			UrduPhonetic['3'] = new Key('3', '#');
			UrduPhonetic['4'] = new Key('4', '$');
			UrduPhonetic['5'] = new Key('5', '%');
			UrduPhonetic['6'] = new Key('6', '^');
			UrduPhonetic['7'] = new Key('7', '&');
			UrduPhonetic['8'] = new Key('8', '*');
			UrduPhonetic['9'] = new Key('9', '(');
			UrduPhonetic['='] = new Key('=', '+');
			UrduPhonetic['-'] = new Key('-', 0x0640);
			
			UrduPhonetic[','] = new Key(0x060C, 0x064E);
			UrduPhonetic['.'] = new Key(0x06D4, 0x0650);
			UrduPhonetic['/'] = new Key('/', 0x061F);
			UrduPhonetic['\\'] = new Key(0x0674);
			UrduPhonetic[';'] = new Key(0x061B, ':');
			UrduPhonetic['['] = new Key(0x064C);
			UrduPhonetic[']'] = new Key(0x0652);
			// The apostrophe is keyed by a char, like every other entry, so the char lookup in
			// WndProc finds it.
			UrduPhonetic[charSingleQuote] = new Key(0x2018, 0x201c);
			UrduPhonetic['~'] = new Key(0x2019, 0x201D);
			UrduPhonetic[' '] = new Key(' ', 0x200C);
			UrduPhonetic['<'] = new Key(0x064E);
		}

		/// <summary>
		/// Key-down and key-up only update kbState. A WM_CHAR may have its WParam replaced before
		/// the base control inserts the character.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if(m.Msg == WM_CHAR)
			{
				/* Ctrl-Space toggles Urdu State */
				if(kbState == KeyboardStates.kbCtrl)
				{
					// Ctrl+Space (a ' ' on Windows, a 0 under Mono) flips Urdu input and sends a
					// zero character on, so no space is inserted.
					if((int)m.WParam == ' ' || (int)m.WParam == 0)
					{
						m_bIsUrdu = !m_bIsUrdu;
						m.WParam = IntPtr.Zero;
						base.WndProc(ref m);
						return;
					}
				}
                
				if(m_bIsUrdu)
				{
                    // For example, Shift+a delivers 'A', which lowers to 'a' and in the shift
                    // layer becomes 0x0622 from the table. A character with no entry goes on
                    // unchanged.
                    char theChar = (char)(int)m.WParam;
                    theChar = Char.ToLower(theChar);
                    // kbCtrl matches none of these branches, so a Ctrl chord other than Ctrl+Space
                    // passes through unmapped.
                    if(kbState == KeyboardStates.kbShift)
                    {
                        //do a SHIFT mapping here
                        if(UrduPhonetic.ContainsKey(theChar))
                        {
                            m.WParam = (IntPtr)(((Key)UrduPhonetic[theChar]).shift);
                        }
                    }
                    else if(kbState == KeyboardStates.kbAltGr)
                    {
                        //do a altgr mapping here
                        // Under Mono Ctrl+Alt+a arrives as the control character 1: look it up as its letter.
                        if(theChar >= 1 && theChar <= 26)
                        {
                            // Maps 1..26 onto 'a'..'z'; for example, 26 becomes 'a' + 25 = 'z'.
                            theChar = (char)('a' + theChar - 1);
                        }
                        if(UrduPhonetic.ContainsKey(theChar))
                        {
                            m.WParam = (IntPtr)(((Key)UrduPhonetic[theChar]).altgr);
                        }
                    }
                    else if(kbState == KeyboardStates.kbNormal)
                    {
                        //do a normal mapping here
                        if(UrduPhonetic.ContainsKey(theChar))
                        {
                            m.WParam = (IntPtr)(((Key)UrduPhonetic[theChar]).normal);
                        }
                    }
                }
                
			}
			else if(m.Msg == WM_KEYDOWN)
			{
				/* Check for Modifier keys */
				if((ModifierKeys & Keys.Shift) == Keys.Shift)
				{
                    // Shift is tested first, so Shift held together with Ctrl or Alt selects the
                    // shift layer.
                    kbState = KeyboardStates.kbShift;
                }
                else if(((ModifierKeys & Keys.Control) == Keys.Control) &&((ModifierKeys & Keys.Alt) == Keys.Alt))
                {
                    kbState = KeyboardStates.kbAltGr;
                    // Mono takes Ctrl+Alt+a as Ctrl+A and selects all; the altgr layer needs only the WM_CHAR.
                    return;
				}
                else if((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // A key-down with no modifier held leaves kbState as it was; only WM_KEYUP
                    // returns it to normal.
                    kbState = KeyboardStates.kbCtrl;
                }
			}
			else if(m.Msg == WM_KEYUP)
			{
				// Each state falls back to normal only once the modifier that set it is no longer
				// held, judged from ModifierKeys at the time of the key-up. Releasing an unrelated
				// key keeps the state.
				if(kbState == KeyboardStates.kbAltGr)
				{
					if(((ModifierKeys & Keys.Control) != Keys.Control) ||!((ModifierKeys & Keys.Alt) == Keys.Alt))
					{
						kbState = KeyboardStates.kbNormal;
					}
				}
				else if(kbState == KeyboardStates.kbCtrl)
				{
					if(!((ModifierKeys & Keys.Control) == Keys.Control))
					{
						kbState = KeyboardStates.kbNormal;
					}
				}
				else if(kbState == KeyboardStates.kbShift)
				{
					if(!((ModifierKeys & Keys.Shift) == Keys.Shift))
					{
						kbState = KeyboardStates.kbNormal;
					}
				}
			}
			
			// Every message but a Ctrl+Alt key-down, changed or not, still reaches the base control.
			base.WndProc(ref m);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is the container created in InitializeComponent; it is released only on
			// an explicit dispose, not from a finalizer.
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
		}
		#endregion		
		
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}
	}
}
