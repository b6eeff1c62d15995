/*
 * Static numeric helpers: base-2 conversions between signed log and linear scales, float
 * comparisons with a fixed 1e-6 tolerance, and linear-interpolated percentiles over an already
 * sorted list.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro {
    public sealed class Standard {
        const float _precision = 1e-6f;

        public static float LogToLinear(float value) {
            // The sign is kept outside the exponent: -3 gives -(2^3) = -8, and 0 gives 1.
            return value < 0 ? -(float)Math.Pow(2, -value) : (float)Math.Pow(2, value);
        }

        public static float LinearToLog(float value) {
            if (value >= 1) {
                return (float)Math.Log(value, 2);
            }
            if (value <= -1) {
                return -(float)Math.Log(-value, 2);
            }
            if (value > 0) {
                return (float)Math.Log(1 / value, 2);
            }
            if (value < 0) {
                return -(float)Math.Log(-1 / value, 2);
            }
            // Zero matches none of the branches above, so it is rejected.
            throw new ArgumentException("Value cannot be zero", nameof(value));
        }

        public static bool AreEqual(float value1, float value2) {
            return Math.Abs(value1 - value2) < float.Epsilon;
        }

        /// <summary>
        /// Counts values within 1e-6 of the filter as equal, so 0.9999995 passes a filter of 1 in
        /// both this and the greater-or-equal check.
        /// </summary>
        public static bool P_LessThanOrEqual(float filterValue, float value) {
            return !(Math.Abs(filterValue - value) > _precision) || value < filterValue;
        }

        public static bool P_GreaterThanOrEqual(float filterValue, float value) {
            return !(Math.Abs(filterValue - value) > _precision) || value > filterValue;
        }

        public static bool P_LessThan(float filterValue, float value) {
            return value < filterValue;
        }

        public static bool P_GreaterThan(float filterValue, float value) {
            return value > filterValue;
        }

        /// <summary>
        /// Needs a non-empty list sorted ascending and a percentile in [0, 1]; e.g. five values at
        /// 0.3 give rank 4*0.3+1 = 2.2, so the result is v[1] + 0.2*(v[2]-v[1]).
        /// </summary>
        public static float Percentile(List<float> sortedValues, float percentile) {
            int n = sortedValues.Count;
            float rank = (n - 1) * percentile + 1;
            if (rank == 1.0) {
                return sortedValues[0];
            }
            if (rank == n) {
                return sortedValues[n - 1];
            }
            int intPart = (int)rank;
            float fractPart = rank - intPart;
            return sortedValues[intPart - 1] + fractPart * (sortedValues[intPart] - sortedValues[intPart - 1]);
        }
    }
}
