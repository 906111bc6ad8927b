using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Diagnostics;
using System.Media;

using Solitaire.Legacy.StackTypeClasses;

namespace Solitaire.Legacy
{
	/// <summary>
	/// Contains the information and rules for gmaes 
	/// </summary>
	public abstract class BaseGameRules
	{
		#region -=[ member vars ]=-
		/// <summary>The type of game this is - BuildOnFoundation, TakeAway, or Matching</summary>
		protected GameType GameType = GameType.BuildOnFoundation;
		/// <summary>The conditions that will end the game</summary>
		protected VictoryCondition VictoryCondition = VictoryCondition.Standard;
		/// <summary>The deals stacks, used on the first double click</summary>
		private ArrayList doubleClickStacks = null;
		/// <summary>The track cards selected by the user</summary>
		protected SelectedCardTracking selectedCards = new SelectedCardTracking();
		/// <summary>Contains info that is specificto that game type.</summary>
		public object GameSpecificInfo = new object();

		/// <summary>Contains the info that is common to all game types.</summary>
		private BaseSpecificInfo _baseInfo = new BaseSpecificInfo();
		/// <summary>Max number of moves before bailing out</summary>
		protected int _maxMoves = -1;
		/// <summary>The number of cards in the deck</summary>
		private int deckCount = -1;
		/// <summary>store the current seed so it can be saved.</summary>
		private int _seed = -1;

		protected PlayingCard[] _cards;
		private BoardLayout _gameBoard;
		#endregion -=[ member vars ]=-

		#region -=[ abstract functions ]=-
		/// <summary>
		/// Subclasses call this function to tell the board what type of cards they need and what state they start in.
		/// </summary>
		/// <param name="layout"></param>
		public abstract void LayoutBoard(BoardLayout layout);

		/// <summary>
		/// Subclasses calls this so deal the cards on to the board.
		/// </summary>
		public abstract void DealCards();
		#endregion -=[ abstract functions ]=-

		/// <summary>
		/// If a subclass overrides this, some types of stacks (i.e.tableau, foundation) can be locked based on what type of deck they are paired up with.
		/// </summary>
		/// <returns>The cards to be used in the game.</returns>
		public virtual PreparedDeck BuildDeck()
		{
			//Default to a standard deck
			return CreateDeck.CreateStandardDeck().GetCards();
		}

		#region -=[  ]=-
		/// <summary>The playing cars.  Useful for getting info about cards not in stacks (i.e. in hand)</summary>
		protected internal BoardLayout GameBoard
		{
			get { return _gameBoard; }
			set { _gameBoard = value; }
		}

		#endregion -=[  ]=-

		#region -=[ double click logic ]=-
		/// <summary>
		/// The board UI level handles drops, so call here to a simpler version of the ondblclick logic.
		/// </summary>
		/// <param name="Card"></param>
		/// <param name="OntoStack"></param>
		/// <returns></returns>
		internal MoveStatus HandleDroppedCard(PlayingCard Card, PlayingStack OntoStack)
		{
			//Cache this value, since each call to DblClickStack will modify it.
			bool highlightCards = selectedCards.HighlightCards;
			// Highlighting is switched off for the two clicks below so the drop does not leave
			// cards highlighted; the cached value is restored afterwards.
			selectedCards.HighlightCards = false;

			//check down the card stack. If any card is down, MoveStack will always fail.
			PlayingCard tmpCard = Card;
			// Every card from the dropped one upward is forced visible and face up, because a
			// face-down card would make CanCardMove reject the selection.
			do
			{
				tmpCard.Visible = true;
				tmpCard.IsFaceShowing = true;
				tmpCard = tmpCard.UnderCard;
			}
			while (tmpCard != null);

			//Drop Destination is .clickedStack, so update this so the
			//Click-and-click case will work also - just in case
			MoveStatus returnVal = HandleClickedCardObject(Card, false);
			// The first call selects the dropped card and the second tries to move it onto the
			// target stack; only the second result is returned.
			returnVal = HandleClickedCardObject(OntoStack, false);

			selectedCards.HighlightCards = highlightCards;
			// FinalizeMoves runs even when the drop was invalid, so an empty tableau can still be
			// refilled from the reserve or the deck.
			FinalizeMoves();
			return returnVal;
		}
		#endregion --[ double click logic ]=-

		#region -=[  ]=-
		internal virtual bool CheckForVictory()
		{
			try
			{
				if (VictoryCondition == VictoryCondition.Standard)
				{
					//Since we know we aren't Mapped, add up the cards and fail if not full
					int cardCount = 0;
					foreach(PlayingStack stack in GameBoard.Foundations)
					{
						cardCount += stack.CardCount;
					}

					// A standard win needs every card of the built deck on the foundations;
					// deckCount is -1 until SetupBoardAndCards runs, so no win is possible before
					// a deal.
					if (cardCount == deckCount)
						return true;
					return false;
				}
				else
				{
					// Only the Standard condition is checked; any other value shows a message and
					// counts as no win.
					MessageBox.Show("Invalid Victory Conditions.");
					return false;
				}
			}
			catch (Exception ex)
			{
				// Any exception while counting is logged and treated as not yet won, so a bad
				// board never ends the game.
				Trace.WriteLine("EX:" + ex);
				return false;
			}
		
		}
		#endregion -=[  ]=-

		#region -=[ DblClickCard ]=-
		/// <summary>
		/// Handles a double click on a card.  Could be a double click and drag to a destinatino, or just a double click.
		/// Can also be the end of a two seperate double click operations.
		/// </summary>
		internal MoveStatus HandleDoubleClickedCard(PlayingCard card)
		{
			//Card set a selected card.  Now handle drop destination, in the same way
			MoveStatus moveStatus = HandleClickedCardObject(card, false);
			//Was this a double click on card and drop on destination?
			if (moveStatus == MoveStatus.ValidMoveEnd)
				return moveStatus;
			else
			{
				//If this a second step of an already built caheck of stacks, finish it off.
				ResetSelectedCards();

				// The stack order (foundations, then tableaus, then discard) is built once on the
				// first double-click and reused; it sets the search order below.
				if(doubleClickStacks == null)
				{
					doubleClickStacks = new ArrayList();
					if (_gameBoard.Foundations != null && _gameBoard.Foundations.Length > 0)
						doubleClickStacks.AddRange(_gameBoard.Foundations);
					if (_gameBoard.Tableaus != null && _gameBoard.Tableaus.Length > 0)
						doubleClickStacks.AddRange(_gameBoard.Tableaus);
					if (_gameBoard.Discard != null)
						doubleClickStacks.Add(_gameBoard.Discard);
				}

				//create a temporary list of all the previous stack we have visited
				bool foundCardStack = false;
				// The list starts with the stacks after the card's own stack and then wraps around
				// to those before it. For example, a card on the second tableau is tried on the
				// later tableaus and the discard first, then on the foundations and the first
				// tableau.
				List<PlayingStack> points = new List<PlayingStack>();
				foreach(PlayingStack visitingStack in doubleClickStacks)
				{
					if (foundCardStack)
						points.Add(visitingStack);
					if (visitingStack == card.Stack)
						foundCardStack = true;
				}

				//Walk the stacks, in order, from where the double clicked card is.
				//If we already had a selected card, we don't need to 
				//do this, since the previous operations would already 
				//have checked these out stacks.
				foreach(PlayingStack visitingStack in doubleClickStacks)
				{
					if (card.Stack == visitingStack)
						break;
					points.Add(visitingStack);
				}

				//Look for the first stack that the card 
				//we double-clicked could move to.
				foreach(PlayingStack stack in points)
				{
					// A card is never offered to its own stack.
					if (card.Stack == stack)
						continue;

					// The card is selected again on every pass because ResetSelectedCards clears
					// the selection after each failed attempt.
					HandleClickedCardObject(card, false);
					if(stack.CardCount > 0)
					{
						//If a move is VALID (doesn't need to finish out the game),
						//try it on the entire stack (if not a stack two moves required)
						moveStatus = HandleClickedCardObject(stack.LookTopCard(), false);
						if (moveStatus == MoveStatus.ValidMoveEnd)
						{
							FinalizeMoves();
							this.ResetSelectedCards();
							return moveStatus;
						}
					}
					this.ResetSelectedCards();
				}

				// Empty stacks are only tried after every non-empty stack fails, so a card prefers
				// to build on existing cards before filling a gap.
				foreach(PlayingStack stack in points)
				{
					if (card.Stack == stack)
						continue;

					HandleClickedCardObject(card, false);
					if(stack.CardCount == 0)
					{
						moveStatus = HandleClickedCardObject(stack, false);
						if (moveStatus == MoveStatus.ValidMoveEnd)
						{
							FinalizeMoves();
							this.ResetSelectedCards();
							return moveStatus;
						}
					}
					this.ResetSelectedCards();
				}
				return MoveStatus.Invalid;
			}
		}

		#endregion -=[ DblClickCard ]=-


		public void ResetSelectedCards()
		{
			// Highlight flags are cleared on the deck's card list as well as in the selection
			// tracker, so no card stays highlighted.
			foreach(PlayingCard card in _gameBoard.Deck.Cards)
			{
				if (card.Highlighted)
				{
					card.Highlighted = false;
				}
			}
			selectedCards.ClearSelectedCards();			
		}

		#region -=[ props ]=-
		internal BaseSpecificInfo BaseInfo
		{
			get { return _baseInfo; }
			set {  _baseInfo = value; }
		}


		/// <summary>Max number of moves before bailing out</summary>
		public int MaxMoves
		{ get { return _maxMoves; } }
		#endregion -=[ props ]=-

		#region event handlers
		internal event CardMoveEventHandler CardMoveEvent;
		internal event StackChangedEventHander StackChangedEvent;

		/// <summary>
		/// Move a card and fire the update events.
		/// </summary>
		/// <param name="card"></param>
		/// <param name="stack"></param>
		/// <param name="flipNextCard"></param>
		/// <param name="moveCardsAboveThisCard"></param>
		protected void MoveCardToStack(PlayingCard card, PlayingStack stack, bool flipNextCard, bool moveCardsAboveThisCard)
		{
			PlayingStack origStack = card.Stack;
			// The old location is captured before the move so the move event can carry both start
			// and end points for animation.
			Point origLoc = card.Location;

			// When moveCardsAboveThisCard is false, the card is removed from its stack before
			// MoveCards runs.
			if (!moveCardsAboveThisCard)
				card.Stack.RemoveCard(card);
			card.MoveCards(stack, false);

			Point loc = card.Location;
			OnCardMove(card, origLoc, loc);
			if (stack is Discard)
				OnStackChanged(stack);
			if (origStack is Discard)
				OnStackChanged(origStack);

			// The new top card of the source stack is turned face up only if that stack still has
			// cards, so an emptied stack is left alone.
			if (flipNextCard && origStack.CardCount > 0)
				origStack.LookTopCard().IsFaceShowing = true;
		}

		/// <summary>
		/// Raise the event if someone is registered as a listener.
		/// </summary>
		/// <param name="stack"></param>
		private void OnStackChanged(PlayingStack stack)
		{
			if(StackChangedEvent != null)
				StackChangedEvent(stack, EventArgs.Empty);
		}

		/// <summary>
		/// Raise the event if someone is registered as a listener.
		/// </summary>
		/// <param name="card"></param>
		/// <param name="origLoc"></param>
		/// <param name="newLoc"></param>
		private void OnCardMove(PlayingCard card, Point origLoc, Point newLoc)
		{
			CardMoveEventArgs args = new CardMoveEventArgs(
				origLoc, 
				newLoc, 
				card);

			if(CardMoveEvent  != null)
			{
				CardMoveEvent(card, args);
			}
		}

		/// <summary>A game is saying that it is about to change the state of the board.</summary>
		public event EventHandler StoreUndoMoveEvent;
		/// <summary>A game is saying that it is about to change the state of the board.</summary>
		protected void OnStoreUndoMove()
		{
			// No null check here: a game that calls this before any listener subscribes throws a
			// NullReferenceException.
			StoreUndoMoveEvent(this, EventArgs.Empty);
		}
		#endregion event handlers

		#region test methods
		/// <summary>
		/// If a test method is registered, call it.  Otherwise, call the default.
		/// </summary>
		/// <param name="card"></param>
		/// <returns></returns>
		internal bool CanCardMove(PlayingCard card)
		{
			//If a test delegate is registered, call it
			if (_canCardMoveTest != null)
				return _canCardMoveTest(card);

			//Otwise, the default checks
			if (card == null)
				return false;
			PlayingStack cardStack = card.Stack;
			if (!card.IsFaceShowing)
				return false;

			//If this stack is set to let any face up card drag 
			//up every card above the dragged one, then return true.
			if (cardStack.SelectableCard == SelectableCard.AnyFaceUpCard)
				return true;

			//If this stack is set to allow the dragging of the top card only, 
			//then return true if this is the top card.
			if (cardStack.SelectableCard == SelectableCard.TopCardOnly && 
				card == cardStack.LookTopCard())
				return true;

			//If this stack is set to allow any face up card in suit and down order, then
			//loop up to the top card, verifing the order, and return true
			if (cardStack.SelectableCard == SelectableCard.AnyFaceUpCardInNumericSuitDown)
			{
				// The top card alone always forms a valid run.
				if (cardStack.LookTopCard() == card)
					return true;

				// Walks upward from the chosen card; each card above must be the same suit and
				// exactly one lower, otherwise the run cannot be dragged.
				while(true)
				{
					PlayingCard nextUp = card.UnderCard;
					if (nextUp == null)
						break;
					if (card.Suit != nextUp.Suit)
						return false;
					if (!card.IsOneHigher(nextUp))
						return false;
					card = card.UnderCard;
					if (card.UnderCard == null)
						break;
				}
				return true;
			}

			return false;
		}

		/// <summary>If a test method is registered, call it.  Otherwise, call the default.</summary>
		internal void FinalizeMoves()
		{
			if (_finalizeMove != null)
			{
				_finalizeMove();
			}
			else
			{
				//Default, if the tableau stack goes empty, 
				foreach(Tableau tableau in _gameBoard.Tableaus)
				{
					if(tableau.CardCount == 0)
					{
						//if this tableau allows top card from reserve when empty, 
						//place the top card, if any, in the reserve.
						if ((tableau.EmptyAction == EmptyTableauAction.TopCardFromReserve || 
							tableau.EmptyAction == EmptyTableauAction.TopCardFromReserveAnyCard)&&
							_gameBoard.Fan.CardCount > 0)
						{
							// The reserve card is turned face up before the move because the
							// tableau shows it as playable.
							_gameBoard.Fan.LookTopCard().IsFaceShowing = true;
							MoveCardToStack(_gameBoard.Fan.LookTopCard(), tableau, true, false);
						}
							//if this tableau allows the flip on on empty, and the deck has cards in it,
							//turn the top card over.
						else if (	tableau.EmptyAction == EmptyTableauAction.TopCardFromDeck &&
							_gameBoard.Deck.CardCount > 0)
						{
							_gameBoard.Deck.LookTopCard().IsFaceShowing = true;
							MoveCardToStack(_gameBoard.Deck.LookTopCard(), tableau, false, false);
						}
					}
				}
			}
		}
		#endregion 

		#region -=[ Events\Delegates ]=-
		/// <summary>Registered by a game to override default handling</summary>
		protected internal event MatchTestHandler _matchTest;
		/// <summary>Registered by a game to override default handling</summary>
		protected internal event CanCardMoveHandler _canCardMoveTest;
		/// <summary>Registered by a game to override default handling</summary>
		protected internal event FinalizeMoveHandler _finalizeMove;

		/// <summary>Registered by a game for on the fly building of standard decks.</summary>
		protected internal event ClickedStackHandler _clickedStack;
		#endregion

		#region HandleClickedCardObject
		/// <summary>
		/// Attempts to move the card stack to the dropped stack
		/// </summary>
		/// <param name="cardObject"></param>
		/// <param name="Highlight"></param>
		/// <returns></returns>
		internal MoveStatus HandleClickedCardObject(PlayingCardObject cardObject, bool Highlight)
		{
			//Callthe internal methods. If we are final successfull, clear the cards, so the UI refreshes on resume.
			MoveStatus moveStatus =  HandleClickedCardObjectInternal(cardObject, Highlight);
			// The selection is cleared only after a completed move; partial steps keep the
			// selection for the next click.
			if (moveStatus == MoveStatus.ValidMoveEnd)
			{
				ResetSelectedCards();
			}

			return moveStatus;
		}

		/// <summary>
		/// Attempts to move the card stack to the dropped stack
		/// </summary>
		/// <param name="cardObject"></param>
		/// <param name="Highlight"></param>
		/// <returns></returns>
		private MoveStatus HandleClickedCardObjectInternal(PlayingCardObject cardObject, bool Highlight)
		{
			PlayingStack ClickedStack = null;
			PlayingCard ClickedCard = null;

			//Is this a PlayingCard object, or a stack object
			if (cardObject is PlayingCard)
			{
				ClickedCard = (PlayingCard) cardObject;
				ClickedStack = ClickedCard.Stack;
			}
			else
			{
				ClickedStack = (PlayingStack) cardObject;

				//See if the stack needs to do anything - typically due to some collabsing
				if (ClickedStack.HasClickedStackEvent)
				{
					// A stack with its own click handler takes over the whole click, and none of
					// the deck or selection logic runs.
					return ClickedStack.HandleClickedStackEvent();
				}
			}

			#region Handle Deck Click
			if (ClickedStack is Deck)
			{
				//If there are no cards in the deck, see if it can redeal
				if (ClickedStack.CardCount == 0)
				{
					//if there are no redeals on the deck, or the deck has NOT been 
					//redealt enough, collect the discarded cards and redeal them.
					if(((Deck) ClickedStack).RedealCount == -1 || BaseInfo.RedrawCount < ((Deck)ClickedStack).RedealCount)
					{
						PlayingCard tempCard;
						// The discard is taken from the top down and turned face down, so the
						// cards go back onto the deck in their original draw order.
						while((tempCard = _gameBoard.Discard.LookTopCard()) != null)
						{
							tempCard.IsFaceShowing = false;
							MoveCardToStack(tempCard, _gameBoard.Deck, false, true);						
						}
						BaseInfo.RedrawCount ++;
						return MoveStatus.ValidMoveEnd;
					}
					MessageBox.Show("No more redeals");
				}
				else
				{
					if (((Deck) ClickedStack).ClickOnDeck == ClickOnDeckAction.MoveToDiscard)
					{
						// Draws up to DrawCount cards, stopping early when the deck runs out; for
						// example, with 2 cards left and a draw of 3, only 2 move.
						for(int i = 0; i < ((Deck)ClickedStack).DrawCount && ClickedStack.CardCount > 0; i++)
						{
							ClickedStack.LookTopCard().IsFaceShowing = true;
							MoveCardToStack(ClickedStack.LookTopCard(), _gameBoard.Discard, false, true);
						}
						return MoveStatus.ValidMoveEnd;
					}
				}
				return MoveStatus.Invalid;
			}
			#endregion Handle Deck Click

			#region Handle card selection
			//This is a card that is being selected or de-selected by the user
			if (ClickedCard != null)
			{
				//If the highlighted cards on this stack contain this card, remove the card.
				if(selectedCards.SelectedCards.Contains(ClickedCard))
				{
					selectedCards.RemoveSelectedCard(ClickedCard);
				}
				else
				{
					//this is a new card
					if (CanCardMove(ClickedCard))
						selectedCards.AddSelectedCard(ClickedCard, Highlight);
				}
			}

			#endregion Handle card selection

			#region Deal with a match game target stack.
			// Matching games move every selected card to the first foundation only when the match
			// delegate accepts the selection; with no delegate nothing moves.
			if (this.GameType == GameType.Matching)
			{
				if (_matchTest != null)
				{
					if (_matchTest(selectedCards))
					{
						foreach(PlayingCard card in selectedCards.SelectedCards)
						{
							MoveCardToStack(card, _gameBoard.Foundations[0], true, true);
						}
						selectedCards.ClearSelectedCards();
						return MoveStatus.ValidMoveEnd;
					}
				}
			}

			#endregion Deal with a match game target stack.

			#region handle a proper game
			else
			{
				if (selectedCards.Count > 0)
				{
					#region Handle Tableaus
					if (ClickedStack is Tableau)
					{
						Tableau tableauStack = (Tableau) ClickedStack;

						//Already in this stack.
						if (ClickedStack == selectedCards.FirstCard.Stack)
							return MoveStatus.Invalid;

						//shortcut, if stack empty, no further checking needed
						if (ClickedStack.CardCount > 0)
						{
							//Get the top card in the stack to compare to
							PlayingCard playingCard = ClickedStack.LookTopCard();

							//If the tableau stack allows alternating color down build
							if (tableauStack.BuildType == TableauBuildType.DownInAlternatingColor)
							{
								if (selectedCards.FirstCard.IsBlack != playingCard.IsBlack &&
									selectedCards.FirstCard.IsOneLower(playingCard))
								{
									MoveCardToStack(selectedCards.FirstCard, ClickedStack, true, true);
									selectedCards.ClearSelectedCards();
									return MoveStatus.ValidMoveEnd;
								}
							}

							//if the tableau stack allows build down in suit
							if (tableauStack.BuildType == TableauBuildType.DownInSuit)
							{
								if (selectedCards.FirstCard.Suit == playingCard.Suit &&
									selectedCards.FirstCard.IsOneLower(playingCard))
								{
									MoveCardToStack(selectedCards.FirstCard, ClickedStack, true, true);
									selectedCards.ClearSelectedCards();
									return MoveStatus.ValidMoveEnd;
								}
							}
						}

							//no cards, but the game allows top card from reserve...
						else
						{
							if (
								(tableauStack.EmptyAction == EmptyTableauAction.KingOnly && 
								selectedCards.FirstCard.Number == CardNumbers.King)
								||
								(tableauStack.EmptyAction == EmptyTableauAction.TopCardFromReserveAnyCard))
							{
								MoveCardToStack(selectedCards.FirstCard, ClickedStack, true, true);
								selectedCards.ClearSelectedCards();
								return MoveStatus.ValidMoveEnd;
							}
						}
						return MoveStatus.Invalid;
					}
					#endregion Handle Tableaus

					#region Handle Foundation
					else if (ClickedStack is Foundation)
					{
						Foundation foundationStack = (Foundation) ClickedStack;
						if (foundationStack.FoundationBuildType == FoundationBuildType.UpInSuit)
						{
							// Only a single card can go to a foundation; a selection with cards
							// above it is rejected.
							if (selectedCards.FirstCard.UnderCard != null)
								return MoveStatus.Invalid;

							if (foundationStack.CardCount == 0)
							{
								// An empty foundation accepts only the card set as its FirstCard,
								// which Canfield sets to the first card dealt.
								if (selectedCards.FirstCard.Number == foundationStack.FirstCard)
								{
									// flipNextCard is true, so the card that was under the moved
									// card is turned face up.
									MoveCardToStack(selectedCards.FirstCard, ClickedStack, true, false);
									return MoveStatus.ValidMoveEnd;
								}
							}
							else if (
								foundationStack.LookTopCard().IsOneLower(selectedCards.FirstCard) &&
								foundationStack.LookTopCard().Suit == selectedCards.FirstCard.Suit)
							{
								MoveCardToStack(selectedCards.FirstCard, ClickedStack, true, false);
								return MoveStatus.ValidMoveEnd;
							}
						}
						return MoveStatus.Invalid;
					}
				}
				return MoveStatus.Invalid;
			}
			#endregion Handle Foundation

			#endregion Handle a proper game

			return MoveStatus.Invalid;
		}
		#endregion

		#region Global accessors

		#region seed
		/// <summary>
		/// Gets the seed, shared to the application level.
		/// </summary>
		public int Seed
		{
			get{return _seed;}
		}
		#endregion seed

		#region setup the board
		/// <summary>
		/// Get the card array, shuffle and arrange, draw the deck and the board.
		/// </summary>
		internal void SetupBoardAndCards(int seed) 
		{
			//Build the deack with proper backs and fonts  
			PreparedDeck cardList = BuildDeck();
			// The deck size is recorded here because CheckForVictory compares the foundation total
			// against it.
			deckCount = cardList.Count;

			PreparedDeck shuffledCards = Shuffle(cardList, seed);

			//Instantiate new stacks of the types identified by the desired board
			BoardLayout board = new BoardLayout(shuffledCards.ToArray());

			//Now, set the local
			GameBoard = board;

			//Call the game-specific, so it can add the cards to the board
			LayoutBoard(board);
		}
		#endregion setup
		#endregion Global Accessors

		#region Cards
		/// <summary>Accessor for the shuffled deck.</summary>
		internal PreparedDeck Shuffle(PreparedDeck Cards)
		{
			return Shuffle(Cards, -1);
		}
	
		/// <summary>Randomize the cards in the deck.</summary>
		internal PreparedDeck Shuffle(PreparedDeck Cards, int seed)
		{
			// This unseeded Random is used only to pick a seed when none is given; the real
			// shuffle uses Random(seed), so the same seed always gives the same deal.
			Random rand = new Random();

			//Get a new seed, unless one was passed to us
			if(seed == -1)
			{
				// The chosen seed is stored in _seed so the deal can be saved and replayed.
				seed = rand.Next(Int32.MaxValue);
			}

			//save this so it can be saved later
			this._seed = seed;

			//throw all the cards in a list
			List<PlayingCard> faceDownCards = new List<PlayingCard>();
			for(int i=0; i < Cards.Count; i++)
			{
				PlayingCard card = Cards[i];
				// Every card starts face down at a common start position before the board places
				// it.
				card.Location = new Point(10, 400);
				card.IsFaceShowing = false;
				faceDownCards.Add(card);
			}

			//Pick from this pool in backwards shuffle sence with my old algortithm
			rand = new Random(seed);
			bool simpleRand = true;

			List<PlayingCard> finalCards = new List<PlayingCard>();

			if (simpleRand)
			{
				while (faceDownCards.Count > 0)
				{
					// Each step draws a random card from those that remain, so each card is picked
					// exactly once.
					int rndIndex = rand.Next(faceDownCards.Count);
					PlayingCard nextCard = faceDownCards[rndIndex];
					if (nextCard == null)
					{
						System.Console.WriteLine("Card is null:" + rndIndex);
					}
					finalCards.Add(faceDownCards[rndIndex]);
					faceDownCards.RemoveAt(rndIndex);
				}
			}
			else
			{
				// This branch only reverses the order, so the seed has no effect on the deal.
				for (int i = faceDownCards.Count-1; i >= 0; i--)
				{
					finalCards.Add(faceDownCards[i]);
				}
			}

			return new PreparedDeck(finalCards.ToArray());
		}
		#endregion Cards
	}
}
