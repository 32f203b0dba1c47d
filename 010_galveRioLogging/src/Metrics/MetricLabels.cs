/*
 * Gathers label values by name in a mutable dictionary and turns them into MetricLabel arrays for
 * metric calls. The constants supply shared label names.
 */
using System.Collections.Generic;
using System.Linq;


namespace galveRio.Logging.Metrics
{
    public class MetricLabels
    {
        public const string Method = "method";
        public const string Status = "status";
        public const string AppId = "appId";
        public const string Queue = "queue";
        public const string Success = "success";
        public const string Route = "route";
        public const string ApiLogin = "apiLogin";
        public const string CrmId = "crmId";
        public const string Organization = "organization";

        private readonly IDictionary<string, string> labels = new Dictionary<string, string>();

        /// <summary>
        /// Reading an unset name returns null instead of throwing, and assigning replaces any
        /// earlier value for that name.
        /// </summary>
        public string this[string labelName]
        {
            get
            {
                string value;

                if (!labels.TryGetValue(labelName, out value))
                {
                    return null;
                }

                return value;
            }

            set
            {
                labels[labelName] = value;
            }
        }

        public MetricLabel[] Get(params string[] labelNames)
        {
            // With no names given, every stored label is returned. Requested names that were never
            // set get an empty value, so the MetricLabel null check never fires.
            if (!labelNames.Any())
            {
                labelNames = labels.Keys.ToArray();
            }

            return labelNames.Select(labelName => new MetricLabel(labelName, this[labelName] ?? string.Empty))
                             .ToArray();
        }


        public long Duration { get; set; }


        public long Size { get; set; }


        /// <summary>
        /// Lowercases the text and trims slashes at both ends, with null becoming empty, so
        /// "/Api/Users/" gives "api/users".
        /// </summary>
        public static string NormalizeUri(string uri)
        {
            return (uri ?? string.Empty).ToLowerInvariant()
                                        .Trim('/');
        }


    }
}
