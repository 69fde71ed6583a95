/*
 * One board cell as a row and column pair; the parameterless constructor gives (0, 0), and no
 * range check happens here, only in ConnectFourChromosome.AddGene.
 */
namespace GA
{
    public class ConnectFourGene
    {
        uint _Row;
        uint _Col;

        public ConnectFourGene(uint row, uint col)
        {
            Row = row;
            Col = col;
        }

        public ConnectFourGene()
        {
            Row = 0;
            Col = 0;
        }

        public uint Row
        {
            get { return this._Row; }
            set { this._Row = value; }
        }

        public uint Col
        {
            get { return this._Col; }
            set { this._Col = value; }
        }

        
    }
}
