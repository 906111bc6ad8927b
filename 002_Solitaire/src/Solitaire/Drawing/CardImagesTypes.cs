using System;

namespace Solitaire.Drawing
{
    /// <summary>
    /// This class contains the data: the types of the images for the front and back of each card.
    /// </summary>
    class CardImagesTypes
    {
        /// <summary>
        /// Each slot holds a Type, one per card face plus one for the back, rather than a built
        /// image.
        /// </summary>
        Type _back;
        Type[] _spades;
        Type[] _clubs;
        Type[] _hearts;
        Type[] _diamonds;

        /// <summary>
        /// Back is not set by the constructor and stays null until assigned.
        /// </summary>
        internal Type Back
        {
            get { return _back ; }
            set { _back = value; }
        }
        
        /// <summary>
        /// gets and sets array of spades. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public Type[] Spades
        {
            get { return _spades; }
            // The setter keeps the given array as is; nothing checks that it is non-null or 13
            // long.
            set { _spades = value; }
        }
        /// <summary>
        /// gets and sets array of clubs. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public Type[] Clubs
        {
            get { return _clubs; }
            set { _clubs = value; }
        }
        /// <summary>
        /// gets and sets array of hearts. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public Type[] Hearts
        {
            get { return _hearts; }
            set { _hearts = value; }
        }
        /// <summary>
        /// gets and sets array of diamonds. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public Type[] Diamonds
        {
            get { return _diamonds; }
            set { _diamonds = value; }
        }

        /// <summary>
        /// constructor. Creates an empty array of 13 entries for each suit.
        /// </summary>
        internal CardImagesTypes()
        {
            // Every suit starts with 13 null entries at index rank minus one, e.g. the 7 is index
            // 6 and the King index 12.
            _clubs = new Type[13];
            _spades = new Type[13];
            _hearts = new Type[13];
            _diamonds = new Type[13];
        }
    }
}
