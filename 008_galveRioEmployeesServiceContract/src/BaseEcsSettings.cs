/*
 * Abstract, obsolete root for ECS settings payloads; the attribute ties YandexEcsSettings to it
 * under the names Yandex and type.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    [KnownDerivedType(typeof(YandexEcsSettings), "Yandex", "type")]
    [Obsolete("TRN-1215")]
    public abstract class BaseEcsSettings
    {
        protected BaseEcsSettings() { }
    }
}
