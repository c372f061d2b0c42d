using System;
using System.Collections.Generic;

namespace ProjectLib
{
/// <summary>
/// Summary description for ICommentable.
/// </summary>
public interface ICommentable
{
	/// <summary>
	/// Looks a comment up by its Guid.
	/// </summary>
	Comment GetComment(Guid id);

	void AddComment(Comment comment);

	void RemoveComment(Comment comment);

	List<Comment> GetComments();
}
}
