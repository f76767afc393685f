/*
 * Defines a computer-controlled fighter whose added S, C and J entries make those moves likelier
 * in the opponent's random pick.
 */
using System.Collections.Generic;

namespace InfinityMaster.Characters
{
    //a normal dude
    public class Hong : Character
    {
        public override List<string> Move { get; set; }
        public Hong() : base("Hong", 30, 30, 40, true)
        {
            Move.Add("S");
            Move.Add("C");
            Move.Add("J");
        }
    }
}
