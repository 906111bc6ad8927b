using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;

using Point = System.Windows.Point;

using Solitaire.Drawing;
using Solitaire.Legacy;

using WPFSolitaire.Properties;
using System.Collections;
using WPFSolitaire.GameRules;

namespace WPFSolitaire
{
    /// <summary>
    /// This is the main window of the application.
    /// </summary>
    public partial class CardGame : Window
    {
        #region Declarations

        /// <summary>
        /// A list of game types available.
        /// </summary>
        private SortedList<string, Type> gameList;

        #region Game Card Movment

        /// <summary>
        /// This object deals with the game rules.
        /// </summary>
        private BaseGameRules gameRules;

        /// <summary>
        /// this object stores the undo information.
        /// </summary>
        private StoreUndoMoves _storeUndoMoves;

        /// <summary>
        /// This is a collection of card drawing surfaces using the images from the CardImages library.
        /// </summary>
        private CardDrawingSurfaces _drawingSurfaces;

        /// <summary>
        /// This timer is used when playing a game, mainly to figure out how long each game takes.
        /// </summary>
        private DispatcherTimer gameTimer;

        /// <summary>
        /// A menu item in the main window. <para />
        /// This provides a convenient place to assign all games to play
        /// </summary>
        private MenuItem chooseGameMenu;

        #endregion

        #region Drawing Surfaces etc

        /// <summary>
        /// The object that actually does the drawing
        /// </summary>
        private Canvas mainCanvas;

        /// <summary>
        /// If this is true, we're in a game and the timer should be increasing
        /// </summary>
        private bool inGame = false;

        /// <summary>
        /// Used to show the amount of time it takes to play a game
        /// </summary>
        private Stopwatch gameStopwatch = new Stopwatch();

        /// <summary>
        /// This is the sound that is played when shuffling cards
        /// </summary>
        private SoundPlayer _shuffleSound;

        /// <summary>
        /// If this is true, then each animation will be shown.
        /// </summary>
        private bool showMoves = Settings.Default.ShowCardMoves;

        /// <summary>
        /// If this is 0 or more, we want to use a specific seed when starting a new game
        /// This is used when restarting a new game.
        /// </summary>
        private int useSeed = -1;

        /// <summary>
        /// The current seed used with the current game.
        /// This is used so that we can use the same seed when restarting a game.
        /// </summary>
        private int currentSeed = -1;

        /// <summary>
        /// The default collection of images to use with card faces and backs. <para />
        /// This is specified in the application settings.
        /// </summary>
        private CardImagesViewbox cardImages = null;

        #endregion

        #region game move information

        /// <summary>
        /// If this is true, we are replaying the cards. Cards from the game are not really moving much.
        /// </summary>
        private bool playCardMove = false;

        /// <summary>
        /// If true, then moving cards are not allowed.
        /// </summary>
        private IgnoreMouseLevel ignoreMouse = new IgnoreMouseLevel();

        /// <summary>
        /// This is the last known position of the mouse
        /// </summary>
        private Point mouseLoc = new Point();

        /// <summary>
        /// This contains the first mouse click location.
        /// </summary>
        private Point _clickLoc = new Point();

        /// <summary>
        /// The card being moved.
        /// </summary>
        private PlayingCardObject currentCardObject;

        /// <summary>
        /// If true, the current card can be moved and dragged around on the game board.
        /// </summary>
        private bool currentCanMove = false;

        /// <summary>
        /// When moving cards around, the drawing slips away from the cursor unless you keep it where it was clicked
        /// on the selected card.
        /// </summary>
        private Point cardOffset = new Point();

        /// <summary>
        /// If this is true, we want to check for "clicked" card objects.
        /// </summary>
        private bool inClick = false;

        /// <summary>
        /// If this is true, then we're currently in a double-clicked event. In this case, we ignore all mouse events.
        /// </summary>
        private bool inDoubleClick = false;

        /// <summary>
        /// If this is true, then we're currently moving cards on the surface.
        /// </summary>
        private bool movingCards = false;

        #region moving cards with mouse

        /// <summary>
        /// Cards being moved around with the mouse pointer.
        /// </summary>
        private MovingCards _moving = null;

        #endregion //moving cards with mouse

        #endregion //game move information

        #endregion //Declarations

        #region Constructor

        /// <summary>
        /// The constructor.
        /// <para/>
        /// This is the first method called from main when the main window is loaded, so it's the first
        /// place to do setup.
        /// </summary>
        public CardGame()
        {
            // load the cards before the window is shown so it's ready to play when we've loaded.
            InitializeComponent();

            loadDefaultBackground();

            // Gives the window its own name scope for registering elements by name.
            NameScope.SetNameScope(this, new NameScope());

            this.PreviewKeyDown +=new KeyEventHandler(CardGame_PreviewKeyDown);
            _shuffleSound = new System.Media.SoundPlayer(WPFSolitaire.Properties.Resources.shuffle_cards);
            _shuffleSound.Load();

            Closing += new CancelEventHandler(CardGame_Closing);

            #region Card Images
            // White faces are used when the saved setting matches no case.
            Type tImages = typeof(CardImagesWhite.GetCardFaces);
            switch( WPFSolitaire.Properties.Settings.Default.CardFaces )
            {
                case "CardImagesWhite":
                    tImages = typeof(CardImagesWhite.GetCardFaces);
                    break;
                case "CardImagesOrnamental":
                    tImages = typeof(CardImagesOrnamental.GetCardFaces);
                    break;
                case "CardImagesSimple":
                    tImages = typeof(CardImagesSimple.GetCardFaces);
                    break;
                case "CardImagesBordered":
                    tImages = typeof(CardImagesBordered.GetCardFaces);
                    break;
                default:
                    break;
            }
            this.cardImages = LoadImages.Load(tImages);
            #endregion

            #region The drawing surface
            mainCanvas = new Canvas();

            svMain.Content = mainCanvas;
            _drawingSurfaces = new CardDrawingSurfaces(mainCanvas, this.cardImages);
            _drawingSurfaces.AnimationStoryboard.StoryboardCompleted += _drawingSurfaces_StoryboardCompleted;
            _drawingSurfaces.SlideEndedEvent += _drawingSurfaces_SlideEndedEvent;
            #endregion

            #region timer
            gameTimer = new DispatcherTimer();
            // the purpose of this is to update the timer so we can see how long a game is taking.
            gameTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            gameTimer.Tick += new EventHandler(gameTimer_Tick);
            #endregion

            #region show moves checkbox binding
            // The two-way binding keeps the menu check and the saved setting in step. Settings are
            // written to disk only on close.
            Binding b = new Binding();
            b.Source = Settings.Default;
            b.Mode = BindingMode.TwoWay;
            b.Path = new PropertyPath("ShowCardMoves");

            miShowMoves.SetBinding(MenuItem.IsCheckedProperty, b);
            #endregion

            Loaded += new RoutedEventHandler(CardGame_Loaded);

            #region Game List
            gameList = GameRules.GetGameRules.GetRules();

            // Categories sort by GameRuleType value. Games within a category keep gameList's name
            // order.
            SortedList<GameRuleType, MenuItem> menuTypes = new SortedList<GameRuleType, MenuItem>();
            #region setup game categories
            foreach (string gameName in gameList.Keys)
            {
                Type t = gameList[gameName];

                // Every game type must carry a GameRuleAttribute. Without one, a[0] throws.
                object[] a = t.GetCustomAttributes(typeof(GameRuleAttribute), false);
                GameRuleAttribute gameAttrib = (GameRuleAttribute)a[0];

                GameRuleType gameType = gameAttrib.Type;
                MenuItem mnu;
                if (menuTypes.ContainsKey(gameType))
                {
                    mnu = menuTypes[gameType];
                }
                else
                {
                    mnu = new MenuItem();
                    mnu.Header = gameAttrib.Type.ToString();
                    menuTypes.Add(gameAttrib.Type, mnu);
                }

                MenuItem m = new MenuItem();
                m.Header = gameName;
                m.IsCheckable = true;
                m.Click +=new RoutedEventHandler(menuGame_Click);
                mnu.Items.Add(m);
            }

            // Index 1 is the "_Choose Game" item in the XAML. Reordering the top-level menu breaks
            // this lookup.
            chooseGameMenu = mainMenu.Items[1] as MenuItem;
            foreach (GameRuleType gameType in menuTypes.Keys)
            {
                MenuItem mnu = menuTypes[gameType];
                chooseGameMenu.Items.Add(mnu);
            }
            #endregion
            #endregion


            //noticed that the set-by-wpf value is not being saved. Rather than figuring out why,
            // I'm going to just set it here and it evidentally works.
            Title = String.Format("Solitaire - {0}", Settings.Default.LastPlayedGame);

            mainCanvas.MouseDown += new MouseButtonEventHandler(mainCanvas_MouseDown);
            this.MouseMove += new System.Windows.Input.MouseEventHandler(mainCanvas_MouseMove);
            mainCanvas.MouseUp += new MouseButtonEventHandler(mainCanvas_MouseUp);

            Deactivated += new EventHandler(CardGame_Deactivated);
            Activated += new EventHandler(CardGame_Activated);
        }

        void CardGame_Activated(object sender, EventArgs e)
        {
        }

        void CardGame_Deactivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handles the escape key, which toggles the main menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CardGame_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Escape)
            {
                // Hidden keeps the menu's layout space, so the board does not shift when the menu
                // is toggled.
                if(mainMenu.Visibility == Visibility.Hidden)
                {
                    mainMenu.Visibility = Visibility.Visible;
                }
                else
                {
                    mainMenu.Visibility = Visibility.Hidden;   
                }
            }
        }

        /// <summary>
        /// This is called from WPF when this screen is fully loaded.
        /// This marks the point where we can set and start the game
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CardGame_Loaded(object sender, RoutedEventArgs e)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(NewGameWaitCallback), Settings.Default.LastPlayedGame);
        }

        /// <summary>
        /// This starts the last played game from a worker thread.
        /// </summary>
        /// <param name="state">The name of the game to start</param>
        private void NewGameWaitCallback(object state)
        {
            string gameName = state as string;
            NewGame(gameName);
        }

        /// <summary>
        /// This is just a timer that tells us how the user is doing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gameTimer_Tick(object sender, EventArgs e)
        {
            if (inGame)
            {
                try
                {
                    var x = gameStopwatch.Elapsed;
                    // For example, 125 seconds elapsed gives 2 whole minutes and Seconds 5,
                    // shown as "2:05".
                    var str = String.Format("{0}:{1:d2}", (int)x.TotalMinutes, x.Seconds);
                    lblTime.SetValue(ContentProperty, str);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("EX:" + ex);
                }
            }
            else
            {
                lblTime.SetValue(ContentProperty, String.Empty);

            }
        }

        void CardGame_Closing(object sender, CancelEventArgs e)
        {
            // Settings changed during play, including the last game and the background, persist
            // only through this call.
            Settings.Default.Save();
        }

        #region Menu functions

        #region main menu

        #region chooseGame - menu

        #region game - menu item
        /// <summary>
        /// This is the handler for choosing a game to play.
        /// </summary>
        /// <param name="sender">menu item that fired</param>
        /// <param name="e">The event arguments</param>
        private void menuGame_Click(object sender, RoutedEventArgs e)
        {
            // Only the game entries under Choose Game reach here with a MenuItem as sender. The
            // New command, whether from the menu or Ctrl+N, raises the window's CommandBinding, so
            // the sender is the window and the else branch starts the last played game.
            if (sender is MenuItem)
            {
                MenuItem m = (MenuItem)sender;
                string s = m.Header.ToString();
                // The header comparison includes the access-key underscore, so it must match the
                // XAML text exactly.
                if (s == "_New Game")
                {
                    NewGame(Settings.Default.LastPlayedGame);
                }
                else
                {
                    NewGame(s);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("SENDER:" + sender);
                NewGame(Settings.Default.LastPlayedGame);
            }
        }
        #endregion //game - menu item
        #endregion //chooseGame - menu

        #region restart - menu item
        /// <summary>
        /// asks a confirmation question to the user, and if the user
        /// confirms, then the game is restarted from the beginning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuRestart_Click(object sender, RoutedEventArgs e)
        {
            // SetupBoardAndCards reads useSeed before NewGame returns, because only the deal runs
            // later on a worker. Resetting to -1 straight after means later games get a fresh
            // seed, including when the user declines the confirmation.
            useSeed = currentSeed;
            NewGame(Settings.Default.LastPlayedGame);
            useSeed = -1;
        }
        #endregion

        #region exit - menu item
        /// <summary>
        /// Menu Item > Game > Exit which closes the main window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        #endregion

        #region options - menu

        #region set color menu item
        /// <summary>
        ///  This will allow the user to select a color to use as the background color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSetColor_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDlg = new System.Windows.Forms.ColorDialog();
            colorDlg.SolidColorOnly = true;
            colorDlg.FullOpen = true;
            Color c = Settings.Default.BackgroundColor;
            // Converts between the WPF and Windows Forms colour types, keeping alpha.
            System.Drawing.Color pc = System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
            colorDlg.Color = pc;

            if (colorDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                c = Color.FromArgb(colorDlg.Color.A, colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B);
                Settings.Default.BackgroundColor = c;
                // Startup reads this value to choose between a colour and an image background.
                Settings.Default.BackgroundType = "Color";
                var b = new SolidColorBrush(c);
                this.Background = b;
            }
        }
        #endregion

        #region set image menu item
        /// <summary>
        /// This provides a way for the user to view an image instead of a color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSetImage_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
            fileDlg.Filter = "Image Files|*.jpg;*.gif;*.png;*.bmp|All Files|*.*";
            fileDlg.Title = "Please choose an image to display as the background";

            if (fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    loadBackgroundFromFile(fileDlg.FileName);
                    // The settings change only if loadBackgroundFromFile did not throw.
                    Settings.Default.BackgroundType = "Image";
                    Settings.Default.BackgroundImage = fileDlg.FileName;
                }
                catch (Exception)
                {
                    System.Windows.MessageBox.Show("Can't load specified background");
                }
            }
            
        }
        #endregion

        #region choose card faces - menu item
        /// <summary>
        /// This allows an alternative set of images to be supplied.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuChooseCardFace_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            // This is the value kept when the header matches no case.
            string newCardface = "CardImagesOrnamental";
            switch(mi.Header.ToString())
            {
                case "White":
                    newCardface = "CardImagesWhite";
                    break;
                case "Ornamental":
                    newCardface = "CardImagesOrnamental";
                    break;
                case "Simple":
                    newCardface = "CardImagesSimple";
                    break;
                case "Bordered":
                    newCardface = "CardImagesBordered";
                    break;
            }
            Settings.Default.CardFaces = newCardface;
            // Card faces are loaded only in the constructor, so the new choice takes effect on the
            // next start.
            MessageBox.Show("Card Image changed. Please restart");
        }
        #endregion

        /// <summary>
        /// This toggles the animation of the cards
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuShowMovingCards_Click(object sender, RoutedEventArgs e)
        {
            // By the time Click fires, the checkable MenuItem has toggled IsChecked and the
            // two-way binding has written it to Settings. Reading the setting therefore gives the
            // new state.
            showMoves = Settings.Default.ShowCardMoves;
        }
        #endregion

        #region undo - menu item
        /// <summary>
        /// This undoes the last move and redraws all cards.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuUndo_Click(object sender, RoutedEventArgs e)
        {
            // With no game running, Undo is a no-op.
            if (gameRules == null) return;
            _storeUndoMoves.UndoLastMove();
            _drawingSurfaces.RePlaceAllCards(false);
        }
        #endregion

        #region about - menu item
        /// <summary>
        /// This is from the main menu - Help:About menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuAbout_Click(object sender, RoutedEventArgs e)
        {
            // After a win, or before the first deal, there is no game and so no seed or cards.
            MessageBox.Show("Temp About Page" + (gameRules == null ? "" : "\r\nCurrent Seed:" + gameRules.Seed));
            if (gameRules != null)
                _drawingSurfaces.RePlaceAllCards(false);
        }
        #endregion

        /// <summary>
        /// temp for testing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTest_Click(object sender, RoutedEventArgs e)
        {
            new TestSurface().Show();
        }
        #endregion

        #endregion

        #region NewGame
        /// <summary>
        /// This starts a new game with the given game type
        /// </summary>
        /// <param name="ChosenGame">What game to start</param>
        private void NewGame(string ChosenGame)
        {
            // With no saved game, Klondike is started.
            if (ChosenGame == null)
            {
                ChosenGame = "Klondike";
            }
            // Confirmation is asked only when a game is in progress and not yet won. Answering No
            // leaves everything unchanged.
            if (inGame 
                && !gameRules.CheckForVictory() 
                && MessageBox.Show(this, "This will cancel your current game! Do you wish to continue?", "New Game?", (MessageBoxButton.YesNo), MessageBoxImage.Asterisk, MessageBoxResult.No) == MessageBoxResult.No
                )
            {
                return;
            }
            if (inGame)
            {
                // Statistics must be saved before _storeUndoMoves is replaced below, because they
                // read the old game's move count. They are saved under LastPlayedGame, which still
                // holds the previous game until it is updated further down.
                SaveCurrentStatistics(Settings.Default.LastPlayedGame, gameRules.CheckForVictory());
                foreach (var stack in gameRules.GameBoard.Stacks)
                {
                    foreach (PlayingCard c in stack.Cards)
                    {
                        CardViewbox box = c.DrawingObject as CardViewbox;
                        c.DrawingObject = null;
                        box.Card = null;
                    }
                }
            }
            // Each game starts with an empty undo history.
            _storeUndoMoves = new StoreUndoMoves();

            Type t;
            // TryGetValue leaves t null for an unknown name. The fallback then needs "Klondike" to
            // be registered, or the indexer throws.
            gameList.TryGetValue(ChosenGame, out t);

            if (t == null)
            {
                t = gameList["Klondike"];
                MessageBox.Show(String.Format("Something wrong. Starting Klondike instead of '{0}'", ChosenGame));
                ChosenGame = "Klondike";
            }
            try
            {
                Title = String.Format("Solitaire - {0}", ChosenGame);
            }
            catch (Exception)
            {
                //just in case blind settings thing fails.
            }
            gameRules = (BaseGameRules)Activator.CreateInstance(t);

            // New Game, Restart and statistics all read this name.
            Settings.Default.LastPlayedGame = ChosenGame;

            // The handlers are attached before SetupBoardAndCards so that stack and move events
            // raised during setup and the deal reach the window.
            gameRules.CardMoveEvent += OnCardMove;

            gameRules.StackChangedEvent += gameRules_StackChangedEvent;
            // -1 lets the rules choose a seed. A value of 0 or more reuses a previous deal.
            gameRules.SetupBoardAndCards(useSeed);

            #region validate success
            // Returning here leaves the new rules in place without handing any stacks to the
            // drawing surfaces.
            if (gameRules.GameBoard.Stacks == null)
            {
                MessageBox.Show("A deck must be added for the layout to be valid!");
                return;
            }
            #endregion

            _drawingSurfaces.Stacks = gameRules.GameBoard.Stacks;
            _drawingSurfaces.SetupWorkingSurface();
            // The deal runs on a BackgroundWorker so the blocking shuffle sound and the dealing do
            // not stall the UI thread. Card moves come back through OnCardMove, which marshals
            // them to the dispatcher.
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += new DoWorkEventHandler(worker_dealCards);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_dealCardsCompleted);
            worker.RunWorkerAsync();
        }
        #endregion

        #region Worker functions
        private void worker_dealCards(object sender, DoWorkEventArgs e)
        {
            // PlaySync blocks this worker until the sound finishes, so no card is dealt before the
            // shuffle ends.
            _shuffleSound.PlaySync();
            // Recorded so that Restart can replay the same deal.
            currentSeed = gameRules.Seed;
            playCardMove = false;
            gameRules.DealCards();
            playCardMove = true;
            finishMove();
            // The stopwatch and timer start only after the deal has been queued, so dealing time
            // is not counted in the game time.
            inGame = true;
            gameStopwatch.Reset();
            gameStopwatch.Start();
            gameTimer.Start();
            _drawingSurfaces.SetCardBounds();
        }
        private void worker_dealCardsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker hands an exception thrown while dealing to this handler instead of
            // raising it, so it is shown here.
            if (e.Error != null)
                MessageBox.Show("Problem dealing the cards:" + e.Error);
        }
        #endregion
        #region animation event finished events
        private void _drawingSurfaces_SlideEndedEvent(object sender, EventArgs e)
        {
            finalizeSlide();
        }
        private void finalizeSlide()
        {
            // Each call releases one level taken when a movement was queued.
            ignoreMouse.Decrement(); //release the mouse now!
        }

        #endregion

        #region gamerules events
        void gameRules_StackChangedEvent(object sender, EventArgs e)
        {
            PlayingStack ps = sender as PlayingStack;

            // The sender is the stack whose contents changed.
            _drawingSurfaces.RedrawStack(ps);
        }

        #endregion

        #region OnCardMove handlers
        private delegate void OnCardMoveThreadedDelegate(CardMoveEventArgs e);
        private void OnCardMove(object sender, CardMoveEventArgs e)
        {
            // Moves can be raised from the deal worker thread. Invoke is synchronous, so the
            // worker waits until each move has been queued on the UI thread.
            if (this.Dispatcher.CheckAccess())
            {
                OnCardMoveThreaded(e);
            }
            else
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new OnCardMoveThreadedDelegate(OnCardMoveThreaded), e);
            }
        }
        private void OnCardMoveThreaded(CardMoveEventArgs e)
        {
            lock (this)
            {
                List<PlayingCard> cardList = new List<PlayingCard>();

                PlayingCard tCard = e.CardToMove;

                // The moved card and every card chained through UnderCard travel together.
                // e.CardToMove must not be null.
                do
                {
                    cardList.Add(tCard);
                }
                while ((tCard = tCard.UnderCard) != null);

                if (showMoves)
                {
                    // One ignore level is taken for each animated move. A SlideEndedEvent releases
                    // it through finalizeSlide.
                    ignoreMouse.Increment();
                    if (_moving != null)
                    {
                        finalizeSlide();
                    }
                    _drawingSurfaces.AnimationStoryboard.AddMovementToStoryboard(cardList, e.OriginalLocation, e.FinalLocation);
                }
                else
                {
                    // With animation off, cards jump straight to their final positions and no
                    // ignore level is taken.
                    foreach (var card in cardList)
                    {
                        _drawingSurfaces.SetCardPosition(card);
                    }
                }
            }
        }

        #endregion

        #region winning game

        #region GameWon
        private void GameWon()
        {
            MessageBox.Show("You Won!", "Victory");
            SaveCurrentStatistics(Settings.Default.LastPlayedGame, true);
            gameTimer.Stop();
            inGame = false;
            _drawingSurfaces.Clear();
            // With gameRules null, the mouse handlers and Undo do nothing until the next game.
            // With inGame false, NewGame neither prompts nor saves statistics twice.
            gameRules = null;
            _drawingSurfaces.Stacks = null;
        }

        private void SaveCurrentStatistics(string GameName, bool GameWon)
        {
            Statistics stats = Statistics.LoadGameStatistics(GameName);
            var d = gameStopwatch.Elapsed;
            if (GameWon)
            {
                stats.GamesWon++;
                // Convert rounds to the nearest second, with halves going to even. For example,
                // 90.5 s adds 90 and 91.5 s adds 92.
                stats.WinningTimeSpent += Convert.ToInt64(d.TotalSeconds);
                stats.WinningMoves += _storeUndoMoves.TotalMoves;
            }
            else
            {
                stats.GamesLost++;
                stats.LosingTimeSpent += Convert.ToInt32(d.TotalSeconds);
                stats.LosingMoves += _storeUndoMoves.TotalMoves;
            }
            Statistics.SaveGameStatistics(stats);
        }
        #endregion

        #endregion

        #region MousePosition

        #region mouse down event
        private void mainCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A right press acts as a double-click. Other buttons are handled only while the left
            // button is down.
            if (ignoreMouse.Ignore || gameRules == null) return;
            if (e.ChangedButton == MouseButton.Right)
            {
                var loc = e.GetPosition(mainCanvas);
                pretendDoubleClick(loc);
            }
            else
            {
                if (e.LeftButton != MouseButtonState.Pressed) return;

                // Capturing the mouse makes the matching MouseUp arrive even if the button is
                // released outside the canvas.
                mainCanvas.CaptureMouse();

                mouseLoc = e.GetPosition(mainCanvas);
                _clickLoc = mouseLoc;
                currentCanMove = false;
                currentCardObject = getCardObjectAtPoint(mouseLoc);
                // The press counts as a click until the mouse moves.
                inClick = currentCardObject != null;
                if (currentCardObject != null)
                {
                    if (currentCardObject is PlayingCard)
                    {
                        currentCanMove = gameRules.CanCardMove((PlayingCard)currentCardObject);

                        // The grab point is kept relative to the card. For example, a click at
                        // (130,220) on a card at (100,200) gives an offset of (30,20). A later
                        // mouse position of (400,300) then places the card at (370,280).
                        cardOffset.X = mouseLoc.X - currentCardObject.Bounds.X;
                        cardOffset.Y = mouseLoc.Y - currentCardObject.Bounds.Y;
                    }

                }
            }
        }
        #endregion
        #region mouse moved event
        private void mainCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // This handler is attached to the window rather than the canvas, so it also fires
            // outside the canvas. Positions are still taken relative to mainCanvas.
            if (ignoreMouse.Ignore || inDoubleClick || gameRules == null) return;
            var newLoc = e.GetPosition(mainCanvas);
            // mouseLoc is set only on mouse down, so any movement away from the press point turns
            // the press into a drag.
            if (e.LeftButton == MouseButtonState.Pressed && currentCardObject != null && newLoc != mouseLoc)
            {
                // The first movement cancels click handling and clears any selection the rules
                // made.
                if (inClick)
                {
                    gameRules.ResetSelectedCards();
                    inClick = false;
                }
                if (!currentCanMove) return;
                PlayingCard currentCard = currentCardObject as PlayingCard;
                if (!currentCard.IsFaceShowing) return;

                // The moving surface is built once per drag. Later moves only reposition it.
                if (!_drawingSurfaces.AnimationMouseMove.HasMovingCards)
                {
                    #region Create Moving Cards
                    var cards = new List<PlayingCard>();

                    cards.Add(currentCard);
                    PlayingCard nextCard = currentCard;
                    while (nextCard.UnderCard != null)
                    {
                        nextCard = nextCard.UnderCard;
                        cards.Add(nextCard);
                    }
                    Rect bounds;
                    // The union of the first and last card covers a fanned pile. For example,
                    // cards at (100,200) and (100,260), each 70x100, give a union of (100,200)
                    // with size 70x160.
                    if (cards.Count > 1)
                    {
                        bounds = Rect.Union(cards[0].Bounds, cards[cards.Count - 1].Bounds);
                    }
                    else
                    {
                        bounds = currentCard.Bounds;
                    }


                    _drawingSurfaces.AnimationMouseMove.CreateMovingSurface(bounds, cards, bounds.TopLeft);
                    _moving = new MovingCards(cards, bounds.Location, bounds.Size);
                    #endregion
                }
                _moving.Location = new Point(newLoc.X - cardOffset.X, newLoc.Y - cardOffset.Y);
                _drawingSurfaces.AnimationMouseMove.positionMovingSurface(_moving.Location);

                return;
            }
        }
        #endregion

        #region mouse up
        private void mainCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Capture is released before any early return, so it is never left held.
            mainCanvas.ReleaseMouseCapture();

            // This swallows the release of the right button that triggered pretendDoubleClick.
            if (inDoubleClick)
            {
                inDoubleClick = false;
                return;
            }
            if (ignoreMouse.Ignore || gameRules == null) return;
            try
            {
                // The level is held for the whole handling. The finally block releases it even on
                // the early return or an exception.
                ignoreMouse.Increment();

                if (e.ChangedButton == MouseButton.Left && currentCardObject != null)
                {
                    if (inClick)
                    {
                        //because we're checking for a mouse up event over a card, it means that the 
                        // moves have been cleared already by the time we've gotten here.
                        // so, we need to get any possibilities the game might want to play
                        // and transfer it over to the undo.
                        _storeUndoMoves.StartTrackingMove(gameRules);
                        MoveStatus moveResult = gameRules.HandleClickedCardObject(currentCardObject, true);

                        gameRules.FinalizeMoves();
                        _storeUndoMoves.EndTrackingMove(gameRules);
                    }
                    else
                    {
                        if (!currentCanMove)
                        {
                            // Returning here still runs the finally block, but skips clearing
                            // currentCardObject and resetting inClick.
                            return;
                        }

                        if (currentCardObject is PlayingCard)
                        {
                            Point dropLoc = e.GetPosition(mainCanvas);

                            PlayingCardObject cardUnderMouse = getCardObjectAtPoint(dropLoc);

                            MoveStatus result = MoveStatus.Invalid;

                            if (cardUnderMouse != null)
                            {
                                PlayingStack stack;
                                if (cardUnderMouse is PlayingCard)
                                {
                                    stack = ((PlayingCard)cardUnderMouse).Stack;
                                }
                                else
                                {
                                    // getCardObjectAtPoint returns only cards or stacks, so
                                    // anything that is not a card is a stack.
                                    stack = (PlayingStack)cardUnderMouse;
                                }
                                _storeUndoMoves.StartTrackingMove(gameRules);
                                result = gameRules.HandleDroppedCard((PlayingCard)currentCardObject, stack);
                                _storeUndoMoves.EndTrackingMove(gameRules);
                            }

                            #region animation and cleanup
                            // Both outcomes animate from where the drag left the cards to the
                            // card's Location as it stands after HandleDroppedCard.
                            if (_moving != null)
                            {
                                if (result == MoveStatus.ValidMoveEnd)
                                {

                                    _drawingSurfaces.AnimationStoryboard.AddMovementToStoryboard(
                                        _moving.Cards,
                                        _moving.Location,
                                        currentCardObject.Location);

                                    _drawingSurfaces.AnimationMouseMove.DestroyMovingSurface();

                                }
                                else
                                {
                                    _drawingSurfaces.AnimationStoryboard.AddMovementToStoryboard(
                                        _moving.Cards,
                                        _moving.Location,
                                        currentCardObject.Location);

                                    _drawingSurfaces.AnimationMouseMove.DestroyMovingSurface();
                                    //reset card object - resets it back to original location.
                                }
                                _moving = null;
                            }



                            #endregion
                        }
                    }

                    currentCardObject = null;
                    cardOffset = new Point();

                    // This runs the storyboard holding the movements queued above.
                    finishMove();
                }
            }
            finally
            {
                ignoreMouse.Decrement();
            }
            inClick = false;
        }
        #endregion

        #region pretendDoubleClick
        /// <summary>
        /// This mimics a double-click on a game object.
        /// </summary>
        /// <param name="loc"></param>
        private void pretendDoubleClick(Point loc)
        {
            if (ignoreMouse.Ignore) return;

            // inDoubleClick blocks drag handling and marks the next MouseUp to be ignored.
            inDoubleClick = true;
            ignoreMouse.Increment();

            // Selections are cleared before and after, so a right-click never leaves cards
            // selected.
            gameRules.ResetSelectedCards();

            PlayingCardObject pc = getCardObjectAtPoint(loc);
            if (pc != null && pc is PlayingCard)
            {
                _storeUndoMoves.StartTrackingMove(gameRules);
                gameRules.HandleDoubleClickedCard((PlayingCard)pc);
                _storeUndoMoves.EndTrackingMove(gameRules);
            }
            gameRules.ResetSelectedCards();
            finishMove();
            ignoreMouse.Decrement();
        }
        #endregion pretendDoubleClick

        #region getCardObjectAtPoint
        /// <summary>
        /// This gets a card object based on its location. This WOULD be easier if we could do
        /// a "HitTest" type thing, but WPF changes how those work, so we have to iterate through
        /// every object "at our own risk"
        /// </summary>
        /// <param name="p">The point to look at</param>
        /// <returns>If no card is found, null. Otherwise, the Card or the Stack</returns>
        private PlayingCardObject getCardObjectAtPoint(Point p)
        {
            // Later stacks in the array are drawn on top, so they are scanned last to first.
            if (gameRules == null || gameRules.GameBoard.Stacks == null) return null;
            //we start backwards since the highest objects are at the end of the list.
            for (int j = gameRules.GameBoard.Stacks.Length - 1; j >= 0; j--)
            {
                PlayingStack ps = gameRules.GameBoard.Stacks[j];
                if (ps.Bounds.Contains(p))
                {
                    // The stack itself is the target when it is empty or its top card is face
                    // down. This lets clicks and drops aim at the pile rather than a card.
                    if (ps.Cards.Count == 0 ||
                        ps.Cards[ps.Cards.Count - 1].IsFaceShowing == false
                    )
                    {
                        return ps;
                    }
                }
                for (int i = ps.Cards.Count - 1; i >= 0; i--)
                {
                    if (ps.Cards[i].Bounds.Contains(p))
                    {
                        // The first visible card under the point decides the result. A visible
                        // face-down card returns null, and no lower card or stack is considered.
                        // Invisible cards are passed over.
                        if (ps.Cards[i].Visible)
                        {
                            if (ps.Cards[i].IsFaceShowing)
                            {
                                return ps.Cards[i];
                            }
                            return null;
                        }
                    }
                }
            }
            return null;
        }
        #endregion
        #endregion

        #region FinishMove
        /// <summary>
        /// This is called when the mouse is released from a card move.
        /// This handles running storyboard and other cleanup.
        /// </summary>
        private void finishMove()
        {
            // Invoke is synchronous, so a worker caller waits until the storyboard has been
            // started on the UI thread.
            this.Dispatcher
                .Invoke(DispatcherPriority.Normal, new finishMoveThreadedDelegate(finishMoveThreaded));
        }
        private delegate void finishMoveThreadedDelegate();
        private void finishMoveThreaded()
        {
            _drawingSurfaces.AnimationStoryboard.ExecuteStoryboard();
        }
        void _drawingSurfaces_StoryboardCompleted(object sender, EventArgs e)
        {
            // Take a level while bounds are recomputed and victory is checked. The loop below then
            // drains every level still held, including levels left by slides, so the mouse is
            // always free once a storyboard completes.
            ignoreMouse.Increment();

            _drawingSurfaces.SetCardBounds();

            if (gameRules.CheckForVictory())
            {
                GameWon();
            }
            while( ignoreMouse.Ignore)
            {
                this.ignoreMouse.Decrement();
            }
        }
        #endregion

        #region resizeCanvas - To resize (so crappy - aarrgghh)
        /// <summary>
        /// This is called when the window can change size.
        /// The card drawing surface needs to be resized to fit within
        /// the window, which can't be resized by WPF so I have to manually.
        /// </summary>
        private void resizeCanvas()
        {
            if (_drawingSurfaces != null)
            {
                // SetCardBounds returns the size the card layout needs. An empty size means there
                // is nothing to lay out.
                Size cardSize = _drawingSurfaces.SetCardBounds();


                if (cardSize.IsEmpty) return;

                Point windowSize = new Point(svMain.Width, svMain.Height);

                Rect r = new Rect(0, 0, cardSize.Width, cardSize.Height);

                if (!r.Contains(windowSize))
                {
                    mainCanvas.Width = windowSize.X;
                    mainCanvas.Height = windowSize.Y;
                }
            }
        }
        #endregion

        #region background stuff

        #region loadDefaultBackground
        /// <summary>
        /// This sets the background to the default otherwise use the first method below since 
        /// the default can be different in some way.
        /// </summary>
        private void loadDefaultBackground()
        {
            #region Background
            string backgroundType = Settings.Default.BackgroundType;
            if (backgroundType == "Image")
            {
                #region Image Backgrounds
                // "Default" marks the built-in image.
                if (Settings.Default.BackgroundImage != "Default")
                {
                    #region Custom Image
                    FileInfo fi = new FileInfo(Settings.Default.BackgroundImage);
                    // A missing custom file falls through to the built-in image, and the setting
                    // is reset to "Default".
                    if (fi.Exists)
                    {
                        loadBackgroundFromFile(Settings.Default.BackgroundImage);
                        return;
                    }
                    #endregion

                }
                Settings.Default.BackgroundImage = "Default";
                // The resource bitmap is encoded as PNG into memory. Position is rewound to 0 so
                // BitmapImage reads from the start.
                MemoryStream ms = new MemoryStream();
                WPFSolitaire.Properties.Resources.DefaultBackground.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                loadBackgroundFromStream(ms);
                #endregion

            }
            else
            {
                Color cl = Settings.Default.BackgroundColor;
                System.Windows.Media.Brush b = new SolidColorBrush(cl);
                this.Background = b;
            }
            #endregion
        }

        #endregion

        #region loadBackgroundFromStream
        /// <summary>
        /// This loads a background from a embedded image that's returned by settings
        /// </summary>
        /// <param name="Stream">The stream to use as the background</param>
        private void loadBackgroundFromStream(Stream Stream)
        {
            var bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = Stream;
            bi.EndInit();
            loadBackgroundFromImageSource(bi, true);
        }
        #endregion

        #region loadBackgroundFromFile

        /// <summary>
        /// This sets a background as an image.
        /// </summary>
        /// <param name="background">The background to load</param>
        private void loadBackgroundFromFile(string background)
        {
            var bi = new BitmapImage();
            bi.BeginInit();
            bi.UriSource = new Uri(background, UriKind.RelativeOrAbsolute);
            bi.EndInit();
            loadBackgroundFromImageSource(bi, false);
        }
        #endregion

        #region loadBackgroundFromImageSource
        /// <summary>
        /// Loads a background from an image source
        /// </summary>
        /// <param name="bi">the bitmap being loaded</param>
        /// <param name="tile">If this is true, default tiling for backgrounds.</param>
        private void loadBackgroundFromImageSource(BitmapImage bi, bool tile)
        {
            try
            {
                ImageBrush b = new ImageBrush();
                // Untiled images scale uniformly to fill the window without distortion.
                b.Stretch = Stretch.Uniform;
                b.ImageSource = bi;
                if (tile)
                {
                    b.TileMode = TileMode.Tile;
                    b.Stretch = Stretch.None;
                    // The tile viewport is set in pixels to the built-in image's size, so it
                    // repeats at its natural size.
                    b.Viewport = new Rect(0, 0, WPFSolitaire.Properties.Resources.DefaultBackground.Width, WPFSolitaire.Properties.Resources.DefaultBackground.Height);
                    b.ViewportUnits = BrushMappingMode.Absolute;
                }
                this.Background = b;
            }
            catch (Exception x)
            {
                MessageBox.Show("Problem loading background:" + x);
            }
        }
        #endregion
        #endregion
        #region svMain_SizeChanged
        private void svMain_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            resizeCanvas();
        }
        #endregion

    }

}
