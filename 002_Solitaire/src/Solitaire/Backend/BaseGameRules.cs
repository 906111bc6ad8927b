using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;

using Solitaire.Backend.StackTypeClasses;

namespace Solitaire.Backend
{
    /// <summary>
    /// This is the base for each game's rules. Subclasses lay out and deal the board. The base
    /// handles clicks, drops, double clicks, dealing from the deck, turning it over again, and the
    /// victory check.
    /// </summary>
    public abstract class BaseGameRules
    {
		protected PlayingCard[] _cards;
        private BoardLayout _gameBoard;
        /// <summary>
        /// This is a generic object into which game specific objects can be store for reference. For Example,
        /// FreeCell could store an object that represents how many cards can be moved at a time.
        /// </summary>
        public object GameSpecificInfo = new object();

        /// <summary>
        /// This function is called to layout the cards on the board. This function is responsible for
        /// creating the card stacks and assigning them to the appropriate value on the BoardLayout object.
        /// </summary>
        /// <param name="layout">An empty board layout object.</param>
        public abstract void LayoutBoard(BoardLayout layout);
        /// <summary>
        /// This function is called to deal cards out on to the board after they have been layed out in
        /// LayoutBoard(). This function can and will put the board into a position that is not accessable by
        /// other clients (i.e. regular players can never get to that state), so this is where you set this up. An
        /// example would be the game Canfield. This function deal the face down stack from Cards and the Reserve.
        /// </summary>
        public abstract void DealCards();
        /// <summary>
        /// This function is called to construct the deck of cards to be used with this game. Remember
        /// that most Solitaires use a single standard 52 card deck as seen in CreateStandardDeck(). Other games,
        /// like King Albert require multiple decks, so this function is available to be overridden to create
        /// the custom decks.
        /// </summary>
        /// <returns></returns>
        public virtual PreparedDeck BuildDeck()
        {
            // The default is one standard 52 card deck. Games that need more cards override this.
            return CreateDeck.CreateStandardDeck().GetCards();
        }

        protected internal BoardLayout GameBoard
        {
            get { return _gameBoard; }
            set { _gameBoard = value; }
        }
        /// <summary>
        /// A drop is replayed as two clicks: one selecting the card, then one on the target stack.
        /// Highlighting is switched off during the replay and restored afterwards.
        /// </summary>
        internal MoveStatus HandleDroppedCard(PlayingCard Card, PlayingStack OntoStack)
        {
            //We need to place the given card into the OntoStack and execute the rule logic
            //NOTE: We change up the Highlighting flag while we are doing this, as we need it out of the way

            bool _Highlight = selectedCards.HighlightCards;
            selectedCards.HighlightCards = false;
            // The card and its whole UnderCard chain are turned face up first, because CanCardMove
            // refuses face-down cards and the selection would fail.
            PlayingCard UnderUnderCard = Card;
            do
            {
                UnderUnderCard.Visible = true;
                UnderUnderCard.IsFaceShowing = true;
                UnderUnderCard = UnderUnderCard.UnderCard;
            }
            while (UnderUnderCard != null);

            // An earlier selection is cleared first, so the first click selects the dropped card
            // rather than deselecting it or leaving another card as FirstCard.
            ResetSelectedCards();
            // The status of the selecting click is discarded; only the click on the target decides
            // the result.
            MoveStatus m = this.HandleClickedCardObject(Card, false);
            m = this.HandleClickedCardObject(OntoStack, false);

            selectedCards.HighlightCards = _Highlight;
            // FinalizeMoves runs even when the drop was invalid.
            FinalizeMoves();
            return m;
        }
        /// <summary>
        /// Tries to move a double clicked card onto another stack. Stacks that already hold cards are
        /// tried before empty stacks, starting with the stack after the card's own one.
        /// </summary>
        /// <param name="card">The card that was double clicked</param>
        internal MoveStatus HandleDoubleClickedCard(PlayingCard card)
        {
            // If this first click already completes a move, such as a click on a card in the deck,
            // nothing else is tried.
            MoveStatus move = HandleClickedCardObject(card, false);
            if (move == MoveStatus.ValidMoveEnd)
                return move;

            // The selection is cleared here because clicking an already selected card deselects
            // it. Each attempt below therefore starts from an empty selection.
            ResetSelectedCards();
            // The candidate list is built on the first double click and kept for the life of this
            // object. Its order is foundations, then tableaus, then the discard.
            if (doubleClickStacks == null)
            {
                doubleClickStacks = new ArrayList();
                if (GameBoard.Foundations != null && GameBoard.Foundations.Length > 0)
                    doubleClickStacks.AddRange(GameBoard.Foundations);
                if (GameBoard.Tableaus != null && GameBoard.Tableaus.Length > 0)
                    doubleClickStacks.AddRange(GameBoard.Tableaus);
                if (GameBoard.Discard != null)
                    doubleClickStacks.Add(GameBoard.Discard);
            }

            //The stacks after the card's own stack come first, then the ones before it.
            bool passedOwnStack = false;
            // Example: with the list [F1, F2, T1, T2, T3] and the card on T1, the order is T2, T3,
            // F1, F2. If the card's stack is not in the list, the first loop adds nothing and the
            // second adds every stack in list order.
            List<PlayingStack> targetStacks = new List<PlayingStack>();
            foreach (PlayingStack target in doubleClickStacks)
            {
                if (passedOwnStack)
                    targetStacks.Add(target);
                if (target == card.Stack)
                    passedOwnStack = true;
            }
            foreach (PlayingStack target in doubleClickStacks)
            {
                if (target == card.Stack)
                    break;
                targetStacks.Add(target);
            }

            //First try the stacks that hold cards...
            foreach (PlayingStack target in targetStacks)
            {
                if (card.Stack == target)
                    continue;
                // The card is selected again for each target, since the previous attempt cleared
                // the selection.
                HandleClickedCardObject(card, false);
                if (target.CardCount > 0)
                {
                    // A stack that holds cards is targeted by clicking its top card. The move is
                    // then judged against that card's Stack.
                    move = HandleClickedCardObject(target.LookTopCard(), false);
                    if (move == MoveStatus.ValidMoveEnd)
                    {
                        FinalizeMoves();
                        ResetSelectedCards();
                        return move;
                    }
                }
                ResetSelectedCards();
            }

            //...then the empty ones.
            foreach (PlayingStack target in targetStacks)
            {
                if (card.Stack == target)
                    continue;
                HandleClickedCardObject(card, false);
                if (target.CardCount == 0)
                {
                    // An empty stack has no top card, so the stack itself is clicked.
                    move = HandleClickedCardObject(target, false);
                    if (move == MoveStatus.ValidMoveEnd)
                    {
                        FinalizeMoves();
                        ResetSelectedCards();
                        return move;
                    }
                }
                ResetSelectedCards();
            }
            // The selection has already been cleared by the last attempt.
            return MoveStatus.Invalid;
        }
        #region CheckForVictory

        /// <summary>
        /// A simple function to see if we have won the game (i.e. all cards are in the foundation
        /// </summary>
        /// <returns>True if there is victory</returns>

        internal virtual bool CheckForVictory()
        {
            try
            {
                switch (VictoryCondition)
                {
                    case VictoryCondition.Standard:
                        int cardCount = 0;
                        // A Standard win means every card of the dealt deck lies in the
                        // foundations. deckCount stays -1 until SetupBoardAndCards runs, so no
                        // count can match before then.
                        foreach (Foundation f in GameBoard.Foundations)
                        {
                            cardCount = cardCount + f.CardCount;
                        }
                        if (cardCount == deckCount)
                            return true;
                        else
                            return false;
                    default:
                        System.Windows.MessageBox.Show("Invalid Victory Conditions.");
                        return false;
                }
            }
            catch (Exception e)
            {
                // Any exception, such as null Foundations, is logged and counted as no win.
                Trace.WriteLine("EX:" + e);
                return false;
            }

        }

        #endregion

        #region Process Logic

        #region LocalVariables
        /// <summary>
        /// The type of game at hand. This is specified in LayoutBoard() and defines the type of playing we
        /// will allow for this kind of game.
        /// </summary>
        protected GameType GameType = GameType.BuildOnFoundation;
        /// <summary>
        /// The victory condition we set for this game. This must be set, as to check for an actual win.
        /// </summary>
        protected VictoryCondition VictoryCondition = VictoryCondition.Standard;
        private ArrayList doubleClickStacks = null;
        #endregion
        protected SelectedCardTracking selectedCards = new SelectedCardTracking();
        
        internal BaseSpecificInfo BaseInfo
        {
            get { return _baseInfo; }
            set { _baseInfo = value; }
        }
        private BaseSpecificInfo _baseInfo = new BaseSpecificInfo();

        #region Events and Delegates
        protected int _maxMoves = -1;
        public int MaxMoves
        {
            get { return _maxMoves; }
        }

        internal event CardMoveEventHandler CardMoveEvent;
        internal event StackChangedEventHander StackChangedEvent;
        
        /// <summary>
        /// This is a raised in the BaseLogic.MoveCardToStack() function.
        /// Raising this event will signal the BLL to tell the presentation layer to 
        /// move a card to the destination. Game Rules in the BLL should not need to 
        /// raise this event themselves.
        /// </summary>
        /// <param name="card">The card to move</param>
        /// <param name="stack">To move to stack</param>
        /// <param name="flipNextCard">Flips the next card if any left in the origional stack this card is in.</param>
        /// <param name="moveCardsAboveThisCard">
        /// If true, moves all the cards above the given card.
        /// If false, moves only the given card.
        /// </param>
        protected void MoveCardToStack(PlayingCard card, PlayingStack stack, bool flipNextCard, bool moveCardsAboveThisCard)
        {
            PlayingStack oldStack = card.Stack;
            Point OldLocation = card.Location;

            //We remove the card from the 
            if (!moveCardsAboveThisCard)
            {
                // For a single card, the card is taken out of its stack here before MoveCards
                // places it. Otherwise MoveCards carries along everything above it.
                card.Stack.RemoveCard(card);
            }

            //We actually move the card to the new stack
            card.MoveCards(stack, false);
            // Both locations are captured so the move event carries the start and end points for
            // the presentation layer.
            Point NewLocation = card.Location;

            //We trigger the function that will visually move the card on the playing field.
            OnCardMove(card, OldLocation, NewLocation);

            // Of the targets, only a Discard raises StackChangedEvent from here.
            if (stack is Discard)
            {
                OnStackChanged(stack);
            }

            //We determine if we should flip the next card back face-up. 
            //NOTE: This needs to be before the OnStackFlip() event is raised because some game rules examin this setting.
            if (flipNextCard && oldStack.CardCount > 0)
            {
                PlayingCard tmpLook = (PlayingCard)oldStack.LookTopCard(); //Gets the current top card in the flipping origional stack.
                tmpLook.IsFaceShowing = true; //We actually flip the card.
            }
        }
        /// <summary>
        /// This is raised when a stack changes its internal representation. This means that adding a card to the
        /// stack is geared to an actual change in the way the stack is define. Here is an example that will try
        /// to clear things up:
        /// This tableau...
        ///     King of Hearts
        ///     Queen of Spades
        ///     Jack of Hearts
        /// Is actually represented as a callection like this...
        ///     King of Hearts
        ///         Queen of Spades
        ///             Jack of Hearts
        /// OR
        /// These foundations...
        ///     Pile xx
        ///         Queen of Hearts <-- top card
        ///     Pile xx
        ///         Queen of Clubs
        /// Are internally reprepresented like this...
        /// 
        ///     Pile xx
        ///         Ace of Hearts
        ///             *Snip*
        ///                 Queen of Hearts <-- top card
        ///     Pile xx
        ///         Ace of Clubs
        ///             *Snip*
        ///                 Queen of Clubs
        /// The types of Stacks that cause of a StackChange are Tableaus and Foundations.
        /// </summary>
        /// <param name="stack">The stack that has changed its internal structure.</param>
        private void OnStackChanged(PlayingStack stack)
        {
            if (StackChangedEvent != null)
            {
                //We trigger the function that will actually physically move the card around the screen.
                StackChangedEvent(stack, EventArgs.Empty);
            }
        }

        private void OnCardMove(PlayingCard card, Point origLoc, Point newLoc)
        {
            CardMoveEventArgs CMEA = new CardMoveEventArgs(origLoc, newLoc, card);
            if (CardMoveEvent != null)
            {
                //We trigger the function that will actually physically move the card around the screen.
                CardMoveEvent(card, CMEA);
            }
        }
        /// <summary>
        /// This is used by the BaseLogic.UndoMove() function to determine if it needs to have another
        /// function that will store the undo information when a move is made via the StoreUndoMove event.
        /// </summary>
        public event EventHandler StoreUndoMoveEvent;
        protected void OnStoreUndoMove()
        {
            if (StoreUndoMoveEvent != null)
                StoreUndoMoveEvent(this, EventArgs.Empty);
        }
        /// <summary>
        /// Check to see if we can move the given card.
        /// </summary>
        /// <param name="card">Return true if we can or false if not.</param>
        internal bool CanCardMove(PlayingCard card)
        {
            // A game's own test replaces every built-in rule below, including the null check.
            if (_canCardMoveTest != null)
            {
                return _canCardMoveTest(card);
            }
            else
            {
                //The card is null (then we can only ignore)
                if (card == null)
                    return false;

                PlayingStack stack = card.Stack;

                //the card is on an empty stack that can not recieve cards...
                if (card.IsFaceShowing == false)
                    return false;

                //Card is fine, straight to the point
                if (stack.SelectableCard == SelectableCard.AnyFaceUpCard)
                    return true;

                //Careful now, selectable cards...
                if (stack.SelectableCard == SelectableCard.TopCardOnly && card == stack.LookTopCard())
                    return true;

                //Okay, this stack allows you to pick out any card higher
                if (stack.SelectableCard == SelectableCard.AnyFaceUpCardInNumericSuitDown)
                {
                    if (stack.LookTopCard() == card) //we are the top card, so its allowed.
                        return true;

                    // This walks the UnderCard chain from the card. Each card must share the suit
                    // of its UnderCard and be one higher. Example: 9♠ with 8♠ then 7♠ can move,
                    // but 9♠ with 8♥ cannot.
                    do
                    {
                        PlayingCard UnderCard = card.UnderCard;
                        if (UnderCard == null)
                            break;
                        if (card.Suit != UnderCard.Suit)
                            return false;
                        if (!card.IsOneHigher(UnderCard))
                            return false;
                        card = card.UnderCard;
                    }
                    while (card.UnderCard != null);

                    //We are all good now. The loop has finished and returned with no indecisions.
                    return true;
                }
                //Well then we cant pick this up, its not COOL!
                return false;
            }
        }
        /// <summary>
        /// This function is called after a move to fill empty tableaus according to
        /// their empty tableau action.
        /// </summary>
        internal void FinalizeMoves()
        {
            // A game's own handler replaces the built-in refill entirely.
            if (_finalizeMove != null)
                _finalizeMove();
            else
            {
                foreach (Tableau T in GameBoard.Tableaus)
                {
                    // Each empty tableau gets at most one card per call. A reserve refill flips
                    // the Fan's next card; a deck refill does not. GameBoard.Tableaus must not be
                    // null.
                    if (T.CardCount == 0)
                    {
                        //If the card in the reserve's count is great 0 then we ...
                        if ((T.EmptyAction == EmptyTableauAction.TopCardFromReserve || T.EmptyAction == EmptyTableauAction.TopCardFromReserveAnyCard)
                            && GameBoard.Fan.CardCount > 0)
                        {
                            //set the next card back up,
                            GameBoard.Fan.LookTopCard().IsFaceShowing = true;
                            //and move the card to a tableau with no cards
                            MoveCardToStack(GameBoard.Fan.LookTopCard(), T, true, false);
                        }
                        //If the card in the deck's count is great 0 then we ...
                        else if (T.EmptyAction == EmptyTableauAction.TopCardFromDeck && GameBoard.Deck.CardCount > 0)
                        {
                            //set the next card back up,
                            GameBoard.Deck.LookTopCard().IsFaceShowing = true;
                            //and move the card to a tableau with no cards
                            MoveCardToStack(GameBoard.Deck.LookTopCard(), T, false, false);
                        }
                    }
                }
            }
        }

        protected internal event MatchTestHandler _matchTest;
        protected internal event CanCardMoveHandler _canCardMoveTest;
        protected internal event FinalizeMoveHandler _finalizeMove;
        /// <summary>
        /// A custom defined UserClick stack.
        /// </summary>
        protected internal event ClickedStackHandler _clickedStack;
        internal MoveStatus HandleClickedCardObject(PlayingCardObject cardObject, bool Highlight)
        {
            MoveStatus Move = HandleClickedCardObjectInternal(cardObject, Highlight);
            // A completed move always clears the selection and the highlights.
            if (Move == MoveStatus.ValidMoveEnd)
                ResetSelectedCards();
            return Move;
        }
        /// <summary>
        /// This happens when the user clicks a stack (either a card or a stack - a stack is a type of card anyway)
        /// </summary>
        private MoveStatus HandleClickedCardObjectInternal(PlayingCardObject cardObject, bool Highlight)
        {
            PlayingStack stack = null;
            PlayingCard card = null;
            if (cardObject is PlayingCard)
            {
                card = (PlayingCard)cardObject;
                stack = card.Stack;
            }
            else
            {
                stack = (PlayingStack)cardObject;
                // A stack with its own click handler skips every rule below, including the deck
                // handling.
                if (stack.HasClickedStackEvent)
                {
                    return stack.HandleClickedStackEvent();
                }
            }

            if (stack is Deck)
            {
                if (stack.CardCount == 0)
                {
                    // RedealCount -1 allows unlimited turnovers. Otherwise a turnover is allowed
                    // while RedrawCount is below RedealCount. Example: with RedealCount 2 there
                    // are two turnovers, and the third attempt shows "No more redeals".
                    if (((Deck)stack).RedealCount == -1 || BaseInfo.RedrawCount < ((Deck)stack).RedealCount)
                    {
                        //We reset the top card, one at a time...
                        PlayingCard DiscardLookCard;
                        // The discard is returned from its top, one card at a time and face down,
                        // which restores the dealing order. Example: with A, B, C dealt and C on
                        // top, C goes back first and A last, so A is dealt first again.
                        while ((DiscardLookCard = GameBoard.Discard.LookTopCard()) != null)
                        {
                            DiscardLookCard.IsFaceShowing = false;
                            MoveCardToStack(DiscardLookCard, GameBoard.Deck, false, true);
                        }

                        BaseInfo.RedrawCount = BaseInfo.RedrawCount + 1;
                        return MoveStatus.ValidMoveEnd;
                    }
                    else
                        System.Windows.MessageBox.Show("No more redeals");
                }
                else
                {
                    if (((Deck)stack).ClickOnDeck == ClickOnDeckAction.MoveToDiscard)
                    {
                        // Up to DrawCount cards are dealt, fewer if the deck runs out. Each card
                        // is turned face up before it moves.
                        for (int i = 0; i < ((Deck)stack).DrawCount && stack.CardCount > 0; i++)
                        {
                            stack.LookTopCard().IsFaceShowing = true;

                            MoveCardToStack(stack.LookTopCard(), GameBoard.Discard, false, true);
                        }

                        return MoveStatus.ValidMoveEnd;
                    }
                }
                // This is reached when the turnover limit is used up, or when the deck's click
                // action is not MoveToDiscard.
                return MoveStatus.Invalid;
            }

            if (card != null)
            {
                // Clicking a card that is already selected toggles it off.
                if (selectedCards.SelectedCards.Contains(card))
                {
                    selectedCards.RemoveSelectedCard(card);
                }
                else //We can only add the selected card, if we allow moves to occur on the selected card.
                    if (CanCardMove(card))
                    {
                        selectedCards.AddSelectedCard(card, Highlight);
                    }
            }

            if (GameType == GameType.Matching)
            {
                // In a Matching game without _matchTest, no click ever completes a move.
                if (_matchTest != null)
                {
                    if (_matchTest(selectedCards) == true)
                    {
                        // All matched cards go to Foundations[0], and each flips its old stack's
                        // new top card.
                        foreach (PlayingCard tmpCard in selectedCards.SelectedCards)
                            //NOTE: Matched cards always go to the first foundation.
                            MoveCardToStack(tmpCard, GameBoard.Foundations[0], true, true);
                        selectedCards.ClearSelectedCards();
                        return MoveStatus.ValidMoveEnd;
                    }
                }
            }
            else
                if (selectedCards.Count > 0)
                {
                    if (stack is Tableau)
                    {
                        //We only allow an empty move on the stack if it doesnt involve this stack.
                        Tableau toTableau = (Tableau)stack;
                        // A selection may not be moved onto the tableau it came from.
                        if (stack == selectedCards.FirstCard.Stack)
                            return MoveStatus.Invalid;
                            
                        if (stack.CardCount > 0) //These below are if the tableau has at least 1 card in it...
                        {
                            PlayingCard TopCard = (PlayingCard)stack.LookTopCard();
                            // Only FirstCard is checked against the top card: it must be the
                            // opposite colour and one lower. The cards above it move along with
                            // it.
                            if (toTableau.BuildType == TableauBuildType.DownInAlternatingColor)
                            {
                                if (selectedCards.FirstCard.IsBlack != TopCard.IsBlack)
                                    if (selectedCards.FirstCard.IsOneLower(TopCard))
                                    {
                                        MoveCardToStack(selectedCards.FirstCard, stack, true, true);
                                        selectedCards.ClearSelectedCards();
                                        return MoveStatus.ValidMoveEnd;
                                    }
                            }
                            if (toTableau.BuildType == TableauBuildType.DownInSuit)
                            {
                                if (selectedCards.FirstCard.Suit == TopCard.Suit)
                                    if (selectedCards.FirstCard.IsOneLower(TopCard))
                                    {
                                        MoveCardToStack(selectedCards.FirstCard, stack, true, true);
                                        selectedCards.ClearSelectedCards();
                                        return MoveStatus.ValidMoveEnd;
                                    }
                            }
                        }
                        else
                        {
                            // An empty tableau takes a King under KingOnly and any card under
                            // TopCardFromReserveAnyCard. Every other empty action refuses a
                            // player's move.
                            if (toTableau.EmptyAction == EmptyTableauAction.KingOnly && selectedCards.FirstCard.Number == CardNumbers.King)
                            {
                                MoveCardToStack(selectedCards.FirstCard, stack, true, true);
                                selectedCards.ClearSelectedCards();
                                return MoveStatus.ValidMoveEnd;
                            }
                            if (toTableau.EmptyAction == EmptyTableauAction.TopCardFromReserveAnyCard)
                            {
                                MoveCardToStack(selectedCards.FirstCard, stack, true, true);
                                selectedCards.ClearSelectedCards();
                                return MoveStatus.ValidMoveEnd;
                            }
                        }
                        return MoveStatus.Invalid;
                    }
                    if (stack is Foundation)
                    {
                        Foundation toFoundation= (Foundation)stack;
                        if (toFoundation.FoundationBuildType == FoundationBuildType.UpInSuit)
                        {
                            // A foundation takes exactly one card: FirstCard with nothing in its
                            // UnderCard chain. An empty foundation accepts only the rank given by
                            // its FirstCard.
                            if (selectedCards.FirstCard.UnderCard == null)//We only accept or first card on the foundation
                            {
                                if (toFoundation.CardCount == 0)
                                {
                                    if (selectedCards.FirstCard.Number == toFoundation.FirstCard)
                                    {
                                        MoveCardToStack(selectedCards.FirstCard, stack, true, false);
                                        return MoveStatus.ValidMoveEnd;
                                    }
                                }
                                else
                                {
                                    // The card must be the same suit and one higher than the
                                    // foundation's top card. The selection is cleared by
                                    // HandleClickedCardObject, not here.
                                    if (toFoundation.LookTopCard().IsOneLower(selectedCards.FirstCard))
                                        if (toFoundation.LookTopCard().Suit == selectedCards.FirstCard.Suit)
                                        {
                                            MoveCardToStack(selectedCards.FirstCard, stack, true, false);
                                            return MoveStatus.ValidMoveEnd;
                                        }
                                }
                            }
                        }
                    }
                }
            // Other targets, such as a Discard or Fan, never accept a selected card here.
            return MoveStatus.Invalid;
        }
        public void ResetSelectedCards()
        {
            foreach (PlayingCard Card in GameBoard.Deck.Cards)
            {
                if (Card.Highlighted == true)
                {
                    Card.Highlighted = false;
                }
            }
            selectedCards.ClearSelectedCards();
        }
        #endregion
        #endregion

        #region Game Deal Type StuffUses
        /// <summary>
        /// Gets the seed for the random number generator used to shuffle the deck. To get the same;
        /// seed back you have to create a deck with the seed.
        /// </summary>
        public int Seed
        {
            get { return _seed; }
        }
        private int deckCount = -1;
        private int _seed = -1;
       
        internal void SetupBoardAndCards(int seed)
        {
            PreparedDeck tmpDeck = BuildDeck();
            // The deck size is kept for CheckForVictory before the cards are shuffled.
            deckCount = tmpDeck.Count;
            PreparedDeck ShuffledCards = Shuffle(tmpDeck, seed);
            
            BoardLayout BL = new BoardLayout(ShuffledCards.ToArray());
            this.GameBoard = BL;
            this.LayoutBoard(BL);
        }
        internal PreparedDeck Shuffle(PreparedDeck Cards)
        {
            return Shuffle(Cards, -1);
        }
        internal PreparedDeck Shuffle(PreparedDeck Cards, int seed)
        {
            #region Shuffling
            #region How we shuffle?

            //We dont have an actual shuffling algorithm, the way we do this is to
            //"count down" throught the cards left in the collection and randomly find
            //one and pull it to the top. 
            #endregion
            Random r = new Random();
            // A seed of -1 means a time-seeded Random picks the seed. The chosen seed is kept in
            // Seed, so passing it back reproduces the same deal.
            if (seed == -1)
            {
                seed = r.Next(int.MaxValue);
            }
            _seed = seed;
            List<PlayingCard> vDeck = new List<PlayingCard>();
            for (int i = 0; i < Cards.Count; i++)
            {
                PlayingCard tmp = Cards[i];
                // Every card starts face down at the same point before it is dealt.
                tmp.Location = new System.Windows.Point(10, 400);
                tmp.IsFaceShowing = false;
                vDeck.Add(tmp);
            }
            r = new Random(seed);
            bool _shuffle = true;
            List<PlayingCard> vCollection = new List<PlayingCard>();
            if (_shuffle)
                while (vDeck.Count > 0)
                {
                    int n;
                    // Each pick is taken from the cards still left, then removed from them, so
                    // every card is used exactly once. Example: with 52 cards, the first pick is
                    // in 0..51 and the last is always 0.
                    n = r.Next(vDeck.Count); //We get a new random number
                    PlayingCard tmp = vDeck[n];
                    if (tmp == null)
                    {
                        Console.WriteLine("Card is null:" + n);
                    }
                    vCollection.Add(vDeck[n]); //Get the random card
                    vDeck.RemoveAt(n);    //And remove the card
                }
            else
            {
                for (int i = vDeck.Count - 1; i >= 0; i--)
                {
                    vCollection.Add(vDeck[i]);
                }
            }
            return new PreparedDeck(vCollection.ToArray());
            #endregion
        }
        #endregion
    }
}
