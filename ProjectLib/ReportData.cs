/*
 * Describes one report column: a title, the property it reads, the display text, whether it is
 * reportable, a column width, and the raw value with its type. Only ValueData and ValueType can
 * change after construction. The shorter constructors chain to the full one with reportable set to
 * true and the type taken from valueData.GetType().
 */
namespace ProjectLib
{
    using System;

    public class ReportData
    {
        private string _title;
        private string _property;
        private string _data;
        private bool _reportable;
        private int _columnSize;
        private object _valueData;
        private Type _valueType;

        public ReportData(
            string title,
            string property,
            string data,
            bool reportable,
            int columnSize, 
            object valueData,
            Type valueType)
        {
            _title = title;
            _property = property;
            _data = data;
            _reportable = reportable;
            _columnSize = columnSize;
            _valueData = valueData;
            _valueType = valueType;
        }

        /// <summary>
        /// Keeps reportable as true but lets the caller choose the width. A null valueData throws
        /// NullReferenceException on the GetType call.
        /// </summary>
        public ReportData(
            string title,
            string property,
            string data,
            int columnSize,
            object valueData)
            : this(title, property, data, true, columnSize, valueData, valueData.GetType())
        {
        }

        /// <summary>
        /// Also fixes the width at 100. For example, a string value gives ColumnSize 100 and
        /// ValueType String.
        /// </summary>
        public ReportData(
            string title,
            string property,
            string data,
            object valueData)
            : this(title, property, data, true, 100, valueData, valueData.GetType())
        {
        }

        public string Title
        {
            get { return _title; }
        }
        
        public string Property
        {
            get { return _property; }
        }
        
        public string Data
        {
            get { return _data; }
        }

        public bool Reportable
        {
            get { return _reportable; }
        }

        public int ColumnSize
        {
            get { return _columnSize; }
        }

        public object ValueData
        {
            get { return _valueData; }
            // Setting ValueData does not update ValueType, so a caller replacing the value with
            // another type must set ValueType too.
            set { _valueData = value; }
        }

        public Type ValueType
        {
            get { return _valueType; }
            set { _valueType = value; }
        }
    }
}
