/*
 * Exception saying an address hints service may not be used, mapped to HTTP 403 with code
 * ADDRESS_HINTS_NOT_ALLOWED.
 */
namespace galveRio.Common.Contracts.Exceptions
{
  using System.Net;
  using System.Runtime.Serialization;

  [DataContract]
  public class AddressHintsNotAllowedException : ApiException
  {
    public AddressHintsNotAllowedException(string addressHintsServiceName)
      : base(null, System.Guid.Empty, HttpStatusCode.Forbidden, "ADDRESS_HINTS_NOT_ALLOWED")
    {
      AddressHintsServiceName = addressHintsServiceName;
    }

    /// <summary>
    ///   Имя сервиса адресных подсказок
    /// </summary>
    [DataMember(IsRequired = false)]
    public string AddressHintsServiceName { get; }

    /// <summary>
    /// The name brings its own trailing space, so "service X not allowed." becomes "service not
    /// allowed." when the name is null or empty.
    /// </summary>
    [DataMember(IsRequired = true)]
    public override string Message
      => $"Unsupportable operation. Address hints service {(string.IsNullOrEmpty(AddressHintsServiceName) ? string.Empty : $"{AddressHintsServiceName} ")}not allowed.";
  }
}
