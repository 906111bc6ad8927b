using Solitaire.Legacy;

namespace Solitaire.Rules
{
	/// <summary>
	/// Nearly identiccal to Canfield.
	/// </summary>
	[GameRule("Storehouse", GameRuleType.Canfield)]
	public class Storehouse : Canfield
	{
		/// <summary>
		/// All rule differences are chosen in Canfield through its Storehouse type checks.
		/// </summary>
		public Storehouse() : base() {}
	}
}
