using System;
using System.IO;
using System.Xml.Serialization;

namespace WPFSolitaire
{
    /// <summary>
    /// The figures of one game, kept as one XML file a game in the user's application-data folder.
    /// Times are in seconds.
    /// </summary>
    public class Statistics
    {
        public string GameName { get; set; }
        public int GamesWon { get; set; }
        public int GamesLost { get; set; }
        public long WinningTimeSpent { get; set; }
        public long LosingTimeSpent { get; set; }
        public int WinningMoves { get; set; }
        public int LosingMoves { get; set; }

        private static string statisticsFile(string gameName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "WPFSolitaire", gameName + ".xml");
        }

        /// <summary>The game's saved figures, or new ones for it.</summary>
        public static Statistics LoadGameStatistics(string gameName)
        {
            string file = statisticsFile(gameName);
            if (!File.Exists(file))
                return new Statistics { GameName = gameName };

            using (FileStream fs = File.OpenRead(file))
                return (Statistics)new XmlSerializer(typeof(Statistics)).Deserialize(fs);
        }

        public static void SaveGameStatistics(Statistics stats)
        {
            string file = statisticsFile(stats.GameName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream fs = File.Create(file))
                new XmlSerializer(typeof(Statistics)).Serialize(fs, stats);
        }
    }
}
