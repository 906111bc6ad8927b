using System.Windows;

namespace Solitaire.Backend.StackTypeClasses {
	/// <summary>
	/// Represents a Discard stack, hold the discarded (face up) cards.
	/// </summary>
	public class Discard : PlayingStack {
		//*Default constructor
		internal Discard(int StackID, int x, int y, Backend.SelectableCard SelectableCard)
			: base(StackID, new Point(x, y), SelectableCard) {
		}

	}

}
