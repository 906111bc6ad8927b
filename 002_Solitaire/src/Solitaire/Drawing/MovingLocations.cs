/*
 * Holds a fixed start and end point, set once in the constructor and exposed read-only.
 */
using System.Windows;

namespace Solitaire.Drawing
{
    class MovingLocations
    {
        private Point _starting;
        private Point _ending;

        internal Point Starting { get { return _starting; } }
        internal Point Ending { get { return _ending; } }

        internal MovingLocations(Point Starting, Point Ending)
        {
            _starting = Starting;
            _ending = Ending;
        }
    }
}
