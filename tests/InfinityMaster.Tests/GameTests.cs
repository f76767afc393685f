/*
 * Tests for the console fighting game, covering the menu loop, stat entry, choosing and describing
 * an opponent, combat moves, hits and blocks, the opponent's learning and the win record file.
 * Play swaps Console input and output for a string reader and writer, so each line of the scripted
 * input answers one read and the printed text can be checked afterwards. The constructor and
 * Dispose move each test into its own temporary working directory and back out, so record files
 * never leak between tests.
 */
using System;
using System.IO;
using System.Linq;
using InfinityMaster;
using InfinityMaster.Characters;
using Xunit;

namespace InfinityMaster.Tests
{
    // Console, Combat's static fields and Character.Experience are shared by the process, so all
    // tests stay in this one class, which xunit runs one test at a time. Each test runs in a fresh
    // working directory, where RecordAccess keeps InfinityRecord.csv.
    public class GameTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the directory from
        /// before the change below.
        /// </summary>
        private readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// xunit builds a new instance for each test, so every test gets its own new temporary
        /// directory.
        /// </summary>
        private readonly string directory = Directory.CreateTempSubdirectory().FullName;

        public GameTests()
        {
            Environment.CurrentDirectory = directory;
        }

        public void Dispose()
        {
            // The directory is restored first so the one being deleted is no longer the process's
            // current directory.
            Environment.CurrentDirectory = oldDirectory;
            // The recursive delete also removes InfinityRecord.csv and anything else the test
            // wrote.
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// Console stays redirected after Play returns, and the next Play replaces both streams.
        /// </summary>
        private static string Play(string input, Action action)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            action();
            return output.ToString();
        }

        /// <summary>
        /// Split returns one more piece than there are matches, so "aXbXc" split on "X" gives 3
        /// pieces and a count of 2.
        /// </summary>
        private static int Count(string text, string part)
        {
            return text.Split(part).Length - 1;
        }

        private static Character Kai()
        {
            // Kai's 40, 30 and 30 add up to exactly 100 with speed at 40, which the input test
            // shows are allowed.
            return new Character("Kai", 40, 30, 30, false);
        }

        [Fact]
        public void RunPlaysAWholeGameFromTheMenu()
        {
            // Each round sends P followed by six empty lines, and the 300 repeats give enough
            // input for a long game.
            string round = "P\n" + string.Concat(Enumerable.Repeat("\n", 6));
            string input = "x\nI\n\nR\nKai\n40\n30\n30\n\n\n" + string.Concat(Enumerable.Repeat(round, 300));

            string output = Play(input, () => new UserInterface().Run());

            // The menu prompt is expected twice in the whole run.
            Assert.Equal(2, Count(output, "Press I for instruction"));
            Assert.Contains("There are three types of stats", output);
            Assert.Contains("No current highest win count record found. Play to be the first highest record", output);
            Assert.Contains("Welcome Master Kai", output);
            Assert.True(output.Contains("You win") || output.Contains("you lost") || output.Contains("drawn"));
        }

        [Fact]
        public void UserInfoInputAsksAgainUntilTheStatsAreAllowed()
        {
            // -5 and abc are asked for again; 60+30+20 is over 100 and a speed of 41 is over 40.
            string input = "Kai\n-5\n60\nabc\n30\n20\n30\n30\n41\n40\n30\n30\n\n";
            // This stays null unless the lambda assigns it.
            Character player = null;

            string output = Play(input, () => player = new UserInterface().UserInfoInput());

            // Traced: -5 is rejected and 60 taken, abc is rejected and 30 taken, and 20 makes 110,
            // which is rejected. Then 30, 30 and 41 fail on speed before 40, 30 and 30 pass, so
            // there are three stat prompts and four Strength and four Weight prompts.
            Assert.Equal(3, Count(output, "Please enter you stats below"));
            Assert.Equal(4, Count(output, "Your Strength:"));
            Assert.Equal(4, Count(output, "Your Weight:"));
            Assert.Equal(("Kai", 40, 30, 30), (player.Name, player.Strength, player.Weight, player.Speed));
        }

        [Fact]
        public void OpponentIsAMasterJudgedAgainstThePlayer()
        {
            // The chosen opponent's name must be one of these.
            string[] masters = { "Matino", "Evan", "Alex", "Jacob", "Ip", "Hong", "Takashi" };
            UserInterface ui = new UserInterface();
            Character opponent = null;

            string output = Play("", () => opponent = ui.OpponentInfo(Kai()));

            Assert.Contains(opponent.Name, masters);
            Assert.Contains($"Your opponent {opponent.Name} enter the ring", output);
            // Ip and Evan are described against different player stats, so the same master can get
            // different words.
            Assert.Contains("Ip looks average strength, average weight, Fast", Play("", () => ui.Judge(Kai(), new Ip())));
            Assert.Contains("Evan looks Strong, Heavy, Slow", Play("", () => ui.Judge(new Character("Kai", 10, 10, 40, false), new Evan())));
            Assert.Contains("Ip looks Weak, Skinny, Fast", Play("", () => ui.Judge(new Character("Kai", 60, 40, 0, false), new Ip())));
        }

        [Fact]
        public void DamageGivesEachKeyItsMessage()
        {
            Character player = Kai();
            Combat combat = new Combat(player, new Hong());
            // Each row pairs a key with the message Damage should return, and X stands for a key
            // outside the known moves.
            string[,] messages = {
                { "P", "Kai straight punched!" }, { "U", "Kai upper punched!" }, { "M", "Kai smashed!" },
                { "S", "Kai swang!" }, { "J", "Kai jabbed!" }, { "C", "Kai change position!" }, { "X", "Uh oh, Wrong move!" } };

            for (int i = 0; i < messages.GetLength(0); i++)
            {
                Assert.Equal(messages[i, 1], combat.Damage(messages[i, 0], player));
                // CurrentMove keeps the key even for C and X.
                Assert.Equal(messages[i, 0], player.CurrentMove);
            }
        }

        [Fact]
        public void MoveMatchUpFollowsTheCycle()
        {
            Combat combat = new Combat(Kai(), new Hong());
            // Each move beats the one after it, and U is repeated at the end so that J beats U
            // closes the loop.
            string[] cycle = { "U", "S", "P", "M", "J", "U" };

            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(1, combat.MoveMatchUp(cycle[i], cycle[i + 1]));
                Assert.Equal(-1, combat.MoveMatchUp(cycle[i + 1], cycle[i]));
            }
            Assert.Equal(0, combat.MoveMatchUp("P", "P"));
            // A position change scores 0 against an attack, as a tie does.
            Assert.Equal(0, combat.MoveMatchUp("C", "S"));
        }

        [Fact]
        public void IsHitTakesHealthOffOnAHitAndOnABlock()
        {
            Character player = Kai();
            Hong opponent = new Hong();
            Combat combat = new Combat(player, opponent);
            // Both sides need a current move set by Damage before IsHit can use their damage.
            combat.Damage("P", player);
            combat.Damage("P", opponent);
            double damage = player.Damage;

            // These dodge values fix the outcome, so the first call must be a hit and the second a
            // block.
            player.Dodge = 100;
            opponent.Dodge = 0;
            Assert.Equal("Kai hit Hong", combat.IsHit(player, opponent));
            // Hong starts at 150 health.
            Assert.Equal(150 - damage, opponent.Health, 6);

            player.Dodge = 0;
            opponent.Dodge = 100;
            Assert.Equal("Hong blocked Kai's hit", combat.IsHit(player, opponent));
            // A block costs 1.3 times the damage, so with damage 10 health goes from 150 to 140
            // after the hit and then to 127.
            Assert.Equal(150 - damage * 1.3, opponent.Health, 6);
            // The opponent records the player's move on each of the two calls.
            Assert.Equal(new[] { "P", "P" }, opponent.OppositeMoveMemory);
        }

        [Fact]
        public void CombatinfoCountsTheWinWhenTheOpponentFalls()
        {
            Character player = Kai();
            Hong opponent = new Hong();
            // The holders match the starting health of 150, and health of 10000 against 1 makes
            // one round decide the fight.
            UserInterface ui = new UserInterface { Player = player, PlayerHealthHolder = 150, OpponentHealthHolder = 150 };
            player.Health = 10000;
            opponent.Health = 1;
            ui.Fight = new Combat(player, opponent);
            bool finished = false;

            // P is the player's move and the empty lines answer the prompts that follow.
            string output = Play("P\n\n\n\n\n\n\n", () => finished = ui.Combatinfo(player, opponent));

            Assert.True(finished);
            Assert.Contains("You win", output);
            Assert.True(ui.Win);
            Assert.Equal(1, ui.WinCounter);
        }

        [Fact]
        public void OpponentLearnsRepeatedMovesAndAnswersBlocks()
        {
            Character player = Kai();
            Hong opponent = new Hong();
            Combat combat = new Combat(player, opponent);
            // Each answer is the move that beats the repeated one in the cycle tested above.
            string[,] counters = { { "U", "J" }, { "S", "U" }, { "P", "S" }, { "M", "P" }, { "J", "M" } };

            for (int i = 0; i < counters.GetLength(0); i++)
            {
                // The move appears three times around a C, and afterwards only the C is left in
                // memory.
                opponent.OppositeMoveMemory.AddRange(new[] { counters[i, 0], "C", counters[i, 0], counters[i, 0] });
                Assert.Equal(counters[i, 1], combat.Reconsider(opponent));
                Assert.Equal(new[] { "C" }, opponent.OppositeMoveMemory);
                opponent.OppositeMoveMemory.Clear();
            }

            // Three blocked opponent attacks force a position change.
            combat.Damage("P", opponent);
            // The opponent attacks with the player dodging fully, so all three attacks are
            // blocked.
            opponent.Dodge = 0;
            player.Dodge = 100;
            for (int i = 0; i < 3; i++)
            {
                combat.IsHit(opponent, player);
            }
            Assert.Equal("C", combat.OpponentMover());

            // Three S moves in memory make the opponent answer with U.
            opponent.OppositeMoveMemory.AddRange(new[] { "S", "S", "S" });
            int moves = opponent.Move.Count;
            Assert.Equal("U", combat.OpponentMover());
            Assert.Equal(moves + 1, opponent.Move.Count);
            Assert.Equal("U", opponent.Move.Last());
            // Experience is static, so it collects moves from every character in the process.
            Assert.Equal("U", Character.Experience.Last());
        }

        [Fact]
        public void ChallengeNextGoesOnOnlyAfterAWinAndC()
        {
            UserInterface ui = new UserInterface { Player = Kai(), Win = true, WinCounter = 1 };
            bool finish = true;

            // A lowercase c after a win continues without writing the record yet.
            Play("c\n", () => finish = ui.ChallengeNext());
            Assert.False(finish);
            Assert.False(File.Exists("InfinityRecord.csv"));

            // Q ends the run and writes the current count to the record file.
            string output = Play("Q\n", () => finish = ui.ChallengeNext());
            Assert.True(finish);
            Assert.Contains("Kai now has the highest record of 1 Win", output);

            // After a loss even c ends the run, and the second record line is added below the
            // first.
            ui.Win = false;
            ui.WinCounter = 2;
            Play("c\n", () => finish = ui.ChallengeNext());
            Assert.True(finish);
            Assert.Equal(new[] { "Kai|1|40|30|30", "Kai|2|40|30|30" }, File.ReadAllLines("InfinityRecord.csv"));
        }

        [Fact]
        public void RecordIsCreatedWrittenAndReadBack()
        {
            RecordAccess access = new RecordAccess();
            // Reading with no file gives no lines but creates the file.
            Assert.Empty(access.ReadRecord());
            Assert.True(File.Exists("InfinityRecord.csv"));

            Assert.Equal("Kai now has the highest record of 2 Win", access.WriteRecord(Kai(), 2));

            RecordAccess next = new RecordAccess();
            Assert.Equal(new[] { "Kai|2|40|30|30" }, next.ReadRecord());
            Assert.Equal(("Kai", 2), (next.CurrentName, next.CurrentRecord));
            // An equal count of 2 from another player does not replace the holder, and the file
            // keeps one line.
            Assert.Equal("Kai kept the highest record", next.WriteRecord(new Character("Lee", 50, 30, 20, false), 2));
            Assert.Single(File.ReadAllLines("InfinityRecord.csv"));
        }

        [Fact]
        public void WrongKeyAfterAPositionChangeStillAttacks()
        {
            Character player = Kai();
            Hong opponent = new Hong();
            Combat combat = new Combat(player, opponent);
            combat.Damage("C", player);
            // An unknown key after a position change must still damage the opponent.
            combat.Damage("X", player);

            string answer = combat.IsHit(player, opponent);

            Assert.True(answer.Contains("hit") || answer.Contains("blocked"), answer);
            Assert.True(opponent.Health < 150);
        }

        [Fact]
        public void LowHealthOfOneOpponentDoesNotCarryToTheNext()
        {
            Character player = Kai();
            Hong beaten = new Hong();
            Combat combat = new Combat(player, beaten);
            // The first Hong is brought down to 10 health and fights one round.
            beaten.Health = 10;
            combat.Fight("P");

            Combat next = new Combat(player, new Hong());
            // A fresh Hong facing the same player must choose C in fewer than half of 200 moves.
            int changes = Enumerable.Range(0, 200).Count(i => next.OpponentMover() == "C");

            Assert.True(changes < 100, $"{changes} of 200 moves were C");
        }
    }
}
