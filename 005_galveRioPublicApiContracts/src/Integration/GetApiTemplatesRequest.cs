/*
 * Request with no data members, so it carries nothing beyond its type.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiTemplatesRequest
	{

	}
}
