/*
 * Holds a backlog item's name, description and a set of packets keyed by each packet's Id. Name
 * and Description call touch() only when the value actually changes. AddPacket also calls touch()
 * after adding. GetPacketArray returns a separate, optionally sorted ArrayList of the packets.
 */
namespace ProjectLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using TSGlobalize;

    [Serializable]
    public class BacklogItem : ProjectObject
    {
        private SortedList<Guid, Packet> _packets;
        private string _name = "";
        private string _description = "";

        public BacklogItem()
            : base()
        {
            _name = "";
            _description = "";
            _packets = new SortedList<Guid, Packet>();
        }

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
        }

        /// <summary>
        /// Creates a new Packet, names it and stores it under its own Id. SortedList.Add throws
        /// ArgumentException if that Id is already a key.
        /// </summary>
        public Packet AddPacket(string name)
        {
            Packet p = new Packet();
            p.Name = name;
            _packets.Add(p.Id, p);
            touch();
            return p;
        }

        public ArrayList GetPacketArray(IComparer comparer)
        {
            // The values are copied in ascending Guid key order. With a null comparer that order
            // is kept; otherwise ArrayList.Sort reorders them.
            ArrayList array = new ArrayList();
            foreach (KeyValuePair<Guid, Packet> pair in _packets)
            {
                array.Add(pair.Value);
            }
            if (null != comparer) array.Sort(comparer);
            return array;
        }


        // Properties
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    touch();
                }
            }
        }

        public string Description
        {
            get { return _description; }

            set
            {
                if (_description != value)
                {
                    _description = value;
                    touch();
                }
            }
        }

        public SortedList<Guid, Packet> Packets
        {
            // Returns the live list, so packets added or removed through it do not pass through
            // touch().
            get { return _packets; }
        }
    }
}
