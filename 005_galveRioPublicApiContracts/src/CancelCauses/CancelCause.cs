/*
 * Cancel cause record. Unlike the other contracts here, its properties have public setters, so
 * their values can change after construction.
 */
namespace galveRio.PublicApi.Contracts.CancelCauses
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Причина отмены.
    /// </summary>
    [DataContract]
    public class CancelCause
    {
        public CancelCause(Guid id, string name, bool isDeleted)
        {
            this.Id = id;
            // The null check applies only at construction; the public setter can still assign any
            // value later.
            this.Name = name ?? throw new ArgumentNullException(nameof(name));
            this.IsDeleted = isDeleted;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsDeleted { get; set; }
    }
}
