using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Клиент заказа по столу
/// </summary>
[DataContract]
public class TableOrderCustomer : ICustomer
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="id">Id клиента</param>
    /// <param name="name">Имя клиента:
    /// - при пробитии заказа по столу;
    /// - при сохранении банкета;</param>
    /// <param name="surname">Фамилия клиента</param>
    /// <param name="comment">Комментарий к клиенту</param>
    /// <param name="birthdate">Дата рождения клиента</param>
    /// <param name="email">E-mail клиента</param>
    /// <param name="shouldReceiveOrderStatusNotifications">Получать ли уведомления об информации о заказах?</param>
    /// <param name="gender">Пол клиента</param>
    /// <param name="phone">Телефон:
    /// - при пробитии заказа по столу;
    /// - при сохранении банкета;</param>
    public TableOrderCustomer(
        Guid? id,
        string name,
        string surname,
        string comment,
        DateTime? birthdate,
        string email,
        bool? shouldReceiveOrderStatusNotifications,
        Gender gender,
        string phone)
    {
        // Every field is optional, and none is validated. Any combination of nulls is accepted,
        // including a customer with no id, name or phone.
        Id = id;
        Name = name;
        Surname = surname;
        Comment = comment;
        Birthdate = birthdate;
        Email = email;
        // ShouldReceiveOrderStatusNotifications is three-valued. False stops SMS notifications;
        // null leaves the choice unspecified.
        ShouldReceiveOrderStatusNotifications = shouldReceiveOrderStatusNotifications;
        // Gender is a non-nullable type here, so its default value is sent whenever the caller
        // does not set it.
        Gender = gender;
        // Per the property comment, Phone is the unique account number. Two customers with the
        // same phone refer to the same account.
        Phone = phone;
    }

    /// <summary>
    /// Id клиента
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? Id { get; }

    /// <summary>
    /// Имя клиента:
    /// <para>- при пробитии заказа по столу;</para>
    /// <para> - при сохранении банкета;</para>
    /// </summary>
    [DataMember(IsRequired = false)]
    public string Name { get; }

    /// <summary>
    /// Фамилия клиента
    /// </summary>
    [DataMember(IsRequired = false)]
    public string Surname { get; }

    /// <summary>
    /// Комментарий к клиенту
    /// </summary>
    [DataMember(IsRequired = false)]
    public string Comment { get; }

    /// <summary>
    /// Дата рождения клиента
    /// </summary>
    [DataMember(IsRequired = false)]
    public DateTime? Birthdate { get; }

    /// <summary>
    /// E-mail клиента
    /// </summary>
    [DataMember(IsRequired = false)]
    public string Email { get; }

    /// <summary>
    /// Получать уведомления об информации о заказах?
    /// при false смс уведомления не отправляются.
    /// </summary>
    [DataMember(IsRequired = false)]
    public bool? ShouldReceiveOrderStatusNotifications { get; }

    /// <summary>
    /// Пол клиента
    /// </summary>
    [DataMember(IsRequired = false)]
    public Gender Gender { get; }

    /// <summary>
    /// Телефон (уникальный номер аккаунта):
    /// <para>- при пробитии заказа по столу;</para>
    /// <para>- при сохранении банкета;</para>
    /// </summary>
    [DataMember(IsRequired = false)]
    public string Phone { get; }
}
