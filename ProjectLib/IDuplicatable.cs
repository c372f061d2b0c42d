using System;

namespace ProjectLib
{
/// <summary>
/// Summary description for IDuplicatable.
/// </summary>
public interface IDuplicatable
{
	/// <summary>
	/// Returns an object, so callers cast the copy to the type they need.
	/// </summary>
	Object Duplicate();
}
}
