/*
 * Parses the command-line arguments into the shared Kaempfer list. It opens the fight window only
 * when every argument is well formed and at least one was given. Otherwise it prints usage and
 * exits with code 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DnD_Initiative
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (!Program.LoadKaempfers(args))
            {
                Console.Error.WriteLine("usage: DnD_Initiative.exe Name,Initiative,HP,AC [Name,Initiative,HP,AC ...]");
                return 1;
            }
            Application.Run(new frmFight());
            return 0;
        }

        // Fills Kaempfer.kaempferList with one fighter per argument, highest initiative first.
        public static bool LoadKaempfers(string[] args)
        {
            List<Kaempfer> list = new List<Kaempfer>();
            foreach (string arg in args)
            {
                string[] parts = arg.Split(',');
                int initiative;
                int HP;
                int AC;
                // Each argument needs exactly four comma-separated fields, the last three
                // integers. A name containing a comma therefore fails, and so does "A,5,x,1" on
                // HP.
                if (parts.Length != 4 || !int.TryParse(parts[1], out initiative) || !int.TryParse(parts[2], out HP) || !int.TryParse(parts[3], out AC))
                {
                    return false;
                }
                list.Add(new Kaempfer(parts[0], initiative, HP, AC));
            }
            // Fighters are added only after every argument has parsed, so one bad argument leaves
            // the shared list untouched. The descending sort is stable, so equal initiatives keep
            // argument order.
            Kaempfer.kaempferList.AddRange(list.OrderByDescending(k => k.initiative));
            // No arguments at all also gives false.
            return list.Count > 0;
        }
    }
}
