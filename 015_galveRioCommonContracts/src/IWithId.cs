/*
 * Contract for objects that expose a Guid identifier through Id.
 */
namespace galveRio.Common.Contracts
{
  using System;

  public interface IWithId
  {
    Guid Id { get; }
  }
}
