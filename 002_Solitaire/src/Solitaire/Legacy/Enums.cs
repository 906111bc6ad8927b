namespace Solitaire.Legacy
{
    /// <summary>The suits; the values are the outer keys of the card face tables.</summary>
    public enum CardSuits
    {
        Hearts = 0,
        Diamonds = 1,
        Clubs = 2,
        Spades = 3
    }

    /// <summary>The ranks; the values are the inner keys of the card face tables.</summary>
    public enum CardNumbers
    {
        Ace = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9,
        Ten = 10,
        Jack = 11,
        Queen = 12,
        King = 13
    }

    /// <summary>The cards that CreateDeck.AddCards adds: a standard deck, or one suit of clubs.</summary>
    public enum CardStripe
    {
        StandardDeck,
        Clubs
    }

    /// <summary>Which cards of a stack the player may pick up.</summary>
    public enum SelectableCard
    {
        NoSelectableCards,
        TopCardOnly,
        AnyFaceUpCard,
        AnyFaceUpCardInNumericSuitDown
    }

    /// <summary>What a click on the deck does.</summary>
    public enum ClickOnDeckAction
    {
        NoAction,
        MoveToDiscard,
        Custom
    }

    /// <summary>What an empty tableau accepts or is refilled with.</summary>
    public enum EmptyTableauAction
    {
        NoAction,
        KingOnly,
        TopCardFromReserve,
        TopCardFromReserveAnyCard,
        TopCardFromDeck
    }

    public enum TableauBuildType
    {
        NoBuildType,
        DownInAlternatingColor,
        DownInSuit
    }

    public enum FoundationBuildType
    {
        NoBuildType,
        UpInSuit
    }

    /// <summary>How the cards of a stack are laid out: all on the stack, or fanned right or down.</summary>
    public enum DrawTiledTypes
    {
        None,
        Right,
        Down
    }

    public enum GameType
    {
        BuildOnFoundation,
        TakeAway,
        Matching
    }

    public enum VictoryCondition
    {
        Standard
    }

    public enum MoveStatus
    {
        Invalid,
        ValidMoveEnd
    }

    /// <summary>The groups of the Choose Game menu, in this order.</summary>
    public enum GameRuleType
    {
        Klondike,
        Canfield,
        Spider,
        Matching
    }
}
