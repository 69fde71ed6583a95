/*
 * Callback that ConnectFourPopulation.Generate invokes once per located run, before scoring.
 */
namespace GA
{
    public delegate void CalculateChromosomeFitness(ConnectFourChromosome Chromose);
}
