/*
 * Pins down Standard's sign-keeping log/linear conversions, its tolerant float comparisons and
 * percentiles read from an already sorted list.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace CaldaTro {
    public class StandardTests {
        [Theory]
        [InlineData(8, 3)]
        [InlineData(-8, -3)]
        [InlineData(0.25, 2)]
        [InlineData(-0.25, -2)]
        public void LinearToLogByRange(float linear, double log) {
            // The result's sign follows the input; 8 maps to 3 and 0.25 maps to 2.
            Assert.Equal(log, Standard.LinearToLog(linear), 5);
        }

        [Fact]
        public void LinearToLogRefusesZero() {
            Assert.Throws<ArgumentException>(() => Standard.LinearToLog(0));
        }

        [Theory]
        [InlineData(3, 8)]
        [InlineData(-3, -8)]
        public void LogToLinearKeepsSign(float log, double linear) {
            // The reverse map keeps the sign too: -3 gives -8, not 1/8.
            Assert.Equal(linear, Standard.LogToLinear(log), 5);
        }

        [Fact]
        public void Comparisons() {
            Assert.True(Standard.AreEqual(1, 1));
            // AreEqual is exact: 1.0000005 lies a few float steps above 1 and fails.
            Assert.False(Standard.AreEqual(1, 1.0000005f));

            // The P_ forms compare the second argument against the first, within a tolerance that
            // admits 1.0000005 but not 1.00001.
            Assert.True(Standard.P_LessThanOrEqual(1, 1.0000005f));
            Assert.True(Standard.P_LessThanOrEqual(1, 0.5f));
            Assert.False(Standard.P_LessThanOrEqual(1, 1.00001f));

            Assert.True(Standard.P_GreaterThanOrEqual(1, 0.9999995f));
            Assert.True(Standard.P_GreaterThanOrEqual(1, 1.5f));
            Assert.False(Standard.P_GreaterThanOrEqual(1, 0.99999f));

            Assert.False(Standard.P_LessThan(1, 1));
            Assert.True(Standard.P_LessThan(1, 0.5f));
            Assert.False(Standard.P_GreaterThan(1, 1));
            Assert.True(Standard.P_GreaterThan(1, 1.5f));
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 8)]
        [InlineData(0.5, 3)]
        public void Percentile(float percentile, double expected) {
            var sortedValues = new List<float> { 1, 2, 4, 8 };
            // The expected values fit interpolation between neighbours: 0 gives 1, 1 gives 8, and
            // 0.5 falls midway between 2 and 4.
            Assert.Equal(expected, Standard.Percentile(sortedValues, percentile), 5);
        }
    }
}
