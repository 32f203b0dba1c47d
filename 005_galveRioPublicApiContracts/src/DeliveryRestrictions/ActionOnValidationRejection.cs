using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
	/// <summary>
	/// No member is 0, and without StringEnumConverter Json.NET writes numbers by default, so keep
	/// 1 and 2 fixed.
	/// </summary>
	[DataContract]
	public enum ActionOnValidationRejection
	{
		[EnumMember]
		Reject = 1,

		/// <summary>
		/// Создаётся, только если включен режим выдачи кухонных заказов. 
		/// При этом Заказ все равно туда не попадёт, потому что он проблемный. 
		/// Только в таком кирпично-забетонном варианте, мы можем быть точно уверены, что заказ точно создаётся, 
		/// но до кухни не дошёл, т.к. его в кухонный заказ попасть не может. 
		/// Этот вариант наиболее неважный, учитывая, как часто обновляется вьюшка. 
		/// И то, что ошибки в заказах мы отображаем сразу в 2 отчётах.
		/// </summary>
		[EnumMember]
		CreateProblem = 2
	}
}
