/*
 * A ComplexityUnit pairs an index, a name and a duration in minutes. ComplexityUnitList looks
 * units up by Index or by Id. When no match is found, it falls back to the unit with the fewest
 * minutes. After deserialization the list renumbers each unit's Index to its position, so indexes
 * run 0 to Count-1.
 */
namespace ProjectLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;


    [Serializable]
    public class ComplexityUnit : BaseObject
    {
        private int _index;
        private string _name;
        private int _minutes;

        public ComplexityUnit(int index, string name, int minutes) :
            base(Guid.Empty)
        {
            _index = index;
            _name = name;
            _minutes = minutes;
        }

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Minutes
        {
            get { return _minutes; }
            set { _minutes = value; }
        }

        public override string ToString()
        {
            TimeSpan timespan = new TimeSpan(0, _minutes, 0);
            // The duration comes first and the name goes in parentheses. For example, name "Small"
            // with 90 minutes gives "01:30:00 (Small)".
            return String.Format("{1} ({0})", _name, timespan.ToString());
        }
    }


    [Serializable]
    public class ComplexityUnitList : List<ComplexityUnit>
    {
        private Guid _findObjectID;
        private int _findIndex;

        public ComplexityUnitList()
            : base()
        {
        }

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            // Stored Index values are overwritten by list position. For example, a list
            // deserialized with indexes 5, 2 ends up with 0, 1.
            for (int index = 0; index < this.Count; index++)
            {
                ComplexityUnit unit = this[index];
                unit.Index = index;
            }
        }

        /// <summary>
        /// The search key is passed in through _findObjectID or _findIndex, set just before
        /// FindIndex, because Predicate takes only the element. Two lookups on the same list must
        /// therefore not run at the same time.
        /// </summary>
        private bool findComplexityUnitPredicate(ComplexityUnit complexity)
        {
            // do NOT use get-only properties here
            if (complexity.Id == _findObjectID)
                return true;
            else
                return false;
        }

        private bool findComplexityIndexUnitPredicate(ComplexityUnit complexity)
        {
            // do NOT use get-only properties here
            if (complexity.Index == _findIndex)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sort reorders this list in place, so afterwards list positions follow minutes rather
        /// than Index. An empty list makes this[0] throw ArgumentOutOfRangeException.
        /// </summary>
        public ComplexityUnit GetLeastComplex()
        {
            Sort(new LeastToMostComparer());
            return this[0];
        }

        /// <summary>
        /// An unknown index returns the least complex unit, and that lookup also re-sorts the list.
        /// </summary>
        public ComplexityUnit GetComplexityUnitByIndex(int index)
        {
            _findIndex = index;
            int position = FindIndex(new Predicate<ComplexityUnit>(findComplexityIndexUnitPredicate));
            if (position != -1)
                return this[position];
            else
                return GetLeastComplex();
        }
        public ComplexityUnit GetComplexityUnitByID(Guid id)
        {
            _findObjectID = id;
            int position = FindIndex(new Predicate<ComplexityUnit>(findComplexityUnitPredicate));
            if (position != -1)
                return this[position];
            else
                return GetLeastComplex();
        }
    }

    public class LeastToMostComparer : IComparer<ComplexityUnit>
    {
        /// <summary>
        /// Orders units by Minutes only. For example, 30 against 60 gives -1, and two 45-minute
        /// units compare as 0.
        /// </summary>
        public int Compare(ComplexityUnit x, ComplexityUnit y)
        {
            if (x.Minutes > y.Minutes)
            {
                return 1;
            }
            else
            {
                if (x.Minutes == y.Minutes)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
}
