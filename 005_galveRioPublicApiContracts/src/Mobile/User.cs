/*
 * Identifies a person by Guid and name, both required in the contract. MobileLoginResponse uses it
 * for the courier, and the constructor accepts a null name.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile
{
    [DataContract]
    public class User
    {
        public User(
            Guid id,
            string name)
        {
            Id = id;
            Name = name;
        }
        
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
