/*
 * Immutable serializable product record: the constructor rejects a null name but accepts a null
 * size and SKU.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
	[DataContract]
	public sealed class Product
	{
		public Product(Guid id, string name, Guid? sizeId, string sku)
		{
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			SizeId = sizeId;
			Sku = sku;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		/// <summary>
		/// When null, SizeId is left out of the serialized data; Sku below behaves the same way.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public Guid? SizeId { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Sku { get; }
	}
}
