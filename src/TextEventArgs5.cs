/*
 * Event data holding one string, which stays null until set internally.
 */
using System;
public sealed class TextEventArgs5 : EventArgs
{

	#region "Constructors"
	
		public TextEventArgs5()
			: base() { }
	#endregion
	
	#region "Getters"
		internal string Text;
		public string GetText() { return Text; }
	#endregion
}
