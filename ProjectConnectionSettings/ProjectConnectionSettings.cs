using ProjectLib;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System; // [Serializable]

namespace ProjectSettings
{ 
    [Serializable]
    public partial class ProjectConnectionSettings : BasicSettings
    {
        public ProjectConnectionSettings()
        {
            // Both lists start empty so new settings never expose null collections.
            _sources   = new  List<IProjectSource>();
            _favorites = new List<PMFileInformation>();
        }
        // make sure to fill in favorites to the current version list - can be null when deserialized to version1.0
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            // Saved copies written before favourites existed leave this field null after
            // deserialization, since the constructor does not run then; an empty list is put in so
            // callers can read Favorites without a null check.
            if (null == _favorites)
                _favorites = new List<PMFileInformation>();
        }

        public IProjectSource LastSource { get { return _lastSource; } set { _lastSource = value; } }
        public List<IProjectSource> Sources { get { return _sources; } set { _sources = value; } }
        public List<PMFileInformation> Favorites { get { return _favorites; } set { _favorites = value; } }
    } // class ProjectConnectionSettings
}
