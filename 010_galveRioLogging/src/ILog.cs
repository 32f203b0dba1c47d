using System;

namespace galveRio.Logging
{
	/// <summary>
	/// Plain text logger, handed in by the host.
	/// </summary>
	public interface ILog
	{
		void Debug(string message);

		void Info(string message);

		void Warn(string message);

		void Error(string message, Exception exc);
	}
}
