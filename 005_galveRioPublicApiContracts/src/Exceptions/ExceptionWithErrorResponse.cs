/*
 * Exception carrying an ErrorResponse together with an HttpStatusCode.
 */
using System;
using System.Net;
using galveRio.PublicApi.Contracts.Errors;

namespace galveRio.PublicApi.Contracts.Exceptions
{
	public class ExceptionWithErrorResponse : Exception
	{
		public ExceptionWithErrorResponse(ErrorResponse errorResponse, HttpStatusCode statusCode)
		{
			// A null errorResponse throws ArgumentNullException; no message is passed to the base
			// Exception.
			ErrorResponse = errorResponse ?? throw new ArgumentNullException(nameof(errorResponse));
			StatusCode = statusCode;
		}

		public ErrorResponse ErrorResponse { get; }
		public HttpStatusCode StatusCode { get; }
	}
}
