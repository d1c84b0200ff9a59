namespace eldeLio
{
	/// <summary>
	/// The modifier state that WndProc tracks from key-down and key-up messages; it picks the
	/// column of the Key table that a typed character is mapped through.
	/// </summary>
	public enum KeyboardStates
	{
		kbNormal,
		kbShift,
		kbAltGr,
		kbCtrl
	}
}
