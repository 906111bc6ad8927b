using System.Windows;

namespace Solitaire.Legacy
{
    namespace StackTypeClasses
    {
        /// <summary>
        /// Fan and Discard add nothing to the base stack; they only give each stack kind its own
        /// type.
        /// </summary>
        public class Fan : PlayingStack
        {
            internal Fan(int StackID, int x, int y, SelectableCard SelectableCard)
                : base(StackID, new Point(x, y), SelectableCard)
            {

            }
        }

        public class Discard : PlayingStack
        {
            internal Discard(int StackID, int x, int y, SelectableCard SelectableCard)
                : base(StackID, new Point(x, y), SelectableCard)
            {

            }
        }
    }
}
