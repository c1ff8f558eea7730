/*
 * Sends one ASCII line over TCP and returns the reply text. The connect and the first read each
 * race a delay of timeoutMilliseconds. Timeouts and all other errors are written to the console
 * instead of thrown, and the caller gets an empty string.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace CyleRel;

public class tcp_send_local
{
	public static async Task<string> send_local(string SERVER_IP, int PORT_NO, string textToSend, int timeoutMilliseconds = 2000)
	{
		try
		{
			using var client = new System.Net.Sockets.TcpClient();

			var connectTask = client.ConnectAsync(SERVER_IP, PORT_NO);
			// If the delay finishes first, the connect counts as timed out; the pending connect is
			// not cancelled here.
			if (await Task.WhenAny(connectTask, Task.Delay(timeoutMilliseconds)) != connectTask)
			{
				throw new TimeoutException("Timeout durante la connessione al server.");
			}

			using var stream = client.GetStream();
			stream.WriteTimeout = timeoutMilliseconds;
			stream.ReadTimeout = timeoutMilliseconds;

			var textBytes = System.Text.Encoding.ASCII.GetBytes(textToSend + "\r\n");
			await stream.WriteAsync(textBytes, 0, textBytes.Length);

			byte[] buffer = new byte[client.ReceiveBufferSize];
			// Only one read is made, so a reply longer than the buffer or split across packets
			// comes back only in part.
			var readTask = stream.ReadAsync(buffer, 0, client.ReceiveBufferSize);
			if (await Task.WhenAny(readTask, Task.Delay(timeoutMilliseconds)) != readTask)
			{
				throw new TimeoutException("Timeout durante la lettura della risposta.");
			}
			int bytesRead = await readTask;

			string response = System.Text.Encoding.ASCII.GetString(buffer, 0, bytesRead);

			// Every CRLF pair is removed, not only the last one. For example, "OK\r\n" becomes
			// "OK".
			return response.Replace("\r\n", "").ToString();
		}
		catch (TimeoutException ex)
		{
			Console.WriteLine($"Timeout: {ex.Message}");
			return "";
		}
		catch (Exception ex)
		{
			Console.WriteLine($"Errore: {ex.Message}");
			return "";
		}
	}
}
