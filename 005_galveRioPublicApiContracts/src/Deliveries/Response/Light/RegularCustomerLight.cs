/*
 * Sealed light customer variant for a known customer, holding an id, a required non-null name and
 * an optional surname.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Light
{
	using System;
	using System.Runtime.Serialization;
	
	[DataContract]
	public sealed class RegularCustomerLight : CustomerLight
	{
		public RegularCustomerLight(System.Guid id, System.String name, System.String surname)
		{
			this.Id = id;
			this.Name = name ?? throw new System.ArgumentNullException(nameof(name));
			this.Surname = surname;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid Id { get; }
		[DataMember(IsRequired = true)]
		public System.String Name { get; }
		/// <summary>
		/// Surname may be null; with EmitDefaultValue = false, a null surname can be left out.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.String Surname { get; }
	}
}
