/*
 * Defines three PlayingStack subclasses: Fan, Discard and Foundation. Each is built from a stack
 * ID, an x and y turned into a Point, and a SelectableCard rule, all passed straight to the base
 * constructor. Fan and Discard add nothing of their own, while Foundation adds the rank it starts
 * from and how it builds.
 */
using System.Windows;

namespace Solitaire.Legacy
{
    namespace StackTypeClasses
    {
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

        public class Foundation : PlayingStack
        {
            /// <summary>The rank an empty foundation accepts.</summary>
            private CardNumbers _firstCard = CardNumbers.Ace;
            public CardNumbers FirstCard
            {
                get { return _firstCard; }
                set { _firstCard = value; }
            }

            /// <summary>
            /// Starts at NoBuildType, and rule classes such as Klondike set UpInSuit after adding
            /// the foundation.
            /// </summary>
            private FoundationBuildType _foundationBuildType = FoundationBuildType.NoBuildType;
            public FoundationBuildType FoundationBuildType
            {
                get { return _foundationBuildType; }
                set { _foundationBuildType = value; }
            }

            internal Foundation(int StackID, int x, int y, SelectableCard SelectableCard)
                : base(StackID, new Point(x, y), SelectableCard)
            {

            }
        }
    }
}
