/*
 * Clustering settings: seed colors given as a string, color count, iteration limit and tolerance.
 */
namespace IronOcr.Extensions
{
    internal interface IKmeansSettings
    {
        string SeedColors { get; set; }
        int NumberColors { get; set; }
        int MaxIterations { get; set; }
        double Tolerance { get; set; }
    }
}
