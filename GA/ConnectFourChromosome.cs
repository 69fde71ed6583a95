/*
 * Holds one four-cell run: four gene slots filled in order by AddGene, a direction, and a Fitness
 * that stays None until assigned.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace GA
{
    public class ConnectFourChromosome : IEnumerable
    {
        ChromosomeType _Type;
        FitnessEnum _Fitness;

        const int nLength = 4;
        const int nDimension = 8;

        public ConnectFourGene[] Genes = new ConnectFourGene[nLength];
        uint nCurrentIndex = 0;

        /// <summary>
        /// Returns false and leaves the slot null once four genes are held, or when Row or Col is 8
        /// or more; only a success advances the index.
        /// </summary>
        public bool AddGene(uint Row, uint Col)
        {
            if (nCurrentIndex == nLength)
                return false;
            if ((Row >= nDimension) )
                return false;
            if ((Col >= nDimension))
                return false;
            Genes[nCurrentIndex] = new ConnectFourGene(Row , Col );
            nCurrentIndex++;
            return true;
        }

        public FitnessEnum Fitness
        {
            get { return this._Fitness; }
            set { this._Fitness = value; }
        }

        public ChromosomeType Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }

        /// <summary>
        /// Walks the raw array, so unfilled slots come out as null.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Genes.GetEnumerator();
        }
    }

    public enum FitnessEnum
    {
        None,
        One,Two,Three,Four       
    }
    public enum ChromosomeType
    {
        Horizontal,
        Vertical,
        Diagonal
    }

}
