/*
 * A list of playing cards filled, in array order, from the given cards.
 */
namespace Solitaire.Legacy
{
    public class PreparedDeck : System.Collections.Generic.List<PlayingCard>
    {
        public PreparedDeck(PlayingCard[] Cards)
            : base(Cards)
        {
        }
    }
}
