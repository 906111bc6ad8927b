using System.Windows;

namespace Solitaire.Backend.StackTypeClasses {
	/// <summary>
	/// Represents a Fan stack.
	/// </summary>
	public class Fan : PlayingStack {
		//*Default constructor
		internal Fan(int StackID, int x, int y, Backend.SelectableCard SelectableCard)
			: base(StackID, new Point(x, y), SelectableCard) { }
	}

}
