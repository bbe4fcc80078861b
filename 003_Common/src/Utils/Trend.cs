/*
 * Holds a straight line y = Slope·x + Intercept, as built by SquareRegression, and evaluates it;
 * slope 2 and intercept 1 give Predict(3) = 7.
 */
namespace Common.Utils
{
    public sealed class Trend
    {
        public Trend(double slope, double intercept)
        {
            Slope = slope;
            Intercept = intercept;
        }

        public double Slope { get; private set; }

        public double Intercept { get; private set; }

        public double Predict(double x)
        {
            return Slope * x + Intercept;
        }
    }
}
