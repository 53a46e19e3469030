// Stand-in for Windows' VISA COM libraries: opens TCPIP0::<host>::<port>::SOCKET resources over TCP.
using System.Net.Sockets;
using System.Text;

namespace VisaComLib
{
	public enum AccessMode
	{
		NO_LOCK
	}

	public interface IMessage
	{
		int Timeout { get; set; }
		void Close();
		string ReadString(int Count);
		void WriteString(string Command);
	}

	public class ResourceManagerClass
	{
		/// <summary>
		/// Mode, OpenTimeout and OptionString are ignored here, unlike VISA, which applies them.
		/// </summary>
		public object Open(string ResourceName, AccessMode Mode, int OpenTimeout, string OptionString)
		{
			string[] Parts = ResourceName.Split("::");
			SocketMessage Message = new SocketMessage();
			Message.Connect(Parts[1], int.Parse(Parts[2]));
			return Message;
		}
	}

	public class SocketMessage : TcpClient, IMessage
	{
		public int Timeout
		{
			get
			{
				return ReceiveTimeout;
			}
			set
			{
				ReceiveTimeout = value;
			}
		}

		public string ReadString(int Count)
		{
			byte[] Buffer = new byte[Count];
			return Encoding.ASCII.GetString(Buffer, 0, Client.Receive(Buffer));
		}

		public void WriteString(string Command)
		{
			Client.Send(Encoding.ASCII.GetBytes(Command));
		}
	}
}

namespace BASICFORMATTEDIOLib
{
	public class FmtdIOClsClass
	{
		public VisaComLib.IMessage IO;
	}
}
