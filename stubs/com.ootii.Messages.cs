// Plain stand-in for the ootii message dispatcher (com.ootii.Messages): a message is handed at once
// to every listener of its type.
using System.Collections.Generic;

namespace com.ootii.Messages
{
    public interface IMessage
    {
        /// <summary>
        /// Only Type is carried here, while the ootii IMessage also has Data, Sender, Recipient and
        /// Delay.
        /// </summary>
        string Type { get; }
    }

    public delegate void MessageHandler(IMessage rMessage);

    public static class MessageDispatcher
    {
        class Message : IMessage
        {
            public string Type { get; set; }
        }

        static readonly Dictionary<string, MessageHandler> listeners = new Dictionary<string, MessageHandler>();

        public static void AddListener(string rMessageType, MessageHandler rHandler)
        {
            listeners.TryGetValue(rMessageType, out MessageHandler handlers);
            listeners[rMessageType] = handlers + rHandler;
        }

        public static void RemoveListener(string rMessageType, MessageHandler rHandler)
        {
            if (listeners.TryGetValue(rMessageType, out MessageHandler handlers))
                listeners[rMessageType] = handlers - rHandler;
        }

        public static void SendMessage(string rMessageType)
        {
            if (listeners.TryGetValue(rMessageType, out MessageHandler handlers))
                handlers?.Invoke(new Message { Type = rMessageType });
        }
    }
}
