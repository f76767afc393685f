/*
 * Defines a computer-controlled fighter with Health 200, from Weight 40, whose added S, M and C
 * entries double those moves' pick chances.
 */
using System.Collections.Generic;

namespace InfinityMaster.Characters
{
    //Change position and smash
    public class Jacob : Character
    {
        public override List<string> Move { get; set; }
        public Jacob() : base("Jacob", 20, 40, 40, true)
        {
            Move.Add("S");
            Move.Add("M");
            Move.Add("C");
        }
    }
}
