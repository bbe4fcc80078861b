/*
 * Holds six optional grain-size fraction amounts. DiameterFrom005To2 reports the five fractions
 * from 0.05 to 2 mm as a percentage of Sum, and Sum adds whichever of the six amounts are set.
 */
namespace Sybedor.Calculates.SoilClassification
{
  public sealed class GranIgnoreFractionsMore2
  {
    public double? DiameterFrom1To2 { get; set; }

    public double? DiameterFrom05To1 { get; set; }

    public double? DiameterFrom025To05 { get; set; }

    public double? DiameterFrom01To025 { get; set; }

    public double? DiameterFrom005To01 { get; set; }

    public double? DiameterLess005 { get; set; }

    public double? DiameterFrom005To2
    {
      // If any of the five fractions is null, the lifted arithmetic makes the result null.
      // Example: 10, 20, 30, 20, 10 with 10 below 0.05 gives 90 / 100 * 100 = 90.
      get { return (DiameterFrom1To2 + DiameterFrom05To1 + DiameterFrom025To05 + DiameterFrom01To025 + DiameterFrom005To01) / Sum * 100; }
    }

    private double? Sum
    {
      get
      {
        double? result = null;
        foreach (var value in new[] { DiameterFrom1To2, DiameterFrom05To1, DiameterFrom025To05, DiameterFrom01To025, DiameterFrom005To01, DiameterLess005 })
        {
          if (value.HasValue)
          {
            if (result.HasValue) result += value;
            else result = value;
          }
        }
        return result;
      }
    }
  }
}
