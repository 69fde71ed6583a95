/*
 * Unit tests pin down how a run locator, a scoring population and a gene list behave on an 8x8
 * board, using xUnit. LocateChromosomes supplies the runs of four through a cell, and a population
 * rates a candidate cell after Generate calls the supplied fitness method on each run. The
 * PopulationTests helper scores every run by how many of its cells are filled, and the expected
 * scores and ranks follow from that count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GA;
using Xunit;

namespace GA.Tests
{
    public class LocatorTests
    {
        [Fact]
        public void AllFindsEveryLineOfFourThroughTheCell()
        {
            // Column 5 of 8 allows horizontal runs starting at columns 2, 3 and 4, which gives the
            // count of three.
            IList<ConnectFourChromosome> Lines = ConnectFourChromoseLocator.LocateChromosomes(2, 5, ConnectFourChromoseLocator.DirectionEnum.ALL);

            Assert.Equal(3, Lines.Count(l => l.Type == ChromosomeType.Horizontal));
            // Only one vertical run is expected at row 2, and none from rows 5 to 7, so vertical
            // runs are expected only downward from the cell.
            Assert.Equal(1, Lines.Count(l => l.Type == ChromosomeType.Vertical));
            Assert.Equal(5, Lines.Count(l => l.Type == ChromosomeType.Diagonal));
            // Comparing sorted cell lists finds nine distinct runs, one for each run returned, so
            // no run may come back twice.
            Assert.Equal(9, Lines.Select(l => string.Join(";", l.Genes.Select(g => g.Row + "," + g.Col).OrderBy(c => c))).Distinct().Count());
            foreach (ConnectFourChromosome Line in Lines)
            {
                Assert.All(Line.Genes, g => Assert.True(g.Row < 8 && g.Col < 8));
                Assert.Contains(Line.Genes, g => g.Row == 2 && g.Col == 5);
            }
        }

        [Fact]
        public void VerticalNearTheBottomIsEmptyAndAnUnknownDirectionIsNull()
        {
            for (uint Row = 5; Row < 8; Row++)
                Assert.Empty(ConnectFourChromoseLocator.LocateChromosomes(Row, 0, ConnectFourChromoseLocator.DirectionEnum.Vertical));
            Assert.Null(ConnectFourChromoseLocator.LocateChromosomes(2, 5, (ConnectFourChromoseLocator.DirectionEnum)99));
        }
    }

    public class PopulationTests
    {
        static ConnectFourPopulation Rate(uint Row, uint Col, params (uint, uint)[] Filled)
        {
            // The candidate cell is added to the filled set, so it counts as already played.
            HashSet<(uint, uint)> Board = new HashSet<(uint, uint)>(Filled) { (Row, Col) };
            ConnectFourPopulation Population = new ConnectFourPopulation(Row, Col, Chromosome =>
                Chromosome.Fitness = (FitnessEnum)Chromosome.Genes.Count(g => Board.Contains((g.Row, g.Col))));
            Population.Generate();
            return Population;
        }

        [Fact]
        public void ScoreAndRankFollowTheConstants()
        {
            // Completes a bottom line: 10000 + 1000 + 100 + 1 for the horizontal runs, 1 + 1 diagonal.
            ConnectFourPopulation Winning = Rate(7, 3, (7, 0), (7, 1), (7, 2));
            Assert.Equal(11103u, Winning.Score);
            Assert.Equal(PoulationRankEnum.Winning, Winning.PopulationRank);

            // A diagonal three counts double (2000), and a diagonal two too (200).
            ConnectFourPopulation Danger = Rate(5, 2, (7, 0), (6, 1));
            Assert.Equal(2206u, Danger.Score);
            Assert.Equal(PoulationRankEnum.Danger, Danger.PopulationRank);

            ConnectFourPopulation Moderate = Rate(7, 2, (7, 0), (7, 1));
            Assert.Equal(1102u, Moderate.Score);
            Assert.Equal(PoulationRankEnum.Moderate, Moderate.PopulationRank);
        }

        [Fact]
        public void GenerateWithoutAFitnessMethodThrows()
        {
            // Assert.Throws matches the exact type, so Generate must throw a plain Exception here,
            // not a subclass.
            Assert.Throws<Exception>(() => new ConnectFourPopulation(7, 3, null).Generate());
        }
    }

    public class ChromosomeTests
    {
        [Fact]
        public void AddGeneRefusesOffBoardCellsAndAFifthGene()
        {
            ConnectFourChromosome Chromosome = new ConnectFourChromosome();
            Assert.False(Chromosome.AddGene(8, 0));
            Assert.False(Chromosome.AddGene(0, 8));
            for (uint Col = 0; Col < 4; Col++)
                Assert.True(Chromosome.AddGene(0, Col));
            // A fifth gene is refused once four are held, and the earlier refusals added nothing,
            // as the column check below shows.
            Assert.False(Chromosome.AddGene(0, 4));
            Assert.Equal(new uint[] { 0, 1, 2, 3 }, Chromosome.Genes.Select(g => g.Col));
        }
    }
}
