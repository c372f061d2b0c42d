/*
 * Declares how an object holds attachments: it fetches one by Guid, adds or removes one, and lists
 * them all.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
/// <summary>
/// Summary description for IAttachable.
/// </summary>
public interface IAttachable
{
	IAttachment GetAttachment(Guid id);

	void AddAttachment(IAttachment attachment);

	void RemoveAttachment(IAttachment attachment);

	List<IAttachment> GetAttachments();
}
}
