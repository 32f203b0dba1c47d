/*
 * Declares read-only customer fields that RegularCustomer implements. Id, Birthdate and the
 * notification flag are nullable so they can be absent, while Gender always holds a value.
 */
using System;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    public interface ICustomer
    {
        public Guid? Id { get; }

        public string Name { get; }

        public string Surname { get; }

        public string Comment { get; }

        public DateTime? Birthdate { get; }

        public string Email { get; }

        public bool? ShouldReceiveOrderStatusNotifications { get; }

        public Gender Gender { get; }
    }
}
