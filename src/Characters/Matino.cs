using System.Collections.Generic;

namespace InfinityMaster.Characters
{
    //Fast and skinny. like jab and swing
    public class Matino : Character
    {
        public Matino() : base("Matino", 35, 25, 40, true) {
            // J appears three times in total, so Matino favours Jab.
            Move.Add("J");
            Move.Add("J");
            Move.Add("S");
        }

        public override List<string> Move { get; set; }
    }
}
