using System;
using System.Runtime.Serialization;

namespace ProjectLib
{
	/// <summary>
	/// This class is the base class for all comments associated with Projects, Milestones and Tasks.
	/// </summary>
	[Serializable]
	public class Comment : BaseObject,
		ICloneable,
		IImitatable,
		IResetable,
		IDuplicatable
	{
		#region Private Member Variables
		/// <summary>
		/// Private member holding the text of the comment.
		/// </summary>
		private string _text;

		/// <summary>
		/// Private member holding the user that created the comment.
		/// </summary>
		private User	_createdBy;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Comment"/> class.
		/// </summary>
		public Comment()
			: base(Guid.Empty)
		{
		}

		/// <summary>
		/// This is a special method that is called when the file is done deserializing, we are
		/// using it to reload the user.
		/// </summary>
		/// <param name="context">The streaming context.</param>
		[OnDeserialized]
		internal void OnDeserialized(StreamingContext context)
		{
			// The field is only the serialized copy; passing it through the CreatedBy setter lets
			// that setter do whatever reloading it needs, and clearing it afterwards leaves the
			// setter's result as the only source.
			if (null != _createdBy)
			{
				CreatedBy = _createdBy;
				_createdBy = null;
			}
		}


		#region Properties
		/// <summary>
		/// Property to access the Text of the comment.
		/// </summary>
		public string Text
		{
			get { return _text; }
			set
			{
				if (_text != value)
				{
					_text = value;
					touch();
				}
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// This method returns the created by and the start of the in text.
		/// </summary>
		/// <returns>string containting the pertinent data.</returns>
		public string GetSummaryCommentString()
		{
			// ToString supplies only the first line, clipped to 80 characters, so the summary
			// never spans more than one line of comment text.
			string retval = this.ToString();
			// CreatedBy must be set before calling this, because a null creator throws here.
			retval = this.CreatedBy.ToString() + " at " + this.CreatedOn.ToShortDateString() + " : " + retval;

			return retval;
		}
		#endregion


		#region Overridden Methods
		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			string retval = string.Empty;

			// A null or empty text yields an empty string instead of throwing on IndexOf.
			if (!string.IsNullOrEmpty(_text))
			{
				ProjectHelper helper = new ProjectHelper();

				// get the first line of the comment.
				int index = _text.IndexOf(Environment.NewLine);
				// Text before the first line break is kept, and only then clipped when longer than
				// 80 characters; without a line break the whole text is clipped.
				if (index != -1)
				{
					retval = _text.Substring(0, index);
					if (retval.Length > 80)
						retval = helper.ClipToSize(retval, 80);
				}
				else
				{
					retval = helper.ClipToSize(_text, 80);
				}

			}
			return retval;
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public object Clone()
		{
			// Only the text is copied; the clone keeps the empty id passed by the constructor and
			// has no creator, so it is a fresh comment rather than an exact copy.
			Comment newComment = new Comment();
			newComment._text = this._text;

			return newComment;
		}
		#endregion

		#region IDuplicatable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public object Duplicate()
		{
			// Unlike Clone, this is a shallow copy that keeps the id, version and the same creator
			// reference.
			return MemberwiseClone();
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// The creator is matched by id against the users of the given manager, so the comment
		/// points at that manager's user object; when no match is found the current creator is left
		/// unchanged.
		/// </summary>
		internal void RelinkUsers(Comment comment, ProjectManager manager)
		{
			User user = null;

			if (comment.CreatedBy != null)
			{
				user = manager.GetUserByID(comment.CreatedBy.Id);

				if (user != null)
					this.CreatedBy = user;
			}
		}
		#endregion

		#region IImitatable Members
		public void Imitate(object sourceObject, ProjectManager target, ProjectManager source)
		{
			if (sourceObject is Comment)
			{
				Comment comment = (sourceObject as Comment);
				// The field is written directly so that the Text setter does not touch the comment
				// before the version is copied.
				_text = comment.Text;
				
				// need to relink the user
				RelinkUsers(comment, target);

				// finally, copy over the version
				this.Version = comment.Version;
				
				// mark as touched.
				this.Touch();
			}
		}
		#endregion


		#region IResetable Members
		public void Reset(ProjectManager manager)
		{
			// Only the id is reset; the text and creator are kept.
			this.ResetID();
		}
		#endregion
	}
}
