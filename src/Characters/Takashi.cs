/*
 * Defines a computer-controlled fighter with Health 100, from Weight 20, whose added S, M and J
 * entries each hold two of nine slots.
 */
using System.Collections.Generic;

namespace InfinityMaster.Characters
{
    //Like jab and smash
        public class Takashi : Character
    {
        public override List<string> Move { get; set; }
        public Takashi() : base("Takashi", 40, 20, 40, true)
        {

            Move.Add("S");
            Move.Add("M");
            Move.Add("J");
        }
    }
}
