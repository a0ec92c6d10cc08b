// Stand-in for the ID-card reader SDK (ReadIDCard.IDCard). The "card" lying on the reader is a text
// file named by the environment variable LABELDESIGNER_IDCARD_FILE, with the lines
//   name=...
//   number=...
//   address=...
// (UTF-8). ReadIDCard reports a card once each time it is laid on the reader, i.e. when the file
// appears or its content changes; removing the file takes the card off.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace ReadIDCard
{
    public class IDCard
    {
        private string cardFile;
        private string lastCard;

        /// <summary>Opens the reader: true when LABELDESIGNER_IDCARD_FILE is set.</summary>
        public bool Init()
        {
            cardFile = Environment.GetEnvironmentVariable("LABELDESIGNER_IDCARD_FILE");
            return !string.IsNullOrEmpty(cardFile);
        }

        /// <summary>
        /// Waits briefly like a reader does, then returns true with the card's fields when a new
        /// card lies on the reader, otherwise false and leaves the fields as they are.
        /// </summary>
        public bool ReadIDCard(ref string address, ref string number, ref string name)
        {
            Thread.Sleep(200);
            if (cardFile == null || !File.Exists(cardFile))
            {
                lastCard = null;
                return false;
            }
            string card = File.ReadAllText(cardFile, Encoding.UTF8);
            if (card == lastCard) return false;
            lastCard = card;
            foreach (string line in card.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string value = line.Substring(eq + 1).Trim();
                switch (line.Substring(0, eq).Trim())
                {
                    case "name": name = value; break;
                    case "number": number = value; break;
                    case "address": address = value; break;
                }
            }
            return true;
        }
    }
}
