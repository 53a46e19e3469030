/*
 * Drives UPx.Application against a loopback listener acting as the instrument: the command arrives
 * intact, the reply reads back, an idle read throws SocketException, and Close ends the stream.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UPxVISAServer;
using Xunit;

public class UPxTests
{
	[Fact(Timeout = 5000)]
	public async Task WritesReadsTimesOutAndCloses()
	{
		await Task.Yield(); // so Timeout fails a hung test
		// Port 0 takes a free port, which is read back below.
		TcpListener Instrument = new TcpListener(IPAddress.Loopback, 0);
		Instrument.Start();
		UPx.Application Upx = new UPx.Application();
		Upx.InitVisa($"TCPIP0::127.0.0.1::{((IPEndPoint)Instrument.LocalEndpoint).Port}::SOCKET");
		Socket Peer = Instrument.AcceptSocket();
		Upx.Write("*IDN?\n");
		byte[] Buffer = new byte[64];
		Assert.Equal("*IDN?\n"u8.ToArray(), Buffer[..Peer.Receive(Buffer)]);
		Peer.Send("UPV\n"u8);
		Assert.Equal("UPV\n", Upx.Read());
		Upx.Timeout = 100;
		Assert.ThrowsAny<SocketException>(() => Upx.Read());
		Upx.Close();
		Assert.Equal(0, Peer.Receive(Buffer));
	}
}
