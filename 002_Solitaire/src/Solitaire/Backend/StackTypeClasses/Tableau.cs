using System;
using System.Windows;

namespace Solitaire.Backend.StackTypeClasses
{
    [Serializable()]
    public class Tableau : PlayingStack
    {
		/// <summary>
		/// Gets or sets an empty Tableau action that will be performed when this Tableau becomes empty.
		/// </summary>
        public EmptyTableauAction EmptyAction
        {
            get { return _emptyAction; }
            set { _emptyAction = value; }
        }
		/// <summary>
		/// Gets or sets the build type of each Tableau.
		/// </summary>
        public TableauBuildType BuildType
        {
            get { return _buildType; }
            set { _buildType = value; }
        }
        /// <summary>
        /// With NoAction and NoBuildType, no player move onto this tableau is accepted, and
        /// FinalizeMoves leaves it empty.
        /// </summary>
        private EmptyTableauAction _emptyAction = EmptyTableauAction.NoAction;
        private TableauBuildType _buildType = TableauBuildType.NoBuildType;
    
        public Tableau(int StackID, int x, int y, SelectableCard SelectableCard)
            : base(StackID, new Point(x, y), SelectableCard)
        {
        }
    }
}
