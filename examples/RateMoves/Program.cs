using System;
using System.IO;
using System.Linq;
using GA;

namespace RateMoves
{
    /// <summary>
    /// Rates, for one player, the cell where a piece dropped into each column would land.
    /// Usage: RateMoves BOARD_FILE PLAYER, where the board file holds eight lines of eight
    /// characters ('.', 'R' or 'Y'), row 0 at the top, and PLAYER is R or Y.
    /// </summary>
    class Program
    {
        const int nDimension = 8;

        static int Main(string[] args)
        {
            if (args.Length != 2 || (args[1] != "R" && args[1] != "Y"))
            {
                Console.Error.WriteLine("Usage: RateMoves BOARD_FILE PLAYER (R or Y)");
                return 1;
            }
            if (!File.Exists(args[0]))
            {
                Console.Error.WriteLine("Board file not found: " + args[0]);
                return 1;
            }
            string[] Board = File.ReadAllLines(args[0]);
            if (Board.Length != nDimension || Board.Any(Line => Line.Length != nDimension || Line.Any(c => ".RY".IndexOf(c) < 0)))
            {
                Console.Error.WriteLine("The board must be eight lines of eight characters, each '.', 'R' or 'Y'.");
                return 1;
            }
            char Player = args[1][0];

            for (uint Col = 0; Col < nDimension; Col++)
            {
                // A dropped piece lands on the lowest empty cell, the one with the highest row.
                int Row = nDimension - 1;
                while (Row >= 0 && Board[Row][(int)Col] != '.')
                    Row--;
                if (Row < 0)
                {
                    Console.WriteLine("Column " + Col + ": full");
                    continue;
                }

                uint CandidateRow = (uint)Row;
                // The caller's fitness: how many of the run's cells hold the player's piece, the
                // candidate cell counted as filled.
                CalculateChromosomeFitness FitnessMethod = delegate (ConnectFourChromosome Chromosome)
                {
                    int Filled = 0;
                    foreach (ConnectFourGene Gene in Chromosome)
                        if ((Gene.Row == CandidateRow && Gene.Col == Col) || Board[Gene.Row][(int)Gene.Col] == Player)
                            Filled++;
                    Chromosome.Fitness = (FitnessEnum)Filled;
                };
                ConnectFourPopulation Population = new ConnectFourPopulation(CandidateRow, Col, FitnessMethod);
                Population.Generate();
                Console.WriteLine("Column " + Col + ": row " + CandidateRow + ", score " + Population.Score + ", " + Population.PopulationRank);
            }
            return 0;
        }
    }
}
