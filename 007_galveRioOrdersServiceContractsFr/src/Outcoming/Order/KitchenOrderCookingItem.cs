/*
 * Immutable data contract describing one kitchen cooking item: its course, print and cooking
 * timestamps, processing status, kitchen section, size, serve group and comment, tied to an order
 * item through BaseOrderItemId. The single constructor assigns every property from its matching
 * argument, and the get-only properties cannot be reassigned afterwards in code. DataMember
 * IsRequired flags decide which members a data-contract reader insists on finding in incoming
 * data.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order {
    [DataContract]
    public class KitchenOrderCookingItem {
        /// <summary>
        /// Arguments map one-to-one onto properties with no validation, so a null comment or an
        /// empty Guid passes through unchanged.
        /// </summary>
        public KitchenOrderCookingItem(OrderItemCourse course, bool isCookingStarted, DateTime printTime,
            DateTime? estimatedCookingBeginTime, DateTime? processing1BeginTime, DateTime? processing2BeginTime,
            DateTime? processing3BeginTime, DateTime? processing4BeginTime, DateTime? processingCompleteTime, 
            DateTime? serveTime, KitchenOrderItemProcessingStatus processingStatus, TimeSpan? cookingTime,
            Guid kitchenSectionId, ProductSize size, bool deleted, int serveGroupNumber, string comment, Guid baseOrderItemId) {
            Course = course;
            IsCookingStarted = isCookingStarted;
            PrintTime = printTime;
            EstimatedCookingBeginTime = estimatedCookingBeginTime;
            Processing1BeginTime = processing1BeginTime;
            Processing2BeginTime = processing2BeginTime;
            Processing3BeginTime = processing3BeginTime;
            Processing4BeginTime = processing4BeginTime;
            ProcessingCompleteTime = processingCompleteTime;
            ServeTime = serveTime;
            ProcessingStatus = processingStatus;
            CookingTime = cookingTime;
            KitchenSectionId = kitchenSectionId;
            Size = size;
            Deleted = deleted;
            ServeGroupNumber = serveGroupNumber;
            Comment = comment;
            BaseOrderItemId = baseOrderItemId;
        }

        /// <summary>
        /// IsRequired = true makes DataContractSerializer throw a SerializationException when it
        /// reads data that lacks this element.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderItemCourse Course { get; }

        [DataMember(IsRequired = true)]
        public bool IsCookingStarted { get; }

        [DataMember(IsRequired = true)]
        public DateTime PrintTime { get; }

        /// <summary>
        /// Optional member: when it is absent from incoming data it stays null, so readers must
        /// check HasValue before use; the other nullable times follow the same rule.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? EstimatedCookingBeginTime { get; }

        [DataMember(IsRequired = false)]
        public DateTime? Processing1BeginTime { get; }

        [DataMember(IsRequired = false)]
        public DateTime? Processing2BeginTime { get; }

        [DataMember(IsRequired = false)]
        public DateTime? Processing3BeginTime { get; }

        [DataMember(IsRequired = false)]
        public DateTime? Processing4BeginTime { get; }

        [DataMember(IsRequired = false)]
        public DateTime? ProcessingCompleteTime { get; }

        [DataMember(IsRequired = false)]
        public DateTime? ServeTime { get; }

        /// <summary>
        /// Status is required while the stage timestamps are optional, so an item always carries a
        /// state even when none of its times are set.
        /// </summary>
        [DataMember(IsRequired = true)]
        public KitchenOrderItemProcessingStatus ProcessingStatus { get; }

        /// <summary>
        /// A duration, not a point in time; optional, so it can be null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TimeSpan? CookingTime { get; }

        [DataMember(IsRequired = true)]
        public Guid KitchenSectionId { get; }

        [DataMember(IsRequired = false)]
        public ProductSize Size { get; }

        [DataMember(IsRequired = true)]
        public bool Deleted { get; }

        [DataMember(IsRequired = true)]
        public int ServeGroupNumber { get; }
        
        [DataMember(IsRequired = false)]
        public string Comment { get; }
        
        [DataMember(IsRequired = true)]
        public Guid BaseOrderItemId { get; }
    }
}
