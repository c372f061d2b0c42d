/*
 * Provides the base for tracked project records. BaseObject gives each instance a Guid identity,
 * creation and modification stamps, a version counter, a dirty flag and a subscriber list;
 * ProjectObject adds archive, index, cost, custom fields and labels. Setters go through touch,
 * which stamps time and user and bumps the version, and the label methods also call Post, which
 * sends a ProjectChangeData to each subscriber. Two counters, set by the Suspend and Resume pairs,
 * hold back posting or version bumps while nonzero. Permission is a plain holder of a granted id,
 * definition and type.
 */
using System;
using ProjectLib;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ProjectLib
{
  [Serializable()]
  public class BaseObject: SelroVik.ISubscription
  {
    Guid _id = Guid.Empty;
    DateTime _lastModified;
    User _lastUpdatedBy;
    User _createdBy;
    long _version;
    DateTime _createdOn;
    bool _locked;
    bool _deleted;
    /// <summary>
    /// The four fields marked non-serialized come back as null, 0 or false after deserialization,
    /// which is why OnDeserialized rebuilds the subscriber list and resets the dirty flag.
    /// </summary>
    [NonSerializedAttribute()]
    private List<SelroVik.ISubscriber> _subscribers = null;
    [NonSerializedAttribute()]
    private int _postSuspension = 0;
    [NonSerializedAttribute()]
    private int _versionSuspension = 0;
    [NonSerializedAttribute()]
    private bool _dirty = false;

    public int PostSuspension
    {
      get
      {
        return _postSuspension;
      }
      set
      {
        _postSuspension = value;
      }
    }

    /// <summary>
    /// Set directly to a negative value, touch still records the user (its test is &lt;= 0) but
    /// skips the version bump (its test is == 0).
    /// </summary>
    public int VersionSuspension
    {
      get
      {
        return _versionSuspension;
      }
      set
      {
        _versionSuspension = value;
      }
    }

    /// <summary>
    /// An empty id gets a fresh Guid. The creation stamp is local time while the modification stamp
    /// is UTC. When a ProjectManager instance exists, it is subscribed and stamped as creator and
    /// last updater; otherwise both users stay null.
    /// </summary>
    public BaseObject(Guid id)
    {
      if(id != Guid.Empty)
        _id = id;
      else
        _id = Guid.NewGuid();
      _createdOn = DateTime.Now;
      _locked = false;
      _deleted = false;
      _versionSuspension = 0;
      _postSuspension = 0;
      _subscribers = new List<SelroVik.ISubscriber>();
      _version = 0;
      _lastModified = System.DateTime.Now.ToUniversalTime();
      if(ProjectManager.Instance != null)
      {
        Subscribe(ProjectManager.Instance);
        _createdBy = ProjectManager.Instance.LoggedInUser;
        _lastUpdatedBy = ProjectManager.Instance.LoggedInUser;
      }
      _dirty = false;
    }

    [OnSerializing()]
    internal void OnSerializing(StreamingContext context)
    {
      if(_dirty)
      {
        _dirty = false;
      }
    }

    /// <summary>
    /// Repairs fields that were absent or skipped: an empty id, a null subscriber list and unset
    /// dates get fresh values, and missing users fall back to the manager's DefaultUser. Year-one
    /// midnight is what a DateTime field holds when nothing was stored. ProjectManager.Instance is
    /// read without a null check, so the manager must exist before any object is deserialized.
    /// </summary>
    [OnDeserialized()]
    void OnDeserialized(StreamingContext context)
    {
      _dirty = false;

      if(_id == Guid.Empty)
      {
        _id = Guid.NewGuid();
      }

      if(null == _subscribers)
      {
        _subscribers = new List<SelroVik.ISubscriber>();
      }
      if(_createdOn == DateTime.Parse("1/1/0001 00:00:00"))
      {
        _createdOn = DateTime.Now;
      }
      if(_lastModified == DateTime.Parse("1/1/0001 00:00:00"))
        _lastModified = System.DateTime.Now.ToUniversalTime();
      if(null == _createdBy)
        _createdBy = ProjectManager.Instance.DefaultUser;
      if(null == _lastUpdatedBy)
        _lastUpdatedBy = ProjectManager.Instance.DefaultUser;
      Subscribe(ProjectManager.Instance);
    }

    public Guid Id
    {
      get
      {
        if(_id == Guid.Empty)
          _id = Guid.NewGuid();
        return _id;
      }
      set
      {
        _id = value;
      }
    }

    public DateTime CreatedOn
    {
      get
      {
        return _createdOn;
      }
    }

    /// <summary>
    /// Changing the lock posts a Locked or Unlocked record notification but does not touch, so the
    /// version and modification stamp stay as they were.
    /// </summary>
    public bool Locked
    {
      get
      {
        return _locked;
      }
      set
      {
        if (_locked != value)
        {
          _locked = value;
          if (_locked)
            Post(PostType.Record, EditType.Locked);
          else
            Post(PostType.Record, EditType.Unlocked);
        }
      }
    }

    public long Version
    {
      get
      {
        return _version;
      }
      set
      {
        _version = value;
        _dirty = true;
      }
    }

    public bool Deleted
    {
      get
      {
        return _deleted;
      }
      set
      {
        _deleted = value;
      }
    }

    public bool Dirty
    {
      get
      {
        return _dirty;
      }
      set
      {
        _dirty = value;
      }
    }    

    public DateTime LastModified
    {
      get
      {
        return _lastModified;
      }
    }

    public User LastUpdatedBy
    {
      get
      {
        return _lastUpdatedBy;
      }
      set
      {
        _lastUpdatedBy = value;
      }
    }

    public User CreatedBy
    {
      get
      {
        return _createdBy;
      }
      set
      {
        _createdBy = value;
      }
    }

    /// <summary>
    /// The UTC stamp and dirty flag are always set, while the user and the version follow the
    /// suspension counter. Example: after SuspendVersionUpdate is called twice the counter is 2, so
    /// two setter calls leave a version of 5 at 5; after two ResumeVersionUpdate calls the next
    /// change makes it 6.
    /// </summary>
    virtual protected void touch()
    {
      _lastModified = System.DateTime.Now.ToUniversalTime();
      if(ProjectManager.Instance != null && _versionSuspension <= 0)
        _lastUpdatedBy = ProjectManager.Instance.LoggedInUser;
      _dirty = true;
      if (_versionSuspension == 0)
        _version++;
    }

    public void Touch()
    {
      touch();
    }

    /// <summary>
    /// The Suspend and Resume pairs are counters, so nested suspensions need matching resumes; a
    /// surplus resume is clamped at zero rather than going negative.
    /// </summary>
    public void SuspendPostNotification()
    {
      _postSuspension++;
    }
    public void ResumePostNotification()
    {
      _postSuspension--;
      if (_postSuspension < 0)
        _postSuspension = 0;
    }
    public void SuspendVersionUpdate()
    {
      _versionSuspension++;
    }
    public void ResumeVersionUpdate()
    {
      _versionSuspension--;
      if (_versionSuspension < 0)
        _versionSuspension = 0;
    }

    public void Post(PostType postType, EditType editType)
    {
      if (_postSuspension == 0)
        NotifySubscribers(this.GetType(), new ProjectChangeData(postType, editType, this));
    }

    public Guid ResetID()
    {
      _id = System.Guid.NewGuid();
      touch();
      return _id;
    }

    /// <summary>
    /// Null entries are skipped. The list is walked with foreach, so a subscriber must not
    /// subscribe or unsubscribe on this object from inside Signal.
    /// </summary>
    public void NotifySubscribers(Type type, object data)
    {
      if(_subscribers != null && _subscribers.Count > 0)
      {
        foreach(SelroVik.ISubscriber subscriber in _subscribers)
        {
          if(subscriber != null)
            subscriber.Signal(this, type, data);
        }
      }
    }

    /// <summary>
    /// Duplicates are detected with the subscriber's equality, so each subscriber gets at most one
    /// signal per notification. Unsubscribe on an absent subscriber does nothing.
    /// </summary>
    public void Subscribe(SelroVik.ISubscriber subscriber)
    {
      if (!_subscribers.Contains(subscriber))
        _subscribers.Add(subscriber);
    }

    public void Unsubscribe(SelroVik.ISubscriber subscriber)
    {
      _subscribers.Remove(subscriber);
    }
  }

  [Serializable()]
  public class ProjectObject : BaseObject, ILabeled
  {
    /// <summary>
    /// Separate from the base identity; a value deserialized into it is moved into Id and then
    /// cleared, leaving the base field as the only identity.
    /// </summary>
    Guid _id;
    private bool _archived;
    private string _index = string.Empty;
    decimal _cost;
    private bool _overrideCalculatedCost;
    protected List<Label> _labels;
    protected SortedList<string, object> _customFields;
    /// <summary>
    /// Set by AddLabel just before List.Exists, so labelIdPredicate matches against the Id of the
    /// most recent AddLabel call.
    /// </summary>
    [NonSerializedAttribute()]
    Guid _labelFindId;

    public ProjectObject()
      : base(Guid.Empty)
    {
      _archived = false;
      _index = string.Empty;
      _cost = 0.0M;
      _overrideCalculatedCost = false;
      _labels = new List<Label>();
      _customFields = new SortedList<string, object>();
    }

    [OnDeserialized()]
    void OnDeserialized(StreamingContext context)
    {
      List<Label> labelsFound;
      if(_id != Guid.Empty)
      {
        Id = _id;
        _id = Guid.Empty;
      }
      if(null == _labels)
        _labels = new List<Label>();
      if(null == _customFields)
        _customFields = new SortedList<string, object>();

      if(null == _index)
        _index = string.Empty;

      // Stored labels are swapped for the manager's instances with the same Id, so records share
      // one object per label; ids the manager does not know are dropped without touching the
      // record.
      labelsFound = new List<Label>();
      foreach(Label label in _labels)
      {
        if(ProjectManager.Instance.Labels.ContainsKey(label.Id))
        {
          Label lbl = ProjectManager.Instance.Labels[label.Id];
          if(null != lbl)
          {
            labelsFound.Add(lbl);
          }
        }
      }
      _labels.Clear();
      _labels.AddRange(labelsFound);
    }

    public bool Archived
    {
      get
      {
        return _archived;
      }
      set
      {
        if (_archived != value)
        {
          _archived = value;

          touch();
        }
      }
    }

    public string Index
    {
      get
      {
        return _index;
      }
      set
      {
        if (_index != value)
        {
          _index = value;
          touch();
        }
      }
    }

    public decimal Cost
    {
      get
      {
        return _cost;
      }
      set
      {
        if (_cost != value)
        {
          _cost = value;
          touch();
        }
      }
    }

    /// <summary>
    /// Sorted list of custom fields
    /// </summary>
    public SortedList<string, object> CustomFields
    {
      get
      {
        if (null == _customFields)
          _customFields = new SortedList<string, object>();

        return _customFields;
      }
    }

    public bool OverrideCalculatedCost
    {
      get
      {
        return _overrideCalculatedCost;
      }
      set
      {
        if (_overrideCalculatedCost != value)
        {
          _overrideCalculatedCost = value;
          touch();
        }
      }
    }

    /// <summary>
    /// Joins label names with commas, then trims whitespace and trailing commas. Example: names Red
    /// and Blue give Red,Blue, which becomes Red,Blue. An empty list returns an empty string.
    /// </summary>
    public string GetLabelString()
    {
      string str;

      if (null == _labels)
        _labels = new List<Label>();

      if (_labels.Count == 0)
        return "";

      str = "";
      foreach (Label lbl in _labels)
      {
        str += lbl.Name;
        str += ",";
      }

      str = str.Trim();
      str = str.TrimEnd(new char[] { ',' });
      return str;
    }

    /// <summary>
    /// A predicate for Label searching.
    /// </summary>
    /// <param name="label"></param>
    /// <returns></returns>
    private bool labelIdPredicate(Label label)
    {
      if (label.Id == _labelFindId)
        return true;

      return false;
    }

    /// <summary>
    /// Acts only when the other object has a higher version or a later modification time. It then
    /// clears this object's labels and re-adds, through AddLabel, each target-manager label whose
    /// Id matches one on the other object. Each addition touches and posts, so merging three labels
    /// raises the version by three when not suspended; an empty source list clears the labels with
    /// no touch or post.
    /// </summary>
    protected void mergeLabels(ProjectObject projectObject, ProjectManager target, ProjectManager source)
    {
      List<Label> sourceLabels = projectObject.Labels;

      if (projectObject.Version > Version || projectObject.LastModified > LastModified)
      {
        Labels.Clear();
        foreach(Label lbl in sourceLabels)
        {
          Label label = target.Labels[lbl.Id];
          if(null != label)
          {
            AddLabel(label);
            label.Subscribe(target);
          }
        }
      }

    }
    /// <summary>
    /// Matches on Id, so a different instance with the same Id is not added twice; touch and Post
    /// run only when a label is actually added.
    /// </summary>
    public void AddLabel(Label label)
    {
      if (_labels == null)
        _labels = new List<Label>();

      _labelFindId = label.Id;
      if (!_labels.Exists(new Predicate<Label>(labelIdPredicate)))
      {
        _labels.Add(label);
        touch();
        Post(PostType.Record, EditType.Modify);
      }
    }

    /// <summary>
    /// Uses List.Contains, so it relies on Label's equality rather than the Id match that AddLabel
    /// uses.
    /// </summary>
    public bool HasLabel(Label label)
    {
      if (_labels == null)
        _labels = new List<Label>();

      if (_labels.Contains(label))
        return true;

      return false;
    }

    public List<Label> Labels
    {
      get
      {
        if (_labels == null)
          _labels = new List<Label>();

        return _labels;
      }
    }

    /// <summary>
    /// Touches and posts even when the label was not in the list; ClearLabels does the same on an
    /// already empty list.
    /// </summary>
    public void RemoveLabel(Label label)
    {
      if (_labels == null)
        _labels = new List<Label>();
      _labels.Remove(label);
      touch();
      Post(PostType.Record, EditType.Modify);
    }

    public void ClearLabels()
    {
      if (_labels == null)
        _labels = new List<Label>();
      _labels.Clear();
      touch();
      Post(PostType.Record, EditType.Modify);
    }
  }

  /// <summary>
  /// Defines a permission that has been granted, including the ID, the
  /// PermissionDefinition that matches and the PermissionType that has been
  /// granted.
  /// </summary>
  [Serializable()]
  public class Permission
  {
    private PermissionType _permissionType;
    private PermissionDefinition _permissionDefinition;
    private string _id;

    public Permission(string id, PermissionDefinition permissionDefinition, PermissionType permissionType)
    {
      _id = id;
      _permissionDefinition = permissionDefinition;
      _permissionType = permissionType;
    }

    /// <summary>
    /// Object's Id.
    /// </summary>
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        _id = value;
      }
    }

    /// <summary>
    /// The PermissionType that has been granted.
    /// </summary>
    public PermissionType PermissionType
    {
      get
      {
        return _permissionType;
      }
      set
      {
        _permissionType = value;
      }
    }
    /// <summary>
    /// The PermissionDefinition that this permission matches.
    /// </summary>
    public PermissionDefinition PermissionDefinition
    {
      get
      {
        return _permissionDefinition;
      }
      set
      {
        _permissionDefinition = value;
      }
    }

  }
}
