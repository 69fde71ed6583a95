/*
 * Lists the four-cell runs on an 8 by 8 board that contain a given cell, as ConnectFourChromosome
 * objects tagged with a direction. LocateChromosomes dispatches to one private builder per
 * direction, and ALL joins the horizontal, vertical, then both diagonal lists. Each builder begins
 * at the farthest run start that still covers the cell and steps toward it. It stops at the board
 * edge or after the start reaches the cell. Only two constants are shared, so calls are
 * independent.
 */
using System;
using System.Collections.Generic;

namespace GA
{
    public static class ConnectFourChromoseLocator
    {
        /// <summary>
        /// Board side; row and column indexes both run 0 to 7.
        /// </summary>
        static readonly uint nConnectFourDimensionLenght = 8;
        /// <summary>
        /// Offset from a run's first cell to its last.
        /// </summary>
        static readonly uint nTraversingDistance = 3;

        public enum DirectionEnum
        {
            Horizontal,
            Vertical,
            Diagonal,
            ALL
        }

        public static IList<ConnectFourChromosome> LocateChromosomes(uint Row, uint Col, DirectionEnum Dir)
        {
            // Vertical gives at most one run, so it is wrapped here in a list like the other
            // branches.
            switch (Dir)
            {
                case DirectionEnum.Horizontal:
                    return LocateHorizontalChromosomes(Row, Col);
                case DirectionEnum.Diagonal:
                    return LocateDiagonalChromosomes(Row, Col);
                case DirectionEnum.Vertical:
                    List<ConnectFourChromosome> lstVert = new List<ConnectFourChromosome>();
                    ConnectFourChromosome chromosone = LocateVerticalChromosomes(Row, Col);
                    if (null != chromosone)
                        lstVert.Add(chromosone);
                    return lstVert;
                case DirectionEnum.ALL:
                    List<ConnectFourChromosome> lstAll = new List<ConnectFourChromosome>();
                    lstAll.AddRange(LocateHorizontalChromosomes(Row, Col));
                    chromosone = LocateVerticalChromosomes(Row, Col);
                    if (null != chromosone)
                        lstAll.Add(chromosone);
                    lstAll.AddRange(LocateDiagonalChromosomes(Row, Col));
                    return lstAll;
                // Reached only by values outside the named members; the caller then gets null, not
                // an empty list.
                default:
                    return null;
            
            }
        }

        /// <summary>
        /// Run starts go from Col - 3, clamped at 0, up to Col and at most 4. For Col = 6 the
        /// starts are 3 and 4; for Col = 1 they are 0 and 1.
        /// </summary>
        static IList<ConnectFourChromosome> LocateHorizontalChromosomes(uint Row, uint Col)
        {
            uint Left = ((Col > nTraversingDistance)) ? Col - nTraversingDistance : 0;
            List<ConnectFourChromosome> Chromosomes = new List<ConnectFourChromosome>();
            
            while ((Left + nTraversingDistance) < nConnectFourDimensionLenght)
            {
                if (Left > Col)
                    break;
                ConnectFourChromosome chromosome = new ConnectFourChromosome();
                chromosome.Type = ChromosomeType.Horizontal;
                chromosome.AddGene(Row, Left);
                chromosome.AddGene(Row, Left + 1);
                chromosome.AddGene(Row, Left + 2);
                chromosome.AddGene(Row, Left + 3);
                Chromosomes.Add(chromosome);
                Left++;
                
            }
            return Chromosomes;

        }

        /// <summary>
        /// Only one vertical run is built, reaching from the cell to three rows below it; rows 5 to
        /// 7 return null because that run would leave the board.
        /// </summary>
        static ConnectFourChromosome LocateVerticalChromosomes(uint Row, uint Col)
        {
            if (Row >= (nConnectFourDimensionLenght - nTraversingDistance) )
                return null;
            ConnectFourChromosome chromosome = new ConnectFourChromosome();
            chromosome.Type = ChromosomeType.Vertical;
            chromosome.AddGene(Row, Col);
            chromosome.AddGene(Row + 1, Col);
            chromosome.AddGene(Row + 2, Col);
            chromosome.AddGene(Row + 3, Col);
            return chromosome;
        }

        static IList<ConnectFourChromosome>  LocateDiagonalChromosomes(uint Row, uint Col)
        {
            List<ConnectFourChromosome> lst = new List<ConnectFourChromosome>();
            lst.AddRange(LocateDiagonalOneChromosomes(Row, Col));
            lst.AddRange(LocateDiagonalTwoChromosomes(Row, Col));
            return lst;
        }

        /// <summary>
        /// Runs here fall one row per column gained. The start backs off b = min(Col, 7 - Row, 3)
        /// steps to (Row + b, Col - b). Example Row = 2, Col = 4: b = 3, and the starts are (5,1),
        /// (4,2), (3,3); (2,4) is refused because its run would need row -1.
        /// </summary>
        static IList<ConnectFourChromosome> LocateDiagonalOneChromosomes(uint Row, uint Col)
        {
            uint nColRoom = Col;
            uint nRowRoom = nConnectFourDimensionLenght - 1 - Row;
            uint boundcount = (nColRoom > nRowRoom) ? nRowRoom : nColRoom;
            boundcount = (boundcount <= nTraversingDistance) ? boundcount : nTraversingDistance;

            uint nRow = Row + boundcount;
            uint nCol = Col - boundcount;

            List<ConnectFourChromosome> Chromosomes = new List<ConnectFourChromosome>();

            // Keeps the last row, nRow - 3, from wrapping below zero.
            while (nRow >= nTraversingDistance) //lower boundry
            {
                // Past this point the last column, nCol + 3, would leave the board.
                if ((nCol + nTraversingDistance) >= nConnectFourDimensionLenght)
                    break;
                // A start past the cell gives runs that no longer contain it.
                if (nRow < Row)
                    break;
                ConnectFourChromosome chromosome = new ConnectFourChromosome();
                chromosome.Type = ChromosomeType.Diagonal;
                chromosome.AddGene(nRow, nCol);
                chromosome.AddGene(nRow - 1, nCol + 1);
                chromosome.AddGene(nRow - 2, nCol + 2);
                chromosome.AddGene(nRow - 3, nCol + 3);

                Chromosomes.Add(chromosome);
                nRow--;
                nCol++;
            }
            return Chromosomes;
        }

        /// <summary>
        /// Runs here fall in row and column together, starting at (Row + b, Col + b) with b = min(7
        /// - Col, 7 - Row, 3). For Row = 2, Col = 4 the starts are (5,7), (4,6), (3,5).
        /// </summary>
        static IList<ConnectFourChromosome> LocateDiagonalTwoChromosomes(uint Row, uint Col)
        {
            uint nColRoom = nConnectFourDimensionLenght - 1 - Col;
            uint nRowRoom = nConnectFourDimensionLenght - 1 - Row;
            uint boundcount = (nColRoom > nRowRoom) ? nRowRoom : nColRoom;
            boundcount = (boundcount <= nTraversingDistance) ? boundcount : nTraversingDistance;

            uint nRow = Row + boundcount; //lower boundry
            uint nCol = Col + boundcount;

            List<ConnectFourChromosome> Chromosomes = new List<ConnectFourChromosome>();

            while (((nRow) >= nTraversingDistance )) //lower boundry
            {
                // Below 3 the last column, nCol - 3, would fall below zero.
                if ((nCol ) < nTraversingDistance)
                    break;
                if (nRow < Row)
                    break;
                ConnectFourChromosome chromosome = new ConnectFourChromosome();
                chromosome.Type = ChromosomeType.Diagonal;
                chromosome.AddGene(nRow, nCol);
                chromosome.AddGene(nRow - 1, nCol - 1);
                chromosome.AddGene(nRow - 2, nCol - 2);
                chromosome.AddGene(nRow - 3, nCol - 3);

                Chromosomes.Add(chromosome);
                nRow--;
                nCol--;
            }
            return Chromosomes;
        }

    }

    
}
