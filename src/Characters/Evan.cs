using System.Collections.Generic;

namespace InfinityMaster.Characters
{
    public class Evan : Character
    {
        public Evan() : base("Evan", 30, 45, 25, true)
        {
            //Copy the Move of the base, then add two M to increase chance
            Move.Add("M");
            Move.Add("M");
            Move.Add("U");
        }

        public override List<string> Move { get; set; }
    }
}
