// Stand-in for the event server (not to be had here): events and each server's alarm client,
// which keeps the events added to it.
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
    public class EventSource
    {
        public FQID FQID { get; set; }
    }

    public class EventHeader
    {
        public EventSource Source { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public class BaseEvent
    {
        public EventHeader EventHeader { get; set; }
    }
}

namespace VideoOS.Platform.Proxy.AlarmClient
{
    using VideoOS.Platform.Data;

    public interface IAlarmClient
    {
        void AddEvent(BaseEvent baseEvent);
    }

    public class AlarmClient : IAlarmClient
    {
        public List<BaseEvent> Events { get; } = new List<BaseEvent>();

        public void AddEvent(BaseEvent baseEvent)
        {
            // The SDK's alarm client sends the event to the event server; this stub only appends
            // it to Events.
            lock (Events)
            {
                Events.Add(baseEvent);
            }
        }
    }

    public class AlarmClientManager
    {
        private static readonly Dictionary<ServerId, AlarmClient> _clients = new Dictionary<ServerId, AlarmClient>();

        public IAlarmClient GetAlarmClient(ServerId serverId)
        {
            lock (_clients)
            {
                AlarmClient client;
                if (!_clients.TryGetValue(serverId, out client))
                {
                    client = _clients[serverId] = new AlarmClient();
                }
                return client;
            }
        }
    }
}
