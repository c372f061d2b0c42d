/*
 * SubTask holds a named, described and rated step with completion state. Each property setter
 * calls touch() after storing its value. The completion flag is changed only through SetCompleted,
 * which stamps the time, can record who completed it, and posts a record-modify notice only when
 * the flag actually changes.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace ProjectLib
{
	[Serializable]
	public class SubTask : BaseObject
	{
		/****************************************************************/
        #region Constructors and Destructor
        /****************************************************************/
        public SubTask() : base( Guid.Empty )
		{
            // Text fields start as empty strings rather than null, and _completedOn keeps
            // DateTime's default until the first completion.
            _name = string.Empty;
            _description = string.Empty;
			_rating = 0;
            _completed = false;
            _completedBy = null;
        }

        /// <summary>
        /// Runs after deserialization and leaves the restored fields unchanged.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
		{
		}
        #endregion

        /****************************************************************/
        #region Private data
        /****************************************************************/
		private string	_name;
        private string  _description;
        private bool    _completed;
        private DateTime _completedOn;
        private User _completedBy;
		private int		_rating = 0;
		#endregion

        /****************************************************************/
        #region Public properties
        /****************************************************************/
		public string Name { get { return _name; } set { _name = value; touch(); } }
        public string Description { get { return _description; } set { _description = value; touch(); } }
        public int Rating { get { return _rating; } set { _rating = value; touch(); } }
        /// <summary>
        /// Setting Completed passes no user, so marking it done keeps whatever CompletedBy already
        /// holds.
        /// </summary>
        public bool Completed { get { return _completed; } set { SetCompleted(value, null); } }
        public DateTime CompletedOn { get { return _completedOn; } set { _completedOn = value; touch(); } }
        public User CompletedBy { get { return _completedBy; } set { _completedBy = value; touch(); } }
        #endregion

        /****************************************************************/
        #region Methods
        /****************************************************************/
        public void SetCompleted(bool completed, User user)
        {
            // Assigning the current value again does nothing: no new timestamp, no touch, no post.
            if (_completed != completed)
            {
                // mark time it was completed
                _completed = completed;
                if (_completed)
                {
                    _completedOn = DateTime.Now;
                    // With a null user, a completion keeps the earlier CompletedBy.
                    if (null != user)
                        _completedBy = user;
                }
                else
                {
                    // Un-completing clears the user but leaves _completedOn at its last completion
                    // time.
                    _completedBy = null;
                }
                touch();
                Post(PostType.Record, EditType.Modify);
            }
        }
        #endregion
	}
}
