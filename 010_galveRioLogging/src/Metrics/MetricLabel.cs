/*
 * Holds one immutable name and value pair attached to a metric.
 */
namespace galveRio.Logging.Metrics
{
    public class MetricLabel
    {
        public MetricLabel(string name, string value)
        {
            // Null throws ArgumentNullException, but empty strings are accepted.
            Name = name ?? throw new System.ArgumentNullException(nameof(name));

            Value = value ?? throw new System.ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Stores booleans as "1" or "0", so true becomes "1".
        /// </summary>
        public MetricLabel(string name, bool value)
            : this(name, value ? "1" : "0")
        { }


        public string Name { get; }


        public string Value { get; }
    }
}
