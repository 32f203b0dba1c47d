using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	///  ID позиции с суммой
	///  Есть условия акций списания которые работают с позицией целиком, если позиция является комбинацией, то обвязывается сумма всей позиции, потом у составляющих комбинацию позиций берется величина пропорции
	/// </summary>
	[DataContract]
	public sealed class PositionWithSum
	{
		/// <summary>
		/// For a combo the sum covers the whole position, and its parts take proportional shares of
		/// it, e.g. 300 split 2:1 gives 200 and 100.
		/// </summary>
		public PositionWithSum(Guid positionId, decimal sum)
		{
			PositionId = positionId;
			Sum = sum;
		}

		/// <value>
		///     Id позиции
		/// </value>
		[DataMember(IsRequired = true)]
		public Guid PositionId { get; }

		/// <value>
		///     Сумма
		/// </value>
		[DataMember(IsRequired = true)]
		public decimal Sum { get; }
	}
}
