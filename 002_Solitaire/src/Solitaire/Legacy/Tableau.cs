/*
 * Tableau is a PlayingStack column with two settings: what may go into it when it is empty, and
 * how cards build on it. Both start at NoAction and NoBuildType, and game rules assign them after
 * the board has added the tableau.
 */
using System.Windows;

namespace Solitaire.Legacy
{
    namespace StackTypeClasses
    {
        public class Tableau : PlayingStack
        {
            public EmptyTableauAction EmptyAction
            {
                get { return _emptyAction; }
                set { _emptyAction = value; }
            }
            EmptyTableauAction _emptyAction = EmptyTableauAction.NoAction;

            public TableauBuildType BuildType
            {
                get { return _buildType; }
                set { _buildType = value; }
            }
            TableauBuildType _buildType = TableauBuildType.NoBuildType;

            public Tableau(int StackID, int x, int y, SelectableCard SelectableCard)
                : base(StackID, new Point(x, y), SelectableCard)
            {

            }
        }
    }
}
