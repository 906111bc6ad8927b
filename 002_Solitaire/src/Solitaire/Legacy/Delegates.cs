using System;

namespace Solitaire.Legacy
{
    /// <summary>A matching game's test of the selected cards.</summary>
    public delegate bool MatchTestHandler(SelectedCardTracking selectedCards);
    /// <summary>A game's own test of whether a card can be picked up.</summary>
    public delegate bool CanCardMoveHandler(PlayingCard card);
    /// <summary>A game's own work after each move.</summary>
    public delegate void FinalizeMoveHandler();
    /// <summary>A game's own handling of a click on a stack.</summary>
    public delegate MoveStatus ClickedStackHandler(PlayingStack stack);
    public delegate void CardMoveEventHandler(object sender, CardMoveEventArgs e);
    public delegate void StackChangedEventHander(object sender, EventArgs e);
}
