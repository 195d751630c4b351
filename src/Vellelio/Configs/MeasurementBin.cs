/*
 * Shared static statistics for three measurements, each kept separately for "MM" and "Algo" as the
 * names stand. Binary.update and PathEquality.update write them after each evaluate call: they add
 * one to a count, add the call's value to a running sum, store it as the last value and append it
 * to a list. The values are global to the program, and nothing in these files resets them.
 */
using Vellelio.Libs;
using System.Collections.Generic;


namespace Vellelio.Configs
{
    class MeasurementBin
    {
        // Algorythm
        public static double MeasurementBinAlgoCountValue = 0;
        /// <summary>
        /// Running sum of every recorded value; Binary divides it by the count to get the average.
        /// </summary>
        public static double MeasurementBinAlgoTogetherValue = 0;
        public static double MeasurementBinAlgoAverageValue = 0;
        /// <summary>
        /// Value recorded by the most recent accepted call.
        /// </summary>
        public static double MeasurementBinAlgoLastValue = 0;
        
        // MM
        public static double MeasurementBinCountValue = 0;
        public static double MeasurementBinTogetherValue = 0;
        public static double MeasurementBinAverageValue = 0;
        public static double MeasurementBinLastValue = 0;

        // Proportional length
        public static double LengthProportionAlgoCountValue = 0;
        public static double LengthProportionAlgoTogetherValue = 0;
        public static double LengthProportionAlgoLastValue = 0;

        public static double LengthProportionCountValue = 0;
        public static double LengthProportionMMTogetherValue = 0;
        public static double LengthProportionMMLastValue = 0;

        // Path Equality
        public static double PathEqualityAlgoCountValue = 0;
        public static double PathEqualityAlgoTogetherValue = 0;
        public static double PathEqualityAlgoLastValue = 0;

        public static double PathEqualityMMCountValue = 0;
        public static double PathEqualityMMTogetherValue = 0;
        public static double PathEqualityMMLastValue = 0;

        // other component values
        public static List<double> MeasurementBinAlgoAll = new List<double>();
        /// <summary>
        /// Every recorded value in call order; each update adds the same value here and to the
        /// matching sum, so the list sums to that total.
        /// </summary>
        public static List<double> MeasurementBinMMAll = new List<double>();
        public static List<double> LengthProportionMMAll = new List<double>();
        public static List<double> LengthProportionAlgoAll = new List<double>();
        public static List<double> PathEqualityMMAll = new List<double>();
        public static List<double> PathEqualityAlgoAll = new List<double>();
        
    }
}
