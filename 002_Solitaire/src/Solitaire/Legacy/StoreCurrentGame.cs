/*
 * Exposes a board layout through the read-only GameBoard property, backed by a private field.
 */
namespace Solitaire.Legacy
{
    public class StoreCurrentGame
    {
        private BoardLayout _gameBoard;

        public BoardLayout GameBoard
        {
            get { return _gameBoard; }
        }

        public StoreCurrentGame(BoardLayout GameBoard) { }
    }
}
