/*
 * Declares logging calls that take a message template plus positional values, with extra overloads
 * for errors and fatal events that carry an exception.
 */
using System;

namespace galveRio.Logging
{
	public interface IStructuredLog
	{
		#region Structured Version

		void DebugStructured(string messageTemplate, params object[] values);

		void InfoStructured(string messageTemplate, params object[] values);

		void WarnStructured(string messageTemplate, params object[] values);

		void ErrorStructured(string messageTemplate, params object[] values);

		void ErrorStructured(string messageTemplate, Exception exc, params object[] values);

		void FatalStructured(string messageTemplate, params object[] values);

		void FatalStructured(string messageTemplate, Exception exc, params object[] values);

		/// <summary>
		/// Pushes a key/value property and returns an IDisposable, which callers dispose, for
		/// example through a using block.
		/// </summary>
		IDisposable TryPushProperty(string key, string value);

		#endregion
	}
}
