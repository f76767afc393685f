using System.Collections.Generic;

namespace InfinityMaster.Characters
{
    public class Alex : Character
    {
        /// <summary>
        /// This override has its own storage, so the list the base constructor sets up is stored
        /// here.
        /// </summary>
        public override List<string> Move { get; set; }
        public Alex() : base("Alex",45,30,25,true) { 
            //Copy the Move of the base, then add two U to increase chance
            Move.Add("U");
            Move.Add("U");
            Move.Add("S");

        }
    }
}
