namespace galveRio.PublicApi.Contracts.TableOrders.Response
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Возможность раздельных расчетов с несколькими кассовыми смены
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum SplitOrderBetweenCashRegisters
	{
		/// <summary>
		/// Запрещены раздельные расчеты с несколькими кассовыми смены
		/// </summary>
		[EnumMember]
		Disabled = 0,

		/// <summary>
		/// Разрешены раздельные расчеты с несколькими кассовыми смены. 
		/// В этом случае:
		/// Начисление бонусов будет производиться на карту, использованную для авторизации.
		/// При возникновении ошибки на части кассовых смен закрытие будет производиться до первой возникшей ошибки. 
		/// Остальные кассовые смены закрыты не будут.
		/// </summary>
		[EnumMember]
		Allowed = 1,

		/// <summary>
		/// Обязательны раздельные расчеты с несколькими кассовыми сменами. 
		/// В этом случае:
		/// Списание бонусов не будет производиться, т.к. отсутствует возможность покрыть сумму платежа между всеми кассовыми сменами стола.
		/// Начисление бонусов будет производиться с карты, использованной для авторизации.
		/// При возникновении ошибки на части кассовых смен закрытие будет производиться до первой возникшей ошибки. 
		/// Остальные кассовые смены закрыты не будут.
		/// </summary>
		[EnumMember]
		Required = 2
	}
}
