/*
 * Declares metric calls for counters, gauges, histograms, duration measurement and alerts, most of
 * them tagged with MetricLabel values.
 */
using System;


namespace galveRio.Logging.Metrics
{
    public interface IMetrics
    {
        void Count(string propertyName, params MetricLabel[] labels);


        void Gauge(string propertyName, int value, params MetricLabel[] labels);


        /// <summary>
        /// Takes no labels, unlike Count, Gauge and Histogram.
        /// </summary>
        IDisposable MeasureDuration(string metricName);


        void Histogram(string metricName, long metricValue, params MetricLabel[] labels);



        /// <summary>
        /// Lets the caller supply the bucket boundaries for the histogram.
        /// </summary>
        void Histogram(string metricName, long metricValue, double[] buckets, params MetricLabel[] labels);


        void Alert(string alertType);
    }
}
