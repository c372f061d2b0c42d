/*
 * Carries the selections for a task report query: lists of projects, milestones and tasks, a label
 * list and string options keyed by name. The lists and options are created empty and exposed by
 * reference, so callers fill them in place.
 */
using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
  /// <summary>
  /// Parameter object for task report queries.
  /// </summary>
  public class TaskQueryParameter
  {
    private List<Project> _projects;
    private List<Milestone> _milestones;
    private List<ProjectLib.Task> _tasks;
    /// <summary>
    /// Not created by the constructor, so Labels returns null until a caller assigns it.
    /// </summary>
    private LabelList _labels;
    private SortedList<string, string> _options;

    /// <summary>
    /// Constructor.
    /// </summary>
    public TaskQueryParameter()
    {
      _projects = new List<Project>();
      _milestones = new List<Milestone>();
      _tasks = new List<ProjectLib.Task>();
      _options = new SortedList<string, string>();
    }

    /// <summary>
    /// Projects
    /// </summary>
    public List<Project> Projects
    {
      get
      {
        return _projects;
      }
    }

    /// <summary>
    /// Milestones
    /// </summary>
    public List<Milestone> Milestones
    {
      get
      {
        return _milestones;
      }
    }

    /// <summary>
    /// Tasks
    /// </summary>
    public List<ProjectLib.Task> Tasks
    {
      get
      {
        return _tasks;
      }
    }

    /// <summary>
    /// Labels
    /// </summary>
    public LabelList Labels
    {
      get
      {
        return _labels;
      }
      set
      {
        _labels = value;
      }
    }

    public SortedList<string, string> Options
    {
      get
      {
        return _options;
      }
    }
  }
}
