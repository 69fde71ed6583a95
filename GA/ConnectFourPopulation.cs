/*
 * Scores one board cell in three steps. It gathers the runs through the cell from
 * ConnectFourChromoseLocator and lets a caller-supplied callback evaluate each run's Fitness. It
 * then sums weighted fitness into Score and maps Score to PopulationRank. Construct with the cell
 * and the callback, then call Generate; Score and PopulationRank keep their defaults until then.
 * Each Generate call rebuilds the run list and recomputes both values from zero.
 */
using System;
using System.Collections.Generic;

namespace GA
{
    #region Population rank enum
    public enum PoulationRankEnum
    {
        Winning,
        Danger,
        Moderate,
        Minor
    }
    #endregion

    public class ConnectFourPopulation
    {
        #region constants
        /// <summary>
        /// Weights per fitness level; Three and Two are doubled for diagonal runs, while Four and
        /// One are not.
        /// </summary>
        const uint _FittnessFourValueScore = 10000;
        const uint _FittnessThreeValueScore = 1000;
        const uint _FittnessTwoValueScore = 100;
        const uint _FittnessOneValueScore = 1;
        #endregion

        #region member variables
        IList<ConnectFourChromosome> _Population = null;
        ConnectFourGene _CommonGene = null;
        CalculateChromosomeFitness _EvaluateChromoseFitness = null;

        PoulationRankEnum _PopulationRank;
        uint _Score;

        #endregion



        public ConnectFourPopulation(uint Row, uint Col, CalculateChromosomeFitness FitnessMethod)
        {
            _CommonGene = new ConnectFourGene(Row, Col);
            // Adding to a null delegate yields FitnessMethod itself; a null FitnessMethod leaves
            // the field null, and Generate then throws.
            _EvaluateChromoseFitness += FitnessMethod;
        }

        #region Private Methods

        void CalculatePopulationScore()
        {
            // Reset first, since the loop only adds and Generate may run again.
            this.Score = 0;
            uint increment = 1;
            foreach (ConnectFourChromosome chromose in _Population)
            {
                increment = 1;
                if (chromose.Type == ChromosomeType.Diagonal)
                    increment = 2;
                // One diagonal three gives 2000, the Danger threshold; a single horizontal three
                // gives only 1000.
                switch (chromose.Fitness)
                {
                    // A Four alone reaches the 10000 Winning threshold, whatever its direction.
                    case FitnessEnum.Four:
                        this.Score += _FittnessFourValueScore;
                        break;
                    case FitnessEnum.Three:
                        this.Score += _FittnessThreeValueScore * increment;
                        break;
                    case FitnessEnum.Two:
                        this.Score += _FittnessTwoValueScore * increment;
                        break;
                    case FitnessEnum.One:
                        this.Score += _FittnessOneValueScore;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Two horizontal threes (2 × 1000) also reach Danger, while a diagonal two (200) plus a
        /// horizontal three stays Moderate at 1200.
        /// </summary>
        void RankPopulationScore()
        {
            if (Score >= _FittnessFourValueScore)// we have a winning chromosome
                this.PopulationRank = PoulationRankEnum.Winning;
            else if (Score >= (2 * _FittnessThreeValueScore))
                this.PopulationRank = PoulationRankEnum.Danger;
            else
                this.PopulationRank = PoulationRankEnum.Moderate;
        }
#endregion
        #region Public Methods
        public void Generate()
        {
            if (null == this.CommonGene)
                throw new Exception(@"Cell is not Set");
            if (null == _EvaluateChromoseFitness)
                throw new Exception(@"ChromoseFitness method is not set");
            // Replaces any earlier list; the row and column come from the constructor's cell.
            _Population = ConnectFourChromoseLocator.LocateChromosomes(this.CommonGene.Row, this.CommonGene.Col, ConnectFourChromoseLocator.DirectionEnum.ALL);
            foreach (ConnectFourChromosome chromosome in _Population)
                _EvaluateChromoseFitness(chromosome);
            CalculatePopulationScore();
            RankPopulationScore();
        }
        #endregion
        #region members
        public ConnectFourGene CommonGene
        {
            get { return this._CommonGene; }
        }
        public PoulationRankEnum PopulationRank
        {
            get { return this._PopulationRank; }
            set { this._PopulationRank = value; }
        }

        public uint Score
        {
            get { return this._Score; }
            set { this._Score = value; }
        }
#endregion


    }
}
