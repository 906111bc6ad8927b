using System.Collections.Generic;
using System.Linq;
using Solitaire.Legacy;

namespace WPFSolitaire
{
    /// <summary>
    /// Records the board before each move, so that moves can be undone one by one, and counts the
    /// moves made.
    /// </summary>
    class StoreUndoMoves
    {
        /// <summary>The board as it stood: every card, stack by stack from the bottom up.</summary>
        private class BoardRecord
        {
            internal BaseSpecificInfo BaseInfo;
            internal int RedrawCount;
            internal List<(PlayingStack Stack, PlayingCard Card, bool IsFaceShowing)> Cards =
                new List<(PlayingStack Stack, PlayingCard Card, bool IsFaceShowing)>();

            internal BoardRecord(BaseGameRules gameRules)
            {
                BaseInfo = gameRules.BaseInfo;
                RedrawCount = BaseInfo.RedrawCount;
                foreach (PlayingStack stack in gameRules.GameBoard.Stacks)
                    foreach (PlayingCard card in stack.Cards)
                        Cards.Add((stack, card, card.IsFaceShowing));
            }

            internal bool SameBoard(BoardRecord other)
            {
                return RedrawCount == other.RedrawCount && Cards.SequenceEqual(other.Cards);
            }
        }

        private Stack<BoardRecord> undoMoves = new Stack<BoardRecord>();
        private BoardRecord trackedMove;
        private int _totalMoves = 0;

        /// <summary>The moves made in this game.</summary>
        internal int TotalMoves
        {
            get { return _totalMoves; }
        }

        internal void StartTrackingMove(BaseGameRules gameRules)
        {
            trackedMove = new BoardRecord(gameRules);
        }

        /// <summary>Keeps the board recorded at the start as one undo step, if the board changed.</summary>
        internal void EndTrackingMove(BaseGameRules gameRules)
        {
            if (!trackedMove.SameBoard(new BoardRecord(gameRules)))
            {
                undoMoves.Push(trackedMove);
                _totalMoves++;
            }
            trackedMove = null;
        }

        /// <summary>
        /// Puts every card back into its stack, in its place and with its face as the last step
        /// recorded them, and the redeal count too.
        /// </summary>
        internal void UndoLastMove()
        {
            if (undoMoves.Count == 0)
                return;

            BoardRecord board = undoMoves.Pop();
            foreach (var place in board.Cards)
            {
                place.Stack.AddTopCard(place.Card);
                place.Card.IsFaceShowing = place.IsFaceShowing;
            }
            board.BaseInfo.RedrawCount = board.RedrawCount;
        }
    }
}
