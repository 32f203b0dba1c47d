/*
 * One recorded courier position: decimal latitude and longitude, an integer accuracy and a date
 * kept as an unparsed string. Only the date is optional.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class Location
	{
		public Location(decimal latitude, decimal longitude, int accuracy, string date)
		{
			Latitude = latitude;
			Longitude = longitude;
			Accuracy = accuracy;
			Date = date;
		}

		[DataMember(IsRequired = true)]
		public decimal Latitude { get; }

		[DataMember(IsRequired = true)]
		public decimal Longitude { get; }

		[DataMember(IsRequired = true)]
		public int Accuracy { get; }

		[DataMember(IsRequired = false)]
		public string Date { get; }
	}
}
