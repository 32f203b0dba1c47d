/*
 * Exception for a failed call to an address hints service, reported as HTTP 500 with code
 * ADDRESS_HINTS_CALL_FAILED; its text is built from the service name and the triggering exception
 * name.
 */
namespace galveRio.Common.Contracts.Exceptions
{
  using System.Net;
  using System.Runtime.Serialization;

  [DataContract]
  public class AddressHintsCallFailedException : ApiException
  {
    /// <summary>
    /// The base gets a null message and an empty correlation id, so the overridden Message supplies
    /// the text.
    /// </summary>
    public AddressHintsCallFailedException(string addressHintsServiceName, string exceptionName)
      : base(null, System.Guid.Empty, HttpStatusCode.InternalServerError, "ADDRESS_HINTS_CALL_FAILED")
    {
      AddressHintsServiceName = addressHintsServiceName;
      ExceptionName           = exceptionName;
    }

    /// <summary>
    ///   Имя сервиса адресных подсказок
    /// </summary>
    [DataMember(IsRequired = false)]
    public string AddressHintsServiceName { get; }

    /// <summary>
    ///   Имя триггерного ексепшена
    /// </summary>
    [DataMember(IsRequired = false)]
    public string ExceptionName { get; }

    /// <summary>
    /// With service X and exception Y this reads "service X : Y"; a null or empty service name
    /// leaves "service : Y".
    /// </summary>
    [DataMember(IsRequired = true)]
    public override string Message
      => $"Error occured during call address hints service {(string.IsNullOrEmpty(AddressHintsServiceName) ? string.Empty : $"{AddressHintsServiceName} ")}: {ExceptionName}";
  }
}
