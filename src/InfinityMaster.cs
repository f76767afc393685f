using System;
using System.Collections.Generic;
using InfinityMaster.Characters;
using System.IO;


namespace InfinityMaster
{
    //Main Character
    public class Character
    {
        //Name: Name of character
        public string Name { get; protected set; }
        //Strength: stat influences damage. Strength of the character
        public int Strength { get; protected set; }
        //Weight: stat influence Health and certain move damage
        public int Weight { get; protected set; }
        //Speed: stat influences dodge. Speed of the character
        public int Speed { get; protected set; }
        //Damage: Amount of damage the character can inflict this turn
        public double Damage { get; set; }
        //Dodge: Chance of dodge of the character. Higher chance is better
        public double Dodge { get; set; }
        //Health: Health Point of the chraracter. 0 is dead
        public double Health { get; set; }
        //Current Move: The move this charater pick this round
        public string CurrentMove { get; set; }
        //Auto: Indicate if the character is controled by the computer
        public bool Auto { get; set; }
        //OppositeMoveMemory: Record of move of the Opponent
        public List<string> OppositeMoveMemory { get; set; }
        //Rnd: Random object for deciding move damage and dodge
        private Random Rnd { get; set; }
        //Indicate if move is a positio chagne
        public bool IsCP { get; set; }
        //list of the move the charater can pick from. Subset can be added for each character
        public virtual List<string> Move { get; set; } 

        //Moves learned by opponents. static. all opponents share same list. New Move is added to Move;
        public static List<string> Experience { get; set; } = new List<string>();

        //Constructor
        public Character(string name, int strength, int weight, int speed, bool auto)
        {
            
                // Stats are stored as given; only UserInfoInput limits the sum to 100 and speed to
                // 40, so opponents built here can go past those limits (Ip has speed 50).
                Name = name;
                Strength = strength;
                Weight = weight;
                Speed = speed;
                // Dodge starts equal to Speed and is only changed again by ChangePosition, so it
                // keeps that value for later rounds until the next position change.
                Dodge = speed;
                // Health is Weight times 5, so a weight of 30 starts at 150 and a weight of 0
                // starts at 0, which makes UserInterface.HealthAccess divide 0 by 0 and get NaN.
                Health = weight * 5;
                Auto = auto;
                Rnd = new Random();
                OppositeMoveMemory = new List<string>();
                // Six base keys, one per case in Combat.Damage; repeating a key in this list makes
                // OpponentMover pick it more often.
                Move = new List<string>() { "P", "U", "M", "S", "J", "C" };
                // Every counter move any opponent has learned is added here, so later opponents
                // start with more copies of those moves.
                Move.AddRange(Experience);

            

        }
        //Move Functions
        public void Straight()
        {
            //Straight Punch
            IsCP = false;
            // Rnd.Next(1, 10) gives 1 to 9, so the factor runs from 0.1 to 0.9; with Strength 45
            // damage falls between 9 and 81.
            Damage = Strength * 2 * (Rnd.Next(1, 10) * 0.1);
        }
        public void Jab()
        {
            //Jab Punch
            IsCP = false;
            // Half of Speed is added to Strength; for Strength 30 and Speed 40 the base is 50 and
            // damage runs from 10 to 90.
            Damage = (Strength + (Speed * 0.5)) * 2 * (Rnd.Next(1, 10) * 0.1);
        }
        public void Swing()
        {
            //Swing Punch
            IsCP = false;
            // Swing weights Speed fully and Strength by half; 35 and 40 give a base of 57.5 and
            // damage from 11.5 to 103.5.
            Damage = (Strength * 0.5 + Speed) * 2 * (Rnd.Next(1, 10) * 0.1);
        }
        public void ChangePosition()
        {
            //Change Position
            IsCP = true;
            // The + 5 keeps Dodge at 5 or more even when Speed is 0; Speed 40 gives a Dodge from
            // 13 to 77. This replaces Dodge for later rounds too, not just this turn.
            Dodge = Speed * 2 * (Rnd.Next(1, 10) * 0.1) + 5;
            // A position change does no damage, and IsHit skips the hit check for this character
            // because IsCP is true.
            Damage = 0;

        }
        public void Upper()
        {
            //Upper Punch
            IsCP = false;
            // Upper adds half of Weight to Strength, so heavier fighters hit harder with U.
            Damage = (Strength + (Weight * 0.5)) * 2 * (Rnd.Next(1, 10) * 0.1);
        }
        public void Smash()
        {
            //Smash Attack
            IsCP = false;
            // Smash weights Weight fully and Strength by half; 20 and 40 give a base of 50.
            Damage = ((Strength * 0.5) + Weight) * 2 * (Rnd.Next(1, 10) * 0.1);
        }

    }
    //Combat Engine
    public class Combat
    {
        //Player character
        private Character Player { get; set; }
        //Opponent character
        private Character Opponent { get; set; }
        //Random Object for probability of hit and opponent move.
        private Random Rnd { get; set; }
        //OpponentHitMiss
        private static int OpponentHitMiss { get; set; }
        //if opponent has low health
        private static bool OpponentLowHealth { get; set; }
        //if opponent has criticall low health
        private static bool OpponentCriticalLowHealth { get; set; }
        //Original Health of opponent
        private static double OpponentHealthHolder { get; set; }
        //Original dodge value of player
        private static double PlayerDodgeHolder { get; set; }
        //Original dodge value of opponent
        private static double OpponentDodgeHolder { get; set; }

        //Constructor
        public Combat(Character player, Character opponent)
        {
            // The holder fields below are static, so every Combat instance shares them and a new
            // Combat overwrites the previous values.
            Player = player;
            Opponent = opponent;
            Rnd = new Random();
            // Record the opponent's health when the fight is created, so the low-health ratio in
            // Fight is measured against it, and clear the low-health flags of the last opponent.
            OpponentHealthHolder = opponent.Health;
            OpponentLowHealth = false;
            OpponentCriticalLowHealth = false;
        }

        //fight command return array string answers including Player's move damage/position change, Opponent's move damage/position change, player hit, opponent hit
        public string[] Fight(string playerMove)
        {
            // These flags are static; only a new Combat sets them back to false for the next
            // opponent.
            if (Opponent.Health / OpponentHealthHolder < 0.5)
            {
                OpponentLowHealth = true;
                // Checked only inside the first test, since below 0.25 is also below 0.5; critical
                // status takes priority in OpponentMover.
                if (Opponent.Health / OpponentHealthHolder < 0.25)
                {
                    OpponentCriticalLowHealth = true;
                }
            }
            // Save both Dodge values before any move can change them; IsHit compares against these
            // to report a better or worse position.
            PlayerDodgeHolder = Player.Dodge;
            OpponentDodgeHolder = Opponent.Dodge;
            //UI return
            string[] Answers = { Damage(playerMove, Player), null, null, null };
            //call function OpponentMover
            string opponentMove = OpponentMover();
            //fill Answer[1] = opponent's move damage/position change
            Answers[1] = Damage(opponentMove, Opponent);
            //Answer[2] = player hit
            Answers[2] = IsHit(Player, Opponent);
            //Answer[3] = opponet hit
            Answers[3] = IsHit(Opponent, Player);

            return Answers;
        }

        //move inputer return damage/changepotion, sequence hold since both change their move value according to move selection
        public string Damage(string input, Character character)
        {
            // Set before the switch, so even an unknown key is stored and then gets a matchup
            // outcome of 0.
            character.CurrentMove = input;
            string answer;
            // Keys must already be upper case; the UI upper-cases player input, and opponent lists
            // contain only these six keys.
            switch (input)
            {
                case "P":
                    //Straight Punch
                    character.Straight();
                    answer = $"{character.Name} straight punched!";
                    break;
                case "U":
                    //Upper Punch
                    character.Upper();
                    answer = $"{character.Name} upper punched!";
                    break;
                case "M":
                    //Smash Attack
                    character.Smash();
                    answer = $"{character.Name} smashed!";
                    break;
                case "S":
                    //Swing Punch
                    character.Swing();
                    answer = $"{character.Name} swang!";
                    break;
                case "J":
                    //Jab Punch
                    character.Jab();
                    answer = $"{character.Name} jabbed!";
                    break;
                case "C":
                    //Change Position
                    character.ChangePosition();
                    answer = $"{character.Name} change position!";
                    break;
                default:
                    //inputing anything other than the key, treat as normal punch
                    answer = "Uh oh, Wrong move!";
                    // An unknown key deals flat Strength damage and is checked for a hit like any
                    // punch.
                    character.IsCP = false;
                    character.Damage = character.Strength;
                    break;

            }
            return answer;

        }

        //Move selection method for Opponent
        public string OpponentMover()
        {
            // Every branch below sets move, so this empty value is never returned.
            string move = "";
            //more ganbing chance when hp is critically low
            if (OpponentCriticalLowHealth)
            {
                // Critically low: a 1 in 4 chance of a random move, otherwise a position change to
                // raise Dodge.
                if (Rnd.Next(0, 4) == 0)
                {
                    move = Opponent.Move[Rnd.Next(0, Opponent.Move.Count)];
                }
                else
                {
                    move = "C";
                }

            }
            //more ganbing chance when hp is low
            else if (OpponentLowHealth)
            {
                // Low health: an even chance between a random move and a position change.
                if (Rnd.Next(0, 2) == 0)
                {
                    move = Opponent.Move[Rnd.Next(0, Opponent.Move.Count)];
                }
                else
                {
                    move = "C";
                }

            }
            //if player hit too many miss player hit on ganbing, this part dodge/change move to counter it.
            else if (OpponentHitMiss >= 3)
            {
                // After three blocked opponent attacks, force a position change and reset the
                // count. The count is static and is shared across fights.
                move = "C";
                OpponentHitMiss = 0;
            }
            else
            {
                //then see if this character the algorthim base on previous move. If it does, use the new result. if not, use random selection
                string experiencemove = Reconsider(Opponent);
                // An empty string means no repeated pattern was found in the player's moves.
                if (experiencemove != "")
                {
                    move = experiencemove;
                    // The counter is added to this opponent's list and to the shared Experience
                    // list, so it gets picked more often here and by every opponent created later.
                    Opponent.Move.Add(experiencemove);
                    Character.Experience.Add(experiencemove);
                }
                else
                {
                    // Duplicates in Move weight this pick toward those keys.
                    move = Opponent.Move[Rnd.Next(0, Opponent.Move.Count)];
                }

            }
            return move;


        }

        //Hit checker
        public string IsHit(Character attacker, Character defender)
        {
            string answer = "";
            //if attacker did not dodge/change position this round, do hit check
            if (!attacker.IsCP)
            {
                //moveandmatchup is use for effectiveness. outcome [-1(Perfectly block attack-0.5 damage), 0 (normal), 1 (perfectly hit-2 damage]
                int moveandmatchup = MoveMatchUp(attacker.CurrentMove, defender.CurrentMove);
                //attackermultiple is a value times damage and dodge depending on effectiveness
                double attackermultiple = 1;
                if (moveandmatchup == 1)
                {
                    attackermultiple = 2;
                }
                else if (moveandmatchup == -1)
                {
                    attackermultiple = 0.5;
                }

                //gamba on how much percentage of the stats is used for hit and block
                double attackerStatsPercent = Rnd.Next(1, 10) * 0.1;
                double defenderStatsPercent = Rnd.Next(1, 10) * 0.1;
                //if attacker's dodge is higher
                if (attacker.Dodge * attackerStatsPercent * 1.5 * attackermultiple >= defender.Dodge * defenderStatsPercent * 1.5)
                {
                    answer = $"{attacker.Name} hit {defender.Name}";
                    // Health can go below 0; the UI treats 0 or less as a knockout.
                    defender.Health -= attacker.Damage * attackermultiple;
                    if (attackermultiple == 2)
                    {
                        answer += " effectively";
                    }
                    else if (attackermultiple == 0.5)
                    {

                        answer += " ineffectively";
                    }
                }
                else
                {
                    //if defender has higher dodge
                    answer = $"{defender.Name} blocked {attacker.Name}'s hit";
                    // A blocked hit still deals 30% of damage, scaled by the matchup; 40 damage at
                    // a multiplier of 2 takes off 24.
                    defender.Health -= (attacker.Damage * 0.3) * attackermultiple;
                    if (attackermultiple == 2)
                    {
                        answer += " ineffectively";
                    }
                    else if (attackermultiple == 0.5)
                    {

                        answer += " effectively";
                    }
                    // Only the opponent's blocked attacks are counted; OpponentMover uses this
                    // count to force a position change.
                    if (attacker.Auto)
                    {
                        OpponentHitMiss++;
                    }
                }
                //add information to move memory for opponent algorthim
                if (defender.Auto)
                {
                    defender.OppositeMoveMemory.Add(attacker.CurrentMove);
                }
            }
            else
            {
                //if attacker did dodge/change positon then describe which side benefits more
                if (attacker.Auto)
                {
                    // Compare against the Dodge saved at the start of the round; equal counts as
                    // worse.
                    if (attacker.Dodge > OpponentDodgeHolder)
                    {
                        answer = $"{attacker.Name} is now in a better position";
                    }
                    else
                    {
                        answer = $"{attacker.Name} is now in a worse position";
                    }
                }
                else
                {
                    if (attacker.Dodge > PlayerDodgeHolder)
                    {
                        answer = $"{attacker.Name} is now in a better position";
                    }
                    else
                    {
                        answer = $"{attacker.Name} is now in a worse position";
                    }

                }

            }
            return answer;
        }

        //provide the advantage using the previous round as refrence for hit. Basically what will win what
        public int MoveMatchUp(string attackerMove, string defenderMove)
        {
            int outcome = 0;
            // These are separate ifs rather than else-if; each one compares a different attacker
            // move, so at most one of them applies.
            if (attackerMove == "U")
            {
                if (defenderMove == "S")
                {
                    // Winning cycle: U beats S, S beats P, P beats M, M beats J, J beats U. Each
                    // move loses to the move that beats its own victim in reverse, e.g. U loses to
                    // J.
                    outcome = 1;
                }
                else if (defenderMove == "J")
                {
                    outcome = -1;
                }
            }
            if (attackerMove == "S")
            {
                if (defenderMove == "P")
                {
                    outcome = 1;
                }
                else if (defenderMove == "U")
                {
                    outcome = -1;
                }
            }
            if (attackerMove == "P")
            {
                if (defenderMove == "M")
                {
                    outcome = 1;
                }
                else if (defenderMove == "S")
                {
                    outcome = -1;
                }
            }
            if (attackerMove == "M")
            {
                if (defenderMove == "J")
                {
                    outcome = 1;
                }
                else if (defenderMove == "P")
                {
                    outcome = -1;
                }
            }
            if (attackerMove == "J")
            {
                if (defenderMove == "U")
                {
                    outcome = 1;
                }
                else if (defenderMove == "M")
                {
                    outcome = -1;
                }
            }
            
            // C and unknown keys on either side always give 0.
            return outcome;
        }

        //AI algorthim. It will remeber three identical attacker's moves and counter them until the player changed up the move or they all missed the hit
        public string Reconsider(Character character)
        {
            string move = "";
            //if character is controled by computer and has a short memory
            if (character.Auto && character.OppositeMoveMemory.Count >= 3)
            {
                // Any three equal entries count, in any order and not only in a row, so memory
                // order does not matter.
                for (int i = 0; i < character.OppositeMoveMemory.Count - 2; i++)
                {
                    //if all three are the same consider
                    for (int j = i + 1; j < character.OppositeMoveMemory.Count - 1; j++)
                    {
                        for (int g = j + 1; g < character.OppositeMoveMemory.Count; g++)
                        {
                            //if all three are the same
                            if (character.OppositeMoveMemory[i] == character.OppositeMoveMemory[j] && character.OppositeMoveMemory[j] == character.OppositeMoveMemory[g])
                            {
                                //counter the move
                                switch (character.OppositeMoveMemory[i])
                                {
                                    case "U":
                                        move = "J";
                                        //after the consider is made. remove the move trail from the memory
                                        character.OppositeMoveMemory.RemoveAll(item => item.Contains("U"));
                                        break;
                                    case "S":
                                        move = "U";
                                        character.OppositeMoveMemory.RemoveAll(item => item.Contains("S"));
                                        break;
                                    case "P":
                                        move = "S";
                                        character.OppositeMoveMemory.RemoveAll(item => item.Contains("P"));
                                        break;
                                    case "M":
                                        move = "P";
                                        character.OppositeMoveMemory.RemoveAll(item => item.Contains("M"));
                                        break;
                                    case "J":
                                        move = "M";
                                        character.OppositeMoveMemory.RemoveAll(item => item.Contains("J"));
                                        break;
                                }

                            }
                        }
                    }
                }
            }
            return move;


        }





    }
    class Program
    {
        static void Main(string[] args)
        {
            //Start the game
            UserInterface ui = new UserInterface();
            ui.Run();
            Console.ReadLine();
        }
    }

    //Generate opponent
    public class OpponentRandom
    {
       
        /// <summary>
        /// Chosen once in the constructor, so each OpponentRandom always returns the same fighter.
        /// </summary>
        public int Index { get;} 

        //List of opponents. Can be expand to allow user pick opponents
        public List<Character> opponentList = new List<Character>() { new Matino(), new Evan(), new Alex(), new Jacob(), new Ip(),new Hong(),new Takashi()};
        //return random index
        public OpponentRandom()
        {
            // No seed is given, so the runtime picks one. Combat and each Character also create
            // their own Random objects.
            Random rd = new Random();
            Index = rd.Next(0, opponentList.Count);
        }
        //Retrun the random character
        public Character Generate()
        {
            return opponentList[Index];
        }

    }

    //Saving Record
    public class RecordAccess
    {
        //file path
        public string SavePath { get; set; }
        //current highest record name
        public string CurrentName { get; set; }
        //current highest record name won
        public int CurrentRecord { get; set; }
        //record file directory
        public string Address { get; set; }

        public RecordAccess()
        {
            //find current directory
            Address = Environment.CurrentDirectory;
            // The file goes in the working directory, not the directory of the executable.
            SavePath=Path.Combine(Address ,"InfinityRecord.csv");
        }
        
        //return how does this entry fair vs record
        public string WriteRecord(Character player,int count) {
            // CurrentRecord is only set by ReadRecord, which runs once at startup, so a record
            // written in this session does not raise the bar for later checks in the same run.
            if (count <= CurrentRecord)
            {
                return $"{CurrentName} kept the highest record";
            }
            // New records are added to the end of the file, so the last line holds the highest
            // record.
            string answer = $"{player.Name} now has the highest record of {count} Win";
            //writting the data into file
                string[] line = { player.Name, count.ToString(), player.Strength.ToString(), player.Weight.ToString(), player.Speed.ToString() };
                // Fields are separated by '|'; a player name containing '|' shifts the columns
                // that ReadRecord and the record table split out.
                string value = string.Join("|", line);
                using (StreamWriter sw = new StreamWriter(SavePath,true))
                {
                    sw.WriteLine(value);
                }
            
            return answer;
        }

        //read from file
        public List<string> ReadRecord()
        {
            List<string> record = new List<string>();
            try
            {
                //test if file exist
                using (StreamReader sr = new StreamReader(SavePath))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        record.Add(line);
                    }
                }
                //find current record
                CurrentName = record[record.Count - 1].Split('|')[0];
                // The record is read from the last line. Any failure, including an empty file, a
                // bad number or a missing column, falls into the catch and leaves CurrentRecord at
                // 0.
                CurrentRecord = int.Parse(record[record.Count - 1].Split('|')[1]);
                    
            }
            catch (Exception)
            {
                //automatically geerate file if not existed
                using (StreamWriter sw = new StreamWriter(SavePath, true))
                {

                }

            }
            return record;

        }
    }
    public class UserInterface
    {
        //original player health
        public double PlayerHealthHolder { get; set; }
        //original opponent health
        public double OpponentHealthHolder { get; set; }
        //player character
        public Character Player { get; set; }
        //winning counter
        public int WinCounter { get; set; }
        //boolean indicator for winning
        public bool Win { get; set; }

        //create access object
        public RecordAccess Access { get; set; }
        //makec combat object
        public Combat Fight { get; set; }

        public UserInterface()
        {
            //initiailize record
            Access = new RecordAccess();
           
        }
        //Run function that calls all information and ui
        public void Run()
        {
            Console.WriteLine("Kai Moreno Presents");
            Console.WriteLine("Infinity KungFu Master");
            Console.WriteLine("");

            //Intruciton engine to show description
            string inp;
            // Read once before the menu; this also sets the current record that WriteRecord
            // compares against.
            List<string> HighestRecord = Access.ReadRecord();
            do
            {
                Console.WriteLine("You are entering the ring. now is time to put your Kungfu skills to use.");
                Console.WriteLine("Press I for instruction, Press S to start, Close the console window at anytime to leave");
                inp = Console.ReadLine().ToUpper();
            }
            while (inp != "I" && inp != "S");
            if (inp == "I")
            {
                PrintInstructionList();
            }

            Console.WriteLine("You can Press R to check highest win record now. Press any other key to skip this step");
            inp = Console.ReadLine().ToUpper();
            if (inp == "R")
            {
                if (HighestRecord.Count == 0)
                {
                    Console.WriteLine("No current highest win count record found. Play to be the first highest record");
                }
                else
                {
                    Console.WriteLine("List of Highest win count record");
                    Console.WriteLine("Name".PadRight(10) + "|Count|Strength|Weight|Speed");
                    foreach (string line in HighestRecord)
                    {
                        string[] list = line.Split('|');
                        // The padding lines values up under the header columns; a line with fewer
                        // than five fields throws here.
                        Console.WriteLine(list[0].PadRight(11) + list[1].PadRight(6) + list[2].PadRight(9) + list[3].PadRight(7) + list[4].PadRight(5));
                    }
                }
            }
            Console.WriteLine();
            //get player infomation and OppInformation info
            Character player = UserInfoInput();
            //Generate player info
            Player = player;

            // Saved once so the player gets full health back before each new opponent.
            PlayerHealthHolder = player.Health;
            bool finish;
            do
            {
                Character opponent = OpponentInfo(player);
                //Opponent info
                OpponentHealthHolder = opponent.Health;
                Console.WriteLine("Press anykey when you are ready:");
                Console.ReadLine();
                // Health is reset every fight; Dodge is not, so a value changed by position moves
                // carries over.
                player.Health = PlayerHealthHolder;
                Win = false;

                // A new Combat records this opponent's starting health for the low-health checks.
                Fight = new Combat(player, opponent);
                bool next = false;
                while (!next)
                {
                    //run battle rounds
                    next = Combatinfo(player, opponent);
                }
                // A loss or draw ends the run and saves the streak; only a win lets the player
                // continue.
                finish = ChallengeNext();
                //continue to the next round
            }
            while (!finish);



        }

        //show description
        public void PrintInstructionList()
        {
            Console.WriteLine("There are three types of stats affacting your Kungfu skill, Strength, Weight, and Speed.");
            Console.WriteLine("Strength affacts all your punch damage, especially your Stright Punch(P)");
            Console.WriteLine("Weight affacts your health. It also affects your Upper Punch(U) and Smash(M)");
            Console.WriteLine("Speed affects your chance to hit and block. It also affects your Swing Punch(S) and Jab Punch(J)");
            Console.WriteLine("You can also change postion(C), which might give you a better position to hit and block your opponent's attack, or worse position.");
            Console.WriteLine("A moves may do more damages on a particular move and do better on blocking anthter move. you need to learn about which move do better against which.");
            Console.WriteLine("Your opponent will also study your move pattern and select moves according to your move");
            Console.WriteLine("Enter keys inside the parentheses to throw your punch when you are asked for your move, otherwise always hit enter to preceed");
            Console.ReadLine();
        }

        //get user info
        public Character UserInfoInput()
        {
            //record for inputting
            string record;
            //initial infodump for stats
            int strength;
            int weight;
            int speed;
            
            Console.WriteLine("Please enter your name:");
            // The name is not checked and can be empty.
            string name = Console.ReadLine();

            //check if the stat numbers are validated with sum not higher than 100 speed no more than 40
            do
            {
                Console.WriteLine("Please enter you stats below. The sum of your three stats cannot be over 100, your speed cannot be larger than 40");

                do
                {
                    Console.WriteLine("Your Strength: ");
                    record = Console.ReadLine();
                }
                while (!int.TryParse(record, out strength) || strength < 0);

                do
                {
                    Console.WriteLine("Your Weight: ");
                    record = Console.ReadLine();
                }
                while (!int.TryParse(record, out weight) || weight < 0);
                do
                {
                    Console.WriteLine("Your Speed: ");
                    record = Console.ReadLine();
                }
                while (!int.TryParse(record, out speed) || speed < 0);


            } while (strength + speed + weight > 100 || speed > 40);
            //Initialize player
             Character player = new Character(name, strength, weight, speed, false);

            //print player info
            Console.WriteLine("Welcome Master {0}, here is your stats:", player.Name);
            Console.WriteLine("Strength: " + player.Strength.ToString());
            Console.WriteLine("Weight: " + player.Weight.ToString());
            Console.WriteLine("Speed: " + player.Speed.ToString());
            Console.ReadLine();
            return player;
                   
        }

        //Create Opponent and Show information
        public Character OpponentInfo(Character player)
        {
            //get opponent info
            OpponentRandom OpProvider = new OpponentRandom();
            Character opponent = OpProvider.Generate();
            //judge the appearance of the opponent according to appearance
            Judge(player, opponent);
            return opponent;
        }

        //Give description about stats difference between player and opponent
        public void Judge(Character player, Character opponent)
        {
            string judge = "";
            // Each stat is judged average when it is within 10 of the player's.
            if (opponent.Strength < player.Strength - 10)
            {
                judge += "Weak, ";
            }
            else if (opponent.Strength > player.Strength + 10)
            {
                judge += "Strong, ";
            }
            else
            {
                judge += "average strength, ";

            }
            if (opponent.Weight < player.Weight - 10)
            {
                judge += "Skinny, ";
            }
            else if (opponent.Weight > player.Weight + 10)
            {
                judge += "Heavy, ";
            }
            else
            {
                judge += "average weight, ";

            }
            if (opponent.Speed < player.Speed - 10)
            {
                judge += "Slow";
            }
            else if (opponent.Speed > player.Speed + 10)
            {
                judge += "Fast";
            }
            else
            {
                judge += "average speed";

            }

            Console.WriteLine("Your opponent {0} enter the ring", opponent.Name);
            Console.WriteLine("Your opponent, " + opponent.Name + " looks " + judge);

        }

        //Battle loop
        public bool Combatinfo(Character player, Character opponent)
        {
            // battlefinish indicate end of battle
            bool battlefinish = false;
            Console.WriteLine("What is your move?");
            string move = Console.ReadLine().ToUpper();
            //infodump answer for hit and damage
            string[] answer = Fight.Fight(move);
            foreach (string ans in answer)
            {
                Console.WriteLine(ans + " (Press Enter to continue)");
                Console.ReadLine();
            }
            //judge and return health situation
            HealthAccess(PlayerHealthHolder, player);
            HealthAccess(OpponentHealthHolder, opponent);
            //indicate battle end if either character dies
            if (opponent.Health <= 0 && player.Health <= 0)
            {
                Console.WriteLine("drawn");
                battlefinish = true;
            }
            else if (opponent.Health <= 0)
            {
                Console.WriteLine("You win");
                Win = true;
                WinCounter += 1;
                battlefinish = true;
            }
            else if(player.Health <= 0)
            {
                Console.WriteLine("you lost");
                battlefinish = true;
            }
            return battlefinish;

        }

        //describe current health situation for attracting UI
        public void HealthAccess(double health, Character character)
        {
            // A ratio above 0.75 reads as barely hurt, above 0.45 as hurt, above 0.05 as badly
            // hurt, and otherwise as fainting. The ratio can be negative once health drops below
            // 0.
            double percent = character.Health / health;
            if (percent > 0.75)
            {
                Console.WriteLine(character.Name + " barely feel anything (Press Enter to continue)");
                Console.ReadLine();
            }
            else if (percent > 0.45)
            {
                Console.WriteLine(character.Name + " nose is wet (Press Enter to continue)");
                Console.ReadLine();
            }
            else if (percent > 0.05)
            {
                Console.WriteLine(character.Name + " disoriented (Press Enter to continue)");
                Console.ReadLine();
            }
            else
            {
                Console.WriteLine(character.Name + " is fainting (Press Enter to continue)");
                Console.ReadLine();
            }
        }

        //function when after each fighting round
        public bool ChallengeNext()
        {
            //if not win
            if (!Win)
            {
                // The streak is saved on a loss; WriteRecord writes it only if it beats the stored
                // record.
                Console.WriteLine(Access.WriteRecord(Player, WinCounter));
                Console.WriteLine("Press anykey to leave the range");
                Console.ReadLine();
                return true;
            
            }
            //return if user choose not to play again
            Console.WriteLine("Press anykey to leave the range. Press C to challenge the next master");
            string inp = Console.ReadLine().ToUpper();
            if (inp == "C")
            {
                //continue to the next round
                return false;
            }
            // Quitting after a win also saves the streak.
            Console.WriteLine(Access.WriteRecord(Player, WinCounter));
            return true;
        }


    }
}
