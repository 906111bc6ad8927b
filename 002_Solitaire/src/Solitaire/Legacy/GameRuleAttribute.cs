using System;

namespace Solitaire.Legacy
{
    /// <summary>
    /// Marks a BaseGameRules subclass as a game: its name in the game list and its group in the
    /// Choose Game menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GameRuleAttribute : Attribute
    {
        private string _name;
        private GameRuleType _type;
        private string _description;

        public GameRuleAttribute(string name, GameRuleType type)
        {
            _name = name;
            _type = type;
        }

        public string Name
        {
            get { return _name; }
        }

        public GameRuleType Type
        {
            get { return _type; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
