/*
 * Minimal organization form that adds nothing to OrganizationInfo and is tagged "Simple" under
 * "responseType"; all four arguments pass straight to the base.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Organizations
{
    [DataContract]
    public class SimpleOrganizationInfo : OrganizationInfo
    {
        public SimpleOrganizationInfo(Guid id, string name, string code, ExternalData[] externalData)
            : base(id, name, code, externalData)
        {
        }
    }
}
