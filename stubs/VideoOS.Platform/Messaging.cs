// Stand-in for the SDK's messaging (not to be had here): messages are handed, in-process, to
// every receiver whose filter id matches; the message communication is the event server's side.
using System.Collections.Generic;

namespace VideoOS.Platform.Messaging
{
    public delegate object MessageReceiver(Message message, FQID destination, FQID sender);

    public class Message
    {
        public Message(string messageId, object data = null)
        {
            MessageId = messageId;
            Data = data;
        }

        public string MessageId { get; }
        public object Data { get; set; }
    }

    public class MessageIdFilter
    {
        public MessageIdFilter(string messageId)
        {
            MessageId = messageId;
        }

        public string MessageId { get; }
    }

    public static class MessageId
    {
        public static class SmartClient
        {
            public const string ShownWorkSpaceChangedIndication = "SmartClient.ShownWorkSpaceChangedIndication";
            public const string WorkSpaceStateChangedIndication = "SmartClient.WorkSpaceStateChangedIndication";
        }

        public static class Server
        {
            /// <summary>Data: the Collection&lt;BaseEvent&gt; of the new events.</summary>
            public const string NewEventsIndication = "Server.NewEventsIndication";
        }

        public static class Control
        {
            /// <summary>Data: a DriverCommandData for the destination device.</summary>
            public const string DriverCommand = "Control.DriverCommand";
        }
    }

    public class DriverCommandData
    {
        public string Command { get; set; }
        public string Parameter { get; set; }
        public object SyncObject { get; set; }
    }

    /// <summary>The registrations of one message hub.</summary>
    internal class Receivers
    {
        private class Registration
        {
            public MessageReceiver Receiver;
            public MessageIdFilter Filter;
        }

        private readonly List<Registration> _registrations = new List<Registration>();

        public object Register(MessageReceiver receiver, MessageIdFilter filter)
        {
            Registration registration = new Registration { Receiver = receiver, Filter = filter };
            lock (_registrations)
            {
                _registrations.Add(registration);
            }
            return registration;
        }

        public void UnRegister(object registration)
        {
            lock (_registrations)
            {
                _registrations.Remove(registration as Registration);
            }
        }

        public void Clear()
        {
            lock (_registrations)
            {
                _registrations.Clear();
            }
        }

        public void Deliver(Message message, FQID destination, FQID sender)
        {
            List<Registration> matching;
            lock (_registrations)
            {
                matching = _registrations.FindAll(r => r.Filter.MessageId == message.MessageId);
            }
            foreach (Registration registration in matching)
            {
                registration.Receiver(message, destination, sender);
            }
        }
    }

    /// <summary>The message link to one server; what the host transmits reaches its filters.</summary>
    public class MessageCommunication
    {
        private readonly Receivers _receivers = new Receivers();

        internal MessageCommunication(ServerId serverId)
        {
            ServerId = serverId;
        }

        public ServerId ServerId { get; }

        public object RegisterCommunicationFilter(MessageReceiver receiver, MessageIdFilter filter)
        {
            return _receivers.Register(receiver, filter);
        }

        public void UnRegisterCommunicationFilter(object registration)
        {
            _receivers.UnRegister(registration);
        }

        public void TransmitMessage(Message message, FQID destination, FQID sender)
        {
            // The SDK sends the message through the event server; this stub calls this object's
            // matching filters directly, on the calling thread.
            _receivers.Deliver(message, destination, sender);
        }

        public void Dispose()
        {
            _receivers.Clear();
            MessageCommunicationManager.Stop(ServerId);
        }
    }

    public static class MessageCommunicationManager
    {
        private static readonly Dictionary<ServerId, MessageCommunication> _started = new Dictionary<ServerId, MessageCommunication>();

        public static void Start(ServerId serverId)
        {
            lock (_started)
            {
                if (!_started.ContainsKey(serverId))
                {
                    // The SDK's Start connects to the server's event server; this stub only
                    // creates the object.
                    _started[serverId] = new MessageCommunication(serverId);
                }
            }
        }

        public static MessageCommunication Get(ServerId serverId)
        {
            lock (_started)
            {
                MessageCommunication communication;
                return _started.TryGetValue(serverId, out communication) ? communication : null;
            }
        }

        internal static void Stop(ServerId serverId)
        {
            lock (_started)
            {
                _started.Remove(serverId);
            }
        }
    }
}
