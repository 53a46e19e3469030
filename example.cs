/*
 * Sends the second argument to the instrument named by the first and prints its reply.
 */
#:project src
using UPxVISAServer;

UPx.Application Upx = new UPx.Application();
Upx.InitVisa(args[0]);
Upx.Timeout = 2000;
Upx.Write(args[1] + "\n");
Console.WriteLine(Upx.Read());
Upx.Close();
