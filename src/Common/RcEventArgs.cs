/*
 * Event argument types carrying an integer and text: one pairs an item number with a message, the
 * other pairs a sender number with an array of messages.
 */
using System;

namespace MelneRel.Common
{
    public class RcEventArgs : EventArgs
    {
        private int _item;
        private string _message;

        public RcEventArgs(int Item,string Message) 
        { 
            _item=Item;
            _message=Message;
        }
        /// <summary>
        /// An omitted item becomes -1 and an omitted message becomes an empty string.
        /// </summary>
        public RcEventArgs(string Message) { _item = -1; _message = Message; }
        public RcEventArgs(int Item) { _item = Item; _message = string.Empty; }
        public RcEventArgs() { _item = -1; _message = string.Empty; }

        public int Item {
            get { return _item; }
        }
        public string Message { 
            get { return _message; }
        }
        
    }
    public class RcEventExchangeArgs : EventArgs
    {
        private int _sender;
        private string[] _messages;

        public RcEventExchangeArgs(int Sender, string Message) 
        {
            _sender = Sender;
            // A single message goes at index 1, with an empty string at index 0, giving a
            // two-element array.
            _messages = new string[] { "", Message };
        }
        public RcEventExchangeArgs(int Sender, string[] Messages)
        {
            _sender = Sender;
            _messages = Messages;
        }

        public int Sender {
            get { return _sender; }
        }
        public string[] Messages {
            get { return _messages; }
        }
        
    }
}
