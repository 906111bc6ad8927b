using System;

namespace Solitaire.Legacy
{
	// more info stored into serialised format
	[Serializable]
	public class BaseSpecificInfo
	{
		private int _redrawCount;
		/// <summary>
		/// Kept with the serialised game because the backing field is serialised.
		/// </summary>
		internal int RedrawCount
		{
			get { return this._redrawCount; }
			set { this._redrawCount = value; }
		}
	}
}
