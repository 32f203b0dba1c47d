using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.Common.Contracts.Attributes;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using OrderServiceType = galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder.OrderServiceType;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.Light;

/// <summary>
/// Request of delivery orders
/// </summary>
[DataContract]
public class GetDeliveryOrdersLightRequest : IByMultipleOrganizations
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="organizationIds"> Organization ids </param>
	/// <param name="terminalGroupIds"> Terminal group ids </param>
	/// <param name="deliveryDateFrom"> "From" for the delivery date </param>
	/// <param name="deliveryDateTo"> "To" for the delivery date </param>
	/// <param name="statuses"> Statuses </param>
	/// <param name="hasProblem"> Whether the delivery order has any problem </param>
	/// <param name="orderServiceType"> Order service type </param>
	/// <param name="searchText"> Search string </param>
	/// <param name="timeToCookingErrorTimeout"> Time to cook after which the order is invalidated (in minutes, excluded anti-problem orders) </param>
	/// <param name="cookingTimeout"> Time to cooking last long (in minutes) </param>
	/// <param name="sortProperty"> Sort property </param>
	/// <param name="sortDirection"> Sort direction </param>
	/// <param name="rowsCount"> Count of rows </param>
	/// <param name="sourceKeys"> Order source keys </param>
	/// <param name="orderIds"> Order ids to search for </param>
	/// <param name="startRevision"> Start revision of data </param>
	/// <param name="returnLockedByUser"> If true, the response includes LockedByUserId </param>
	/// <param name="operatorIds"> If present, only orders created by any of the specified operators are returned </param>
	/// <exception cref="ArgumentNullException">
	/// Thrown when <paramref name="organizationIds"/> is null
	/// </exception>
	public GetDeliveryOrdersLightRequest(Guid[] organizationIds, Guid[] terminalGroupIds, DateTime? deliveryDateFrom,
		DateTime? deliveryDateTo, DeliveryStatus[] statuses, bool? hasProblem, OrderServiceType? orderServiceType,
		string searchText, int? timeToCookingErrorTimeout, int? cookingTimeout, OrderSortProperty? sortProperty,
		SortDirection? sortDirection, int? rowsCount, string[] sourceKeys, Guid[] orderIds, long? startRevision,
		bool returnLockedByUser, Guid[] operatorIds)
	{
		// The range is checked only when both dates are given, so an open-ended range passes.
		// Equal dates are rejected because "from" must be strictly earlier than "to". This check
		// runs before the organizationIds null check, so a bad date range is reported first even
		// when the ids are missing.
		if (deliveryDateFrom != null && deliveryDateTo != null && deliveryDateFrom >= deliveryDateTo)
			throw new ApiException($"{nameof(deliveryDateFrom)} must be less than {nameof(deliveryDateTo)}.",
				Guid.Empty, System.Net.HttpStatusCode.BadRequest);

		// A null rowsCount passes this check, because comparing a null int? with 200 is false; the
		// default is applied further down. There is no lower bound here, so zero or a negative
		// count is stored as given.
		if (rowsCount > 200)
			throw new ApiException($"{nameof(rowsCount)} must be less than or equal to 200.", Guid.Empty,
				System.Net.HttpStatusCode.BadRequest);

		// This is the only argument the constructor requires. Every other filter may stay null.
		OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
		TerminalGroupIds = terminalGroupIds;
		DeliveryDateFrom = deliveryDateFrom;
		DeliveryDateTo = deliveryDateTo;
		Statuses = statuses;
		HasProblem = hasProblem;
		OrderServiceType = orderServiceType;
		SearchText = searchText;
		// When the argument is omitted, the stored value is 300 minutes. An explicit 0 is kept as
		// 0, since only null is replaced.
		TimeToCookingErrorTimeout = timeToCookingErrorTimeout ?? 300;
		// Same rule as above: null becomes 300 minutes, and any given value is stored unchanged.
		CookingTimeout = cookingTimeout ?? 300;
		// When no sort is given, results are ordered by Number, ascending.
		SortProperty = sortProperty ?? OrderSortProperty.Number;
		SortDirection = sortDirection ?? SortDirection.Ascending;
		// The default of 30 rows lies within the 200 limit checked above, so an omitted count
		// never exceeds the cap.
		RowsCount = rowsCount ?? 30;
		SourceKeys = sourceKeys;
		OrderIds = orderIds;
		StartRevision = startRevision;
		// This is a plain bool, so leaving it out means false.
		ReturnLockedByUser = returnLockedByUser;
		OperatorIds = operatorIds;
	}

	/// <summary>
	/// Organization ids
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid[] OrganizationIds { get; }

	/// <summary>
	/// Terminal group ids
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid[] TerminalGroupIds { get; }

	/// <summary>
	/// "From" for the delivery date
	/// </summary>
	[DataMember(IsRequired = false)]
	public DateTime? DeliveryDateFrom { get; }

	/// <summary>
	/// "To" for the delivery date
	/// </summary>
	[DataMember(IsRequired = false)]
	public DateTime? DeliveryDateTo { get; }

	/// <summary>
	/// Statuses
	/// </summary>
	[DataMember(IsRequired = false)]
	public DeliveryStatus[] Statuses { get; }

	/// <summary>
	/// Whether the delivery order has any problem
	/// </summary>
	[DataMember(IsRequired = false)]
	public bool? HasProblem { get; }

	/// <summary>
	/// Order service type
	/// </summary>
	[DataMember(IsRequired = false)]
	public OrderServiceType? OrderServiceType { get; }

	/// <summary>
	/// Search string
	/// </summary>
	[DataMember(IsRequired = false)]
	public string SearchText { get; }

	/// <summary>
	/// Time to cook after which the order is invalidated (in minutes, excluded anti-problem orders)
	/// </summary>
	[DataMember(IsRequired = false)]
	public int TimeToCookingErrorTimeout { get; }

	/// <summary>
	/// Time to cooking last long (in minutes)
	/// </summary>
	[DataMember(IsRequired = false)]
	public int CookingTimeout { get; }

	/// <summary>
	/// Sort property
	/// </summary>
	[DataMember(IsRequired = false)]
	public OrderSortProperty SortProperty { get; }

	/// <summary>
	/// Sort direction
	/// </summary>
	[DataMember(IsRequired = false)]
	public SortDirection SortDirection { get; }

	/// <summary>
	/// Count of rows
	/// </summary>
	[DataMember(IsRequired = false)]
	public int RowsCount { get; }

	/// <summary>
	/// Order source keys
	/// </summary>
	[DataMember(IsRequired = false)]
	public string[] SourceKeys { get; }

	/// <summary>
	/// Order ids to search for
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid[] OrderIds { get; }

	/// <summary>
	/// Start revision of data
	/// </summary>
	[DataMember(IsRequired = false)]
	public long? StartRevision { get; }

	/// <summary>
	/// If true, the response includes LockedByUserId
	/// </summary>
	[DataMember(IsRequired = false)]
	[HideFromDocumentation]
	public bool ReturnLockedByUser { get; }

	/// <summary>
	/// If present, only orders created by any of the specified operators are returned
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid[] OperatorIds { get; }
}
