/*
 * Prints each type code's log ratio and strength for 3 and 1, then sample conversions and the
 * median of 1, 2, 4, 8, which the tests expect to be 3.
 */
using System;
using System.Collections.Generic;
using CaldaTro;

foreach (var type in new[] { "MVA", "CES", "RVT", "CCS" }) {
    var transforms = new AxiomTransforms(type, 2);
    Console.WriteLine($"{type}: log ratio {transforms.TransformLogRatio(3, 1)}, strength {transforms.TransformStrength(3, 1)}");
}
Console.WriteLine($"LinearToLog(8) = {Standard.LinearToLog(8)}, LogToLinear(-3) = {Standard.LogToLinear(-3)}");
Console.WriteLine($"median of 1, 2, 4, 8 = {Standard.Percentile(new List<float> { 1, 2, 4, 8 }, 0.5f)}");
