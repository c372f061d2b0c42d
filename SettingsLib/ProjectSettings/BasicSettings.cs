/*
 * Keeps project settings as named values in nine sorted stores, one per value type, so the same
 * key can hold unrelated values in different stores. Each Get method also registers: a missing key
 * is added with the caller's default, and that first default stays the stored value from then on.
 * Each Set method adds the key or overwrites its value. The whole object is serializable, so the
 * settings manager can write and read it in one piece with a binary formatter.
 */
namespace ProjectSettings {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;


    /// <summary>
    /// Every field, and so every stored value, goes into the serialized form. A value given to
    /// SetObject, or an ArrayList element, that cannot be serialized makes the whole save fail.
    /// </summary>
    [Serializable()]
    public class BasicSettings : IProjectSettings {
        /// <summary>
        /// Each store maps a key to one value. A null key makes any Get or Set throw, because
        /// SortedList rejects null keys.
        /// </summary>
        private SortedList<string, int> _integerSettings;
        private SortedList<string, bool> _booleanSettings;
        private SortedList<string, string> _stringSettings;
        private SortedList<string, Point> _pointSettings;
        private SortedList<string, Size> _sizeSettings;
        private SortedList<string, Color> _colorSettings;
        private SortedList<string, DateTime> _dateSettings;
        private SortedList<string, object> _objectSettings;
        private SortedList<string,ArrayList> _arrayListSettings;

        /// <summary>
        /// All nine stores start empty and only this constructor assigns them, so no accessor
        /// checks its store for null.
        /// </summary>
        public BasicSettings() {
            _objectSettings = new SortedList<string, object>();
			_integerSettings = new SortedList<string,int>();
			_booleanSettings = new SortedList<string,bool>();
			_stringSettings = new SortedList<string,string>();
			_pointSettings = new SortedList<string, Point>();
			_sizeSettings = new SortedList<string, Size>();
			_colorSettings = new SortedList<string, Color>();
			_dateSettings = new SortedList<string, DateTime>();
            _arrayListSettings=new SortedList<string,ArrayList>();
		}


		public object
        GetObject(string key, object defaultValue) {
            // A miss stores defaultValue, even null, so later calls return it whatever default
            // they pass: GetObject("k", 5) followed by GetObject("k", 7) returns 5 both times.
            if (_objectSettings.ContainsKey(key)) {
                return _objectSettings[key];
            }
            _objectSettings.Add(key, defaultValue);
            return defaultValue;
        }
		public void 
        SetObject(string key, object value) {
            // This has the same effect as assigning through the indexer: it adds a new key or
            // replaces the old value, and never throws for a key that already exists.
            if (_objectSettings.ContainsKey(key)) {
                _objectSettings[key]= value;
            }
            else {
                _objectSettings.Add(key, value);
            }
        }
		public int
		GetInteger(string key, int defaultValue) {
			// With no "width" stored, GetInteger("width", 10) stores and returns 10. A later
			// GetInteger("width", 20) still returns 10, and only SetInteger changes it.
			if (_integerSettings.ContainsKey(key)) {
				return _integerSettings[key];
			}
		    _integerSettings.Add(key, defaultValue);
		    return defaultValue;
		}

		public void 
		SetInteger(string key, int value) {
			if (_integerSettings.ContainsKey(key)) {
				_integerSettings[key]= value;
			}
			else {
				_integerSettings.Add(key, value);
			}
		}
		
		public bool  
		GetBoolean(string key, bool defaultValue) {
			if (_booleanSettings.ContainsKey(key)) {
				return _booleanSettings[key];
			}
            _booleanSettings.Add(key, defaultValue);
            return defaultValue;	
		}

		public void 
		SetBoolean(string key, bool value) {
			if (_booleanSettings.ContainsKey(key)) {
				_booleanSettings[key]= value;
			}
			else {
				_booleanSettings.Add(key, value);
			}
		}

		public string
		GetString(string key, string defaultValue) {
			if (_stringSettings.ContainsKey(key)) {
				return _stringSettings[key];
			}
            // A null default is stored as a null value, so later reads return null instead of
            // falling back to their own default.
            _stringSettings.Add(key, defaultValue);
            return defaultValue;
		}

		public void 
		SetString(string key, string value) {
			if (_stringSettings.ContainsKey(key)) {
				_stringSettings[key]= value;
			}
			else {
				_stringSettings.Add(key, value);
			}
		}

		public Point 
		GetPoint(string key, Point defaultValue) {
			if (_pointSettings.ContainsKey(key)) {
				return _pointSettings[key];
			}
            _pointSettings.Add(key, defaultValue);
            return defaultValue;
		}

		public void 
		SetPoint(string key, Point value) {
			if (_pointSettings.ContainsKey(key)) {
				_pointSettings[key]= value;
			}
			else {
				_pointSettings.Add(key, value);
			}
		}

		public Size 
		GetSize(string key, Size defaultValue) {
			if (_sizeSettings.ContainsKey(key)) {
				return _sizeSettings[key];
			}
            _sizeSettings.Add(key, defaultValue);
            return defaultValue;
		}

		public void 
		SetSize(string key, Size value) {
			if (_sizeSettings.ContainsKey(key)) {
				_sizeSettings[key]= value;
			}
			else {
				_sizeSettings.Add(key, value);
			}
		}

		public Color 
		GetColor(string key, Color defaultValue) {
			if (_colorSettings.ContainsKey(key)) {
				return _colorSettings[key];
			}
			_colorSettings.Add(key, defaultValue);
            return defaultValue;
		}

		public void 
		SetColor(string key, Color value) {
			if (_colorSettings.ContainsKey(key)) {
				_colorSettings[key]= value;
			}
			else {
				_colorSettings.Add(key, value);
			}
		}

		public DateTime 
		GetDate(string key, DateTime defaultValue) {
			if (_dateSettings.ContainsKey(key)) {
				return _dateSettings[key];
			}
            // The DateTime is stored exactly as given, with no time-zone conversion here.
            _dateSettings.Add(key, defaultValue);
            return defaultValue;
		}

		public void 
		SetDate(string key, DateTime value) {
			if (_dateSettings.ContainsKey(key)) {
				_dateSettings[key]= value;
			}
			else {
				_dateSettings.Add(key, value);
			}
		}

        public ArrayList
        GetArrayList(string key, ArrayList defaultValue)
        {
            // The stored list itself is returned, so changes the caller makes to it change the
            // setting without any SetArrayList call. A default list passed in is kept by reference
            // in the same way.
            if (_arrayListSettings.ContainsKey(key))
            {
                return _arrayListSettings[key];
            }
            _arrayListSettings.Add(key, defaultValue);
            return defaultValue;
        }

        public void
        SetArrayList(string key, ArrayList value)
        {
            if (_arrayListSettings.ContainsKey(key))
            {
                _arrayListSettings[key] = value;
            }
            else
            {
                _arrayListSettings.Add(key, value);
            }
        }
    }
}
