namespace Solitaire.Drawing.Xaml
{
    /// <summary>
    /// This class contains the data: the images for the front and back of each card.
    /// The cards are specified in XAML format.
    /// </summary>
    class CardImagesXaml
    {
        /// <summary>
        /// Same layout as CardImagesTypes, except that each slot holds the XAML text for a card.
        /// </summary>
        string _back;
        string[] _spades;
        string[] _clubs;
        string[] _hearts;
        string[] _diamonds;

        /// <summary>
        /// Back is not set by the constructor and stays null until assigned.
        /// </summary>
        internal string Back
        {
            get { return _back ; }
            set { _back = value; }
        }
        
        /// <summary>
        /// gets and sets array of spades. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public string [] Spades
        {
            get { return _spades; }
            // The setter replaces the array as given; nothing checks that it is non-null or holds
            // 13 entries.
            set { _spades = value; }
        }
        /// <summary>
        /// gets and sets array of clubs. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public string [] Clubs
        {
            get { return _clubs; }
            set { _clubs = value; }
        }
        /// <summary>
        /// gets and sets array of hearts. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public string [] Hearts
        {
            get { return _hearts; }
            set { _hearts = value; }
        }
        /// <summary>
        /// gets and sets array of diamonds. 0 based and 13 in length, where
        /// 0 is the Ace. Ordering is always A,2,3,4,5,6,7,8,9,10,J,Q,K.
        /// </summary>
        public string [] Diamonds
        {
            get { return _diamonds; }
            set { _diamonds = value; }
        }

        /// <summary>
        /// constructor. Creates an empty array of 13 entries for each suit.
        /// </summary>
        internal CardImagesXaml()
        {
            // Each suit starts with 13 null strings at index rank minus one, e.g. the 7 of hearts
            // is Hearts[6] and the King index 12.
            _clubs = new string[13];
            _spades = new string[13];
            _hearts = new string[13];
            _diamonds = new string[13];
        }
    }
}
