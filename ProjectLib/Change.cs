/*
 * Adds a name and a description to the tracked ProjectObject record. Both start as empty strings,
 * and their setters call the inherited touch only when the new value differs, so assigning the
 * same text leaves the version, dirty flag and modification stamp unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace ProjectLib
{
  [Serializable()]
  public class Change: ProjectObject
  {
    private string _name;
    private string _description;
    
    public Change()
      : base()
    {
      _name = "";
      _description = "";
    }

    [OnDeserialized()]
    internal void OnDeserialized(StreamingContext context)
    {
    }

    /// <summary>
    /// Short name or description for the Change.
    /// </summary>
    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        if (_name != value)
        {
          _name = value;
          touch();
        }
      }
    }

    /// <summary>
    /// Description of the Change.
    /// </summary>
    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        if (_description != value)
        {
          _description = value;
          touch();
        }
      }
    }
  }
}
