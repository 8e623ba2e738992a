using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.BraviRa.Base
{
	/// <summary>
	/// Provides a container for connections found, listens for messages from connections, raises change events
	/// </summary>
	public class ConnectionAggregator : IEnumerable<IConnection>
    {
        private event EventHandler<ConnectionAggregationEventArgs> _connectionChange;
		public event EventHandler<ConnectionAggregationEventArgs> ConnectionChange
        {
			add 
			{
				_connectionChange += value;
			}
			 remove 
			{
				_connectionChange -= value;
			}
        }
		ConcurrentDictionary<int, ConnectionAggregate> _connections = new ConcurrentDictionary<int, ConnectionAggregate>();

		/// <summary>
		/// The program's aggregator
		/// </summary>
		public static ConnectionAggregator OurInstance { get; } = new ConnectionAggregator();

		/// <summary>
		/// Which of a meter's connections to take
		/// </summary>
		public enum ConnectionFilter
		{
			ANY,
			MOBILE_OR_UDP
		}
		// comes from connections found/lost, key is ProductID or serial number
		private object _lock = new object();

		public void FoundConnection(IConnection conn)
		{
			lock (_connections)
			{
				if (_connections.ContainsKey(conn.ProductId))
				{
					if (conn.ConnectionType == _connections[conn.ProductId].Active.ConnectionType)
					{
						_connections[conn.ProductId][conn.ConnectionType] = conn;   // replace the current one with the newest one
					}
					else
					{
						if (_connections[conn.ProductId].ContainsKey(conn.ConnectionType))
							_connections[conn.ProductId][conn.ConnectionType] = conn;   // replace the current one with the newest one
						else
							_connections[conn.ProductId].Add(conn.ConnectionType, conn);   // add a new type for an existing connection
					}
				}
				else
				{
					var dict = new ConnectionAggregate();
					dict.Add(conn.ConnectionType, conn);
					_connections.TryAdd(conn.ProductId, dict);
				}
			}
			LogConnection(conn, "Connection Added");
			_connectionChange?.Invoke(this, new ConnectionAggregationEventArgs(conn, this));
		}

		public void LostConnection(IConnection conn)
		{
			lock (_connections)
			{
				ConnectionAggregate dict;
				if (_connections.TryGetValue(conn.ProductId, out dict))
				{
					dict.Remove(conn.ConnectionType);
					if (dict.Count == 0)
						_connections.TryRemove(conn.ProductId, out dict);
				}
			}
			LogConnection(conn, "Connection Removed");
			_connectionChange?.Invoke(this, new ConnectionAggregationEventArgs(conn, this));
		}

		private void LogConnection(IConnection conn, string description)
		{
			DebugLog.Message(description, conn.DeviceType, conn, "");
		}
		/// <summary>
		/// Removes all discovered contollers with a serial number or product ID not in the keepers list - used for targeted searches
		/// </summary>
		/// <param name="keepers">List of serial numbers or product IDs of controllers to keep</param>
		public void RemoveAllExcept(IEnumerable<string> keepers)
		{
			foreach (var key in _connections.Keys)
			{
				if (_connections[key] != null)
				{
					var conn = _connections[key].Active;
					bool skip = false;
					if (keepers != null)
					{
						foreach (var arg in keepers)
						{
							if (conn.ProductId.ToString() == arg)
								skip = true;
						}
					}
					if (!skip)
					{
						LogConnection(conn, "Connection removed");
						ConnectionAggregate list;
						_connections.TryRemove(key, out list);
					}
				}
			}
		}

		public void RefreshAllConnections(EventHandler<ConnectionAggregationEventArgs> handler)
		{
			if (handler != null)
			{
				foreach (var dict in _connections.Values)
				{
					if (dict != null)
					{
						List<IConnection> values;
						lock (_connections)
						{
							values = dict.Values.ToList();
						}
						foreach (var conn in values)
						{
							if (conn != null)
							{
								conn.ConnectionStatusUpdate(handler);
							}
						}
					}
				}
			}
		}
		// implementing the IEnumerable interface so you can iterate of the aggregator in a foreach loop - returns
		// the first entry in each contained dictionary (list)
		public IEnumerator<IConnection> GetEnumerator()
		{
			List<IConnection> conns;
			lock (_connections)
			{
				conns = _connections.Values.Select(x => x.Active).ToList<IConnection>();
			}
			return conns.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// The connection of the meter of the id that the filter takes (MOBILE_OR_UDP: a BLE or TCP one); failing that, the meter's active one when orActive
		/// </summary>
		public ConnectionBase GetConnectionById(int id, ConnectionFilter filter, bool orActive = false)
		{
			lock (_connections)
			{
				var aggregate = _connections.Values.FirstOrDefault(a => a.Values.Any(c => c.Id == id));
				if (aggregate == null)
					return null;
				var match = aggregate.Values.FirstOrDefault(c => filter == ConnectionFilter.ANY || c.ConnectionType == ConnectionType.BLE || c.ConnectionType == ConnectionType.Tcp);
				return (ConnectionBase)(match ?? (orActive ? aggregate.Active : null));
			}
		}

		/// <summary>
		/// Tells again of each meter reached through more than one connection
		/// </summary>
		public void InvokeDuplicates()
		{
			List<IConnection> duplicates;
			lock (_connections)
				duplicates = _connections.Values.Where(a => a.Count > 1).Select(a => a.Active).ToList();
			foreach (var active in duplicates)
				_connectionChange?.Invoke(this, new ConnectionAggregationEventArgs(active, this));
		}
		/// <summary>
		/// SortedDictionary derived class with an Active getter based on the sort of the contained connections
		/// </summary>
		private class ConnectionAggregate : SortedDictionary<ConnectionType, IConnection>
		{
			public IConnection Active
			{
				get
				{
					var active = (from s in this
								  orderby s.Key
								  select s.Value).FirstOrDefault();
					return active;
				}
			}
		}
    }
}
