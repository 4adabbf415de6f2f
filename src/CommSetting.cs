/*
 * Static serial-port number, baud rate and timeout, shared program-wide and zero until set.
 */
using Microsoft.VisualBasic;
namespace Elsanex
{
	public class CommSetting
	{
		public static int Comm_Port;
		public static long Comm_BaudRate;
		public static long Comm_TimeOut;
	}
}
