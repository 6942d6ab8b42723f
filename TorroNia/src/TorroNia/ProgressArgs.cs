using System;

namespace TorroNia
{
	/// <summary>
	/// Progress of an export or import, handed to the ExportBase.UpdateStatus handlers: a fraction
	/// from 0 to 1 and the text to show with it.
	/// </summary>
	public class ProgressArgs : EventArgs
	{
		public ProgressArgs(double progress, string message)
		{
			Progress = progress;
			Message = message;
		}

		public double Progress { get; private set; }

		public string Message { get; private set; }
	}
}
