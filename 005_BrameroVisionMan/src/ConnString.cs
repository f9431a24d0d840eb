/*
 * Holds one named connection string, a name paired with its connection text, and formats the pair
 * as a single padded line for display.
 */
using System.Collections;

namespace Bramero.VisionMan
{
    public class ConnString
    {
        private string pConnectionString = "";
        private string pConnectionName = "";

        public ConnString() 
        {
        }

        public string ConnectionName
        {
            get
            {
                return pConnectionName;
            }
            set
            {
                pConnectionName = value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return pConnectionString;
            }
            set
            {
                pConnectionString = value;
            }
        }

        public override string ToString()
        {
            // Pads the name with spaces to at least 20 characters: a 6-character name gets 14
            // spaces, while a 25-character name gets none, since max(25, 20) - 25 is 0.
            string spaces = string.Concat(ArrayList.Repeat(' ', (this.pConnectionName.Length > 20 ? this.pConnectionName.Length : 20) - this.pConnectionName.Length).ToArray());
            return this.pConnectionName + spaces + " - " + this.pConnectionString;
        }
    }
}
