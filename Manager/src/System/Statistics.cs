/*
 * Static helpers that compute the mean, variance and standard deviation of a non-generic Queue
 * holding boxed floats, a float array or a double array. Each standard deviation is the square
 * root of the matching variance, and each variance centres on the matching average unless the
 * Queue caller passes its own mean. Setting biasCorrected divides the squared deviations by n-1
 * instead of n. Empty input yields NaN rather than an exception. Only the Queue average also
 * reports the largest and smallest value, gathered in the same pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace System
{
    public sealed class Statistics
    {
        /// <summary>
        /// Immutable result of the Queue average: the mean plus the largest and smallest element.
        /// </summary>
        public struct AverageResult
        {
            private float value;
            private float max;
            private float min;
            public AverageResult(float value, float max, float min)
            {
                this.value = value;
                this.max = max;
                this.min = min;
            }
            public float Value { get { return value; } }
            public float Max { get { return max; } }
            public float Min { get { return min; } }
        }
        #region queue
        /// <summary>
        /// Takes a precomputed mean so a caller that already ran Average, as BelievableNumber does,
        /// skips a second pass; the float variance is widened for Math.Sqrt and narrowed back.
        /// </summary>
        public static float StandartDeviation(Queue list, float average, bool biasCorrected)
        {
            if (list.Count > 0)
            {
                return Convert.ToSingle(Math.Sqrt(Variance(list, average, biasCorrected)));
            }
            else
                return float.NaN;
        }
        public static float StandartDeviation(Queue list, bool biasCorrected)
        {
            if (list.Count > 0)
            {
                return Convert.ToSingle(Math.Sqrt(Variance(list, biasCorrected)));
            }
            else
                return float.NaN;
        }
        /// <summary>
        /// Sums squared distances from the given mean; for 2, 4, 6 with mean 4 the sum is 8, giving
        /// 4 when bias-corrected and about 2.67 otherwise. With one element and bias correction the
        /// divisor is 0, so 0/0 yields NaN.
        /// </summary>
        public static float Variance(Queue list, float average, bool biasCorrected)
        {
            if (list.Count > 0)
            {
                float avr = average;
                float variance = 0f;
                float temp;
                // Each element is unboxed to float, so an entry of any other type throws
                // InvalidCastException.
                foreach (float val in list)
                {
                    temp = (val - avr);
                    variance += temp * temp;
                }
                return variance / (biasCorrected ? list.Count - 1 : list.Count);
            }
            else
                return float.NaN;
        }
        /// <summary>
        /// Computes the mean first and then walks the queue a second time.
        /// </summary>
        public static float Variance(Queue list, bool biasCorrected)
        {
            return Variance(list, Average(list).Value, biasCorrected);
        }
        public static AverageResult Average(Queue list)
        {
            if (list.Count > 0)
            {
                float avg = 0.0f;
                // Max starts at the lowest float and min at the highest so the first element
                // replaces both.
                float max = float.MinValue, min = float.MaxValue;
                foreach (float val in list)
                {
                    if (val > max)
                        max = val;
                    if (val < min)
                        min = val;
                    avg += val;
                }//fore
                return new AverageResult(avg / list.Count, max, min);
            }//end if
            else
            {
                // An empty queue reports NaN as the mean but 0 for both bounds.
                return new AverageResult(float.NaN, 0, 0);
            }
        }
        #endregion
        #region TwoWayArray
        public static float StandartDeviation(float[] list, bool biasCorrected)
        {
            if (list.Length > 0)
            {
                return Convert.ToSingle(Math.Sqrt(Variance(list, biasCorrected)));
            }
            else
                return float.NaN;
        }
        /// <summary>
        /// Same two-pass calculation as the Queue version, accumulating in float.
        /// </summary>
        public static float Variance(float[] list, bool biasCorrected)
        {
            if (list.Length > 0)
            {
                float avr = Average(list);
                float variance = 0f;
                float temp;
                for (int i = 0; i < list.Length; i++)
                {
                    temp = (list[i] - avr);
                    variance += temp * temp;
                }
                return variance / (biasCorrected ? list.Length - 1 : list.Length);
            }
            else
                return float.NaN;
        }
        public static float Average(float[] list)
        {
            if (list.Length > 0)
            {
                float avg = 0.0f;
                for (int i = 0; i < list.Length; i++)
                {
                    avg += list[i];
                }//fore
                return avg / list.Length;
            }//end if
            else
            {
                return float.NaN;
            }
        }
        #endregion
        #region TwoWayArrayDouble
        public static double StandartDeviation(double[] list, bool biasCorrected)
        {
            if (list.Length > 0)
            {
                return Math.Sqrt(Variance(list, biasCorrected));
            }
            else
                return double.NaN;
        }
        /// <summary>
        /// Double counterpart of the float array variance, with the same n-1 divisor when
        /// biasCorrected.
        /// </summary>
        public static double Variance(double[] list, bool biasCorrected)
        {
            if (list.Length > 0)
            {
                double avr = Average(list);
                double variance = 0d;
                double temp;
                for (int i = 0; i < list.Length; i++)
                {
                    temp = (list[i] - avr);
                    variance += temp * temp;
                }
                return variance / (biasCorrected ? list.Length - 1 : list.Length);
            }
            else
                return double.NaN;
        }
        /// <summary>
        /// Sums in double and divides by the length; an empty array gives NaN.
        /// </summary>
        public static double Average(double[] list)
        {
            if (list.Length > 0)
            {
                double avg = 0.0d;
                for (int i = 0; i < list.Length; i++)
                {
                    avg += list[i];
                }//fore
                return avg / list.Length;
            }//end if
            else
            {
                return double.NaN;
            }
        }
        #endregion
    }
}
