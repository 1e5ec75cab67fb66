/*
 * Holds one fighter's name, initiative, hit points and armor class, and keeps a static list of
 * fighters for the whole program.
 */
using System.Collections.Generic;

namespace DnD_Initiative
{
    public class Kaempfer
    {
        /// <summary>
        /// Static, and LoadKaempfers only appends to it, so callers that load again must clear it
        /// first, as the tests do.
        /// </summary>
        public static List<Kaempfer> kaempferList = new List<Kaempfer>();

        public string name;

        public int initiative;

        public int HP;

        public int AC;

        public Kaempfer(string name, int initiative, int HP, int AC)
        {
            this.name = name;
            this.initiative = initiative;
            this.HP = HP;
            this.AC = AC;
        }
    }
}
