/*
 * Defines a computer-controlled fighter whose two added S entries make Swing three of nine moves
 * when Experience is empty.
 */
using System.Collections.Generic;

namespace InfinityMaster.Characters
{
    //Fast at swing
    public class Ip : Character
    {
        public override List<string> Move { get; set; }
        public Ip() : base("Ip", 30, 20, 50, true)
        {
            Move.Add("S");
            Move.Add("S");
            Move.Add("J");
        }
    }
}
