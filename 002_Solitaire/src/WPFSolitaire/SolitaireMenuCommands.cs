/*
 * Provides the Undo and New Game routed UI commands. Each is created on the first read of its
 * property and given a keyboard gesture: Ctrl+Z for Undo, Ctrl+N for New Game.
 */
using System;
using System.Windows.Input;

namespace WPFSolitaire
{
    public static class SolitaireMenuCommands
    {
        // Create singleton instances of our routed UI commands.

        private static Object syncRoot = new Object();

        private static RoutedUICommand _undo = null;

        public static RoutedUICommand Undo
        {
            get
            {
                // Both properties lock the one shared syncRoot, so threads reading a property at
                // the same moment still get a single command instance.
                lock (syncRoot)
                {
                    if (_undo == null)
                    {
                        _undo = new RoutedUICommand("Undo", "Undo", typeof(SolitaireMenuCommands));
                        // The gesture is added only when the command is first created, so repeated
                        // reads never add duplicate bindings.
                        _undo.InputGestures.Add(new KeyGesture(Key.Z, ModifierKeys.Control));
                    }
                }
                return _undo;
            }
        }

        private static RoutedUICommand _newGame = null;
        public static RoutedUICommand NewGame
        {
            get
            {
                lock (syncRoot)
                {
                    if (_newGame == null)
                    {
                        _newGame = new RoutedUICommand("New Game", "NewGame", typeof(SolitaireMenuCommands));
                        _newGame.InputGestures.Add(new KeyGesture(Key.N, ModifierKeys.Control));
                    }
                }
                return _newGame;
            }
        }
    }
}
