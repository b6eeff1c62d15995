/*
 * Maps a pair of float inputs to a log ratio and a strength value, using one of four formula
 * families picked by a case-insensitive type name. The constructor stores the name and constant,
 * then reads the two selector properties once, so each public delegate stays bound to one family
 * for the life of the instance. Unknown names fall back to the Mva formulas.
 */
using System;

namespace CaldaTro {
    public sealed class AxiomTransforms {
        public readonly Func<float, float, float> TransformLogRatio;
        public readonly Func<float, float, float> TransformStrength;

        public float TransformConst { get; private set; }

        readonly string _type = "mva";

        /// <summary>
        /// A null or empty type keeps the Mva default; k is read only by the CES and Ccs log-ratio
        /// formulas.
        /// </summary>
        public AxiomTransforms(string type = "mva", float k = 2) {
            if (!string.IsNullOrEmpty(type)) {
                _type = type;
            }
            TransformConst = k;
            TransformLogRatio = SetTransformTypeLogRatio;
            TransformStrength = SetTransformTypeStrength;
        }

        Func<float, float, float> SetTransformTypeLogRatio {
            get {
                if (_type.Equals("CES", StringComparison.OrdinalIgnoreCase)) {
                    return ComputeLogRatioCes;
                }
                if (_type.Equals("Rvt", StringComparison.OrdinalIgnoreCase)) {
                    return ComputeLogRatioRvt;
                }
                if (_type.Equals("Ccs", StringComparison.OrdinalIgnoreCase)) {
                    return ComputeLogRatioCcs;
                }
                return ComputeLogRatioMva;
            }
        }

        public Func<float, float, float> SetTransformTypeStrength {
            get {
                if (_type.Equals("CES", StringComparison.OrdinalIgnoreCase)) {
                    return ComputeStrengthCes;
                }
                if (_type.Equals("Rvt", StringComparison.OrdinalIgnoreCase)) {
                    return ComputeStrengthRvt;
                }
                if (_type.Equals("Ccs", StringComparison.OrdinalIgnoreCase)) {
                    return ComputeStrengthCcs;
                }
                return ComputeStrengthMva;
            }
        }

        /// <summary>
        /// Scales the normalized difference by the constant: with k=2, a=b gives 0 and b=0 gives
        /// sinh(2)/sinh(2) = 1.
        /// </summary>
        public float ComputeLogRatioCes(float a, float b) {
            return (float)(Math.Sinh(TransformConst * (a - b) / (a + b)) / Math.Sinh(TransformConst));
        }

        public float ComputeStrengthCes(float a, float b) {
            return (float)Math.Log(a + b, 2);
        }

        /// <summary>
        /// Difference of base-2 logs: a=8, b=2 gives 3-1 = 2, and the matching strength below is
        /// their mean, (3+1)/2 = 2.
        /// </summary>
        public float ComputeLogRatioMva(float a, float b) {
            return (float)(Math.Log(a, 2) - Math.Log(b, 2));
        }

        public float ComputeStrengthMva(float a, float b) {
            return (float)((Math.Log(a, 2) + Math.Log(b, 2)) / 2);
        }

        /// <summary>
        /// Equal inputs make atan(1) cancel the subtracted constant, giving about 0.
        /// </summary>
        public float ComputeLogRatioRvt(float a, float b) {
            return (float)(Math.Atan(a / b) - 0.7853982);
        }

        /// <summary>
        /// Natural log of the Euclidean length of (a, b).
        /// </summary>
        public float ComputeStrengthRvt(float a, float b) {
            return (float)Math.Log(Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2)));
        }

        public float Asinh(double x) {
            return (float)Math.Log(x + Math.Sqrt(Math.Pow(x, 2) + 1));
        }

        /// <summary>
        /// Same shape as the CES ratio but with inverse hyperbolic sine, computed by Asinh as ln(x
        /// + sqrt(x^2 + 1)); b=0 gives 1.
        /// </summary>
        public float ComputeLogRatioCcs(float a, float b) {
            return Asinh(TransformConst * (a - b) / (a + b)) / Asinh(TransformConst);
        }

        public float ComputeStrengthCcs(float a, float b) {
            return (float)Math.Log(a + b, 2);
        }
    }
}
