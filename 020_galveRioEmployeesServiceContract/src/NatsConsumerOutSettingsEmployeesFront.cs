/*
 * Supplies fixed names for a NATS consumer of the FRONT_OUT stream: its subject, subject prefix,
 * consumer name and the two routes it lists.
 */
using System.Collections.Generic;
using galveRio.Nats.Contracts;

namespace galveRio.EmployeesService.Contracts.Front
{
    public class NatsConsumerOutSettingsEmployeesFront : NatsConsumerOutSettings
    {
        public override string Stream => "FRONT_OUT";

        public override string Subject => "front_out.employees";

        public override string SubjectNamePrefix => "front_out.";

        public override string Consumer => "front_out_consumer_employees";

        /// <summary>
        /// Inside this namespace the bare name RouteNames means the Front class, so the FromFront
        /// class must be written out in full to reach SaveRides.
        /// </summary>
        protected override IEnumerable<string> Routes => new[]
        {
            galveRio.EmployeesService.Contracts.Front.FromFront.RouteNames.SaveRides,
            RouteNames.UpdateEmployeeSession
        };
    }
}
