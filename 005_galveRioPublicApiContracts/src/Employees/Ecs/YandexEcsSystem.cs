/*
 * Concrete BaseEcsSystem that adds no members and only passes its id to the base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees.Ecs
{
    [DataContract]
    public class YandexEcsSystem : BaseEcsSystem
    {
        public YandexEcsSystem(Guid id) : base(id)
        {
        }
    }
}
