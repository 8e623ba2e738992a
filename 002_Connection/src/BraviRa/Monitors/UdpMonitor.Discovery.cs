using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.BraviRa.Monitors
{
	/// <summary>
	/// Discovery: the query (<see cref="SLMCommands.ServerCommandGetSLMs"/>) goes to each broadcast address's
	/// UDP_PORT every scan period (and on Refresh); each meter answers [ServerReplySLM] + its identity as JSON.
	/// A meter that has not answered for three scan periods is lost.
	/// </summary>
	public partial class UdpMonitor
	{
		readonly HashSet<int> _announced = new HashSet<int>();

		public bool IsMonitoringEnabled { get; set; } = true;

		public bool IsMonitoring => _running;

		bool IDExists(int id) => _foundDevices.ContainsKey(id);

		async Task Listen()
		{
			lock (_serverMutex)
				_server = new UdpClient(new IPEndPoint(IPAddress.Any, 0)) { EnableBroadcast = true };

			var lastQuery = DateTime.MinValue;
			try
			{
				while (_running)
				{
					if (_refreshing || DateTime.Now - lastQuery > TimeSpan.FromSeconds(_scanPeriod))
					{
						_refreshing = false;
						lastQuery = DateTime.Now;
						await SendQueryAsync().ConfigureAwait(false);
					}

					using (var cts = new CancellationTokenSource(200))
					{
						try
						{
							HandleReply(await _server.ReceiveAsync(cts.Token).ConfigureAwait(false));
						}
						catch (OperationCanceledException)
						{
						}
						catch (SocketException)
						{
						}
					}
				}
			}
			finally
			{
				lock (_serverMutex)
				{
					_server.Dispose();
					_server = null;
				}
				_listenStopped = true;
			}
		}

		async Task SendQueryAsync()
		{
			_broadcasts = (_networkInfo ?? new NetworkStatusInfo()).GetBroadcastIPs().ToList();
			foreach (var broadcast in _broadcasts)
			{
				try
				{
					await _server.SendAsync(_udpPacket, _udpPacket.Length, new IPEndPoint(broadcast.Address, UDP_PORT)).ConfigureAwait(false);
				}
				catch (SocketException ex)
				{
					Log(ex.Message);
				}
			}
		}

		static void Log(string message) => System.Diagnostics.Debug.WriteLine($"UdpMonitor: {message}");

		/// <summary>
		/// Takes in a meter's answer to the query
		/// </summary>
		void HandleReply(UdpReceiveResult result)
		{
			var data = result.Buffer;
			if (data.Length < 2 || data[0] != Utils.HexStringToByte(SLMCommands.ServerReplySLM)[0])
				return;

			JObject info;
			try
			{
				info = JObject.Parse(Encoding.UTF8.GetString(data, 1, data.Length - 1));
			}
			catch (JsonException)
			{
				return;
			}

			string serialNumber = (string)info["SN"];
			var type = Enum.TryParse((string)info["TYPE"], true, out MeterType t) ? t : MeterType.Unknown;
			ushort port = (ushort?)info["PORT"] ?? 80;
			bool sslCapable = (bool?)info["SSL"] ?? false;
			var security = Enum.TryParse((string)info["ENCR"], true, out Security s) ? s : Security.None;
			string ipAddress = result.RemoteEndPoint.Address.ToString();

			FoundDevice(ipAddress, port, type, serialNumber, (string)info["FW"], sslCapable, security);

			int id = Utils.SerialNumberToId(serialNumber);
			lock (_mutex)
				_devicesPonged[id] = DateTime.Now;

			IConnection device;
			bool isNew;
			lock (_lockable)
			{
				_foundDevices.TryGetValue(id, out device);
				isNew = device != null && _announced.Add(id);
			}
			if (isNew)
			{
				if (string.IsNullOrEmpty(device.SerialNumber))
					device.SerialNumber = serialNumber;
				DeviceFound?.Invoke(this, new ConnectionEventArgs(device, this, id: id, sn: device.SerialNumber, type: device.MeterType,
					sslCapable: sslCapable, secu: security, endPoint: new EndpointEntry(device.Host, device.Port)));
			}
		}

		/// <summary>
		/// Asks the device again when it has been quiet for a scan period; loses it after three
		/// </summary>
		async Task PingDevice(int id, bool query)
		{
			DateTime last;
			lock (_mutex)
			{
				if (!_devicesPonged.TryGetValue(id, out last))
					return;
			}

			var quiet = DateTime.Now - last;
			if (quiet < TimeSpan.FromSeconds(_scanPeriod * 3))
			{
				IConnection device;
				lock (_lockable)
					_foundDevices.TryGetValue(id, out device);
				if (query && device != null && quiet > TimeSpan.FromSeconds(_scanPeriod) && IPAddress.TryParse(device.Host, out var address))
				{
					lock (_serverMutex)
						_server?.Send(_udpPacket, _udpPacket.Length, new IPEndPoint(address, UDP_PORT));
				}
				return;
			}

			lock (_lockable)
			{
				RemoveDevice(id);
				_announced.Remove(id);
			}
			await DeviceLost.InvokeAsync(this, new ConnectionEventArgs(id: id)).ConfigureAwait(false);
		}

		/// <summary>
		/// Stops the query and ping loops, and waits until they have ended
		/// </summary>
		public async Task StopMonitoring()
		{
			_running = false;
			NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
			while (!_pingStopped || !_listenStopped)
				await Task.Delay(10).ConfigureAwait(false);
		}
	}
}
