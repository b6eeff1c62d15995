/*
 * Checks that AxiomTransforms chooses its formulas by a case-insensitive type code, using the MVA
 * formulas when the code is null, empty, unknown or omitted.
 */
using Xunit;

namespace CaldaTro {
    public class AxiomTransformsTests {
        [Fact]
        public void DefaultIsMva() {
            var transforms = new AxiomTransforms();
            // With 8 and 2, the MVA difference 3 - 1 and the mean (3 + 1) / 2 both equal 2.
            Assert.Equal(2, transforms.TransformLogRatio(8, 2), 5);
            Assert.Equal(2, transforms.TransformStrength(8, 2), 5);
        }

        // CES: sinh(1) / sinh(2) = 1 / (2 cosh 1); RVT: atan(3) - atan(1) = atan(1/2), ln(sqrt(10));
        // CCS: asinh(1) / asinh(2); MVA: log2(8) - log2(2), (log2(8) + log2(2)) / 2.
        [Theory]
        [InlineData("ces", 3, 1, 0.3240271, 2)]
        [InlineData("RVT", 3, 1, 0.4636476, 1.1512925)]
        [InlineData("cCs", 3, 1, 0.6105236, 2)]
        [InlineData("Mva", 8, 2, 2, 2)]
        [InlineData(null, 8, 2, 2, 2)]
        [InlineData("", 8, 2, 2, 2)]
        [InlineData("xyz", 8, 2, 2, 2)]
        public void TransformsByType(string type, float a, float b, double logRatio, double strength) {
            var transforms = new AxiomTransforms(type, 2);
            // The precision 5 compares after rounding to five decimals, so the shortened expected
            // values still match.
            Assert.Equal(logRatio, transforms.TransformLogRatio(a, b), 5);
            Assert.Equal(strength, transforms.TransformStrength(a, b), 5);
        }
    }
}
