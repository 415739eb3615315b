/*
 * Keeps a sliding window of the latest samples and, each time an Add leaves it full, recomputes
 * mean, min, max, sample standard deviation and coefficient of variation through Statistics.
 * IsNumberReady becomes true when that coefficient, in percent, is at or below the constructor's
 * threshold; before the window first fills, Value is NaN and IsNumberReady is false.
 */
using System;
using System.Collections;

namespace Mimerel.Statics
{
    public class BelievableNumber:IDisposable
    {
        Queue numbers = null;
        float average = float.NaN;
        float standartDeviation=float.NaN;
        float max = float.MinValue;
        float min = float.MinValue;
        float coefficientOfVariance = float.NaN;
        private float _beliavableDeviation = float.NaN;
        private int samplecount;
        public float StandartDeviation { get { return standartDeviation; } }
        public float NormalizedValue
        {
            get
            {
                // Midpoint of the last full window's range, e.g. max 14 and min 10 give 12.
                return (max + min) / 2F;
            }
        }
        public float MaxValue { get { return max; } }
        public float MinValue { get { return min; } }
        public float CoefficientOfVariance { get { return coefficientOfVariance; } }
        public int NumbersCount { get { return numbers.Count; } }
        public void Clear()
        {
            // Only the samples go; the statistics and the ready flag keep their last values.
            numbers.Clear();
        }
        public void Add(float number)
        {
            // Dropping the oldest sample first keeps the queue at no more than samplecount
            // entries.
            if (numbers.Count == samplecount)
                numbers.Dequeue();
            numbers.Enqueue(number);
            if (numbers.Count == samplecount)
            {
                System.Statistics.AverageResult ar = System.Statistics.Average(numbers);
                average = ar.Value;
                max = ar.Max;
                min = ar.Min;
                standartDeviation = System.Statistics.StandartDeviation(numbers, average, true);
                // Values 10, 12, 14 give mean 12 and deviation 2, so about 16.7 percent; a zero
                // mean makes this infinite or NaN, which fails the check below.
                coefficientOfVariance = standartDeviation / average * 100F;
                if (coefficientOfVariance <= _beliavableDeviation)
                    isNumberReady = true;
                else
                    isNumberReady = false;
            }
        }
        public float Value { get { return average; } }
        private bool isNumberReady = false;
        public bool IsNumberReady { get { return isNumberReady; } }
        /// <summary>
        /// sampleCount must be at least 1: with 0, the first Add dequeues from an empty queue,
        /// which throws.
        /// </summary>
        public BelievableNumber(int sampleCount, float beliavableDeviation)
        {
            numbers = new Queue(sampleCount);
            _beliavableDeviation = beliavableDeviation;
            samplecount = sampleCount;
        }
        public void Dispose()
        {
        }
    }
}
