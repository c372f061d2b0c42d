/*
 * Keeps a keyed catalog of the permissions the application checks. PermissionDefinition is a plain
 * record of key, display name, description, group and order, and PermissionDefinitions holds them
 * in a SortedList keyed by that key. setupDefinitions runs on construction and again after
 * deserialization. It adds any built-in key that is missing and overwrites the text, group and
 * order of those present, so a loaded catalog ends up with the current built-in wording while
 * other stored keys are kept. Callers look one up by key or take a sorted copy of all.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ProjectLib
{
  /// <summary>
  /// Defines a applicable permission that is checked when evaluating
  /// a Permission object.
  /// </summary>
  [Serializable()]
  public class PermissionDefinition
  {
    /// <summary>
    /// Key doubles as the dictionary key in PermissionDefinitions; changing it on a stored
    /// definition does not re-key the entry.
    /// </summary>
    private string _key;
    private string _name;
    private string _description;
    private string _group;
    /// <summary>
    /// Built-in values are 0 for Administrative, 10 for Functional and 20 for Data, so all
    /// definitions in one group share an order.
    /// </summary>
    private int _order;

    /// <summary>
    /// User defined key value.
    /// </summary>
    public string Key
    {
      get
      {
        return _key;
      }
      set
      {
        _key = value;
      }
    }

    /// <summary>
    /// Name that can be used to display the permission.
    /// </summary>
    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        _name = value;
      }
    }

    /// <summary>
    /// Description that can be used to describe the permission.
    /// </summary>
    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        _description = value;
      }
    }

    /// <summary>
    /// Group that can be used to classify permissions.
    /// </summary>
    public string Group
    {
      get
      {
        return _group;
      }
      set
      {
        _group = value;
      }
    }

    /// <summary>
    /// Display order for sorting.
    /// </summary>
    public int Order
    {
      get
      {
        return _order;
      }
      set
      {
        _order = value;
      }
    }
  }

  /// <summary>
  /// Manages permission definitions to support user based customization in the application.
  /// </summary>
  [Serializable()]
  public class PermissionDefinitions
  {
    /// <summary>
    /// Keys are unique and Add throws on a duplicate, which is why setupDefinitions checks
    /// ContainsKey before adding.
    /// </summary>
    private SortedList<string, PermissionDefinition> _definitions;

    /// <summary>
    /// The catalog holds every built-in definition as soon as the constructor returns; no separate
    /// initialisation call is needed.
    /// </summary>
    public PermissionDefinitions()
    {
      _definitions = new SortedList<string, PermissionDefinition>();
      setupDefinitions();
    }

    /// <summary>
    /// Running setup here means a catalog saved with fewer keys gains the missing ones, and current
    /// built-in text replaces the saved text.
    /// </summary>
    [OnDeserialized()]
    internal void OnDeserialized(StreamingContext context)
    {
      setupDefinitions();
    }

    /// <summary>
    /// Uses the SortedList indexer, so an unknown key throws KeyNotFoundException and a null key
    /// throws ArgumentNullException rather than returning null.
    /// </summary>
    public PermissionDefinition GetDefinition(string key)
    {
      return _definitions[key];
    }

    #region Permission defintions
    /// <summary>
    /// Each entry follows the same add-or-refresh pattern. Example: a saved catalog holding
    /// edit_tasks with an old name keeps the same object but gets Edit Tasks, its description, Data
    /// and 20 written over it.
    /// </summary>
    private void setupDefinitions()
    {
      // Administrative
      // -------------------------------------------------------
      if (!_definitions.ContainsKey("edit_permissions"))
        addDefinition("edit_permissions", "Users and Roles", "Ability to manage Users and Roles.", "Administrative", 0);
      else
      {
        // Updates the existing object in place, so references already held elsewhere see the new
        // text.
        _definitions["edit_permissions"].Name = "Users and Roles";
        _definitions["edit_permissions"].Description = "Ability to manage Users and Roles.";
        _definitions["edit_permissions"].Group = "Administrative";
        _definitions["edit_permissions"].Order = 0;
      }
      if (!_definitions.ContainsKey("edit_roles"))
        addDefinition("edit_roles", "Roles", "Ability to manage Roles.", "Administrative", 0);
      else
      {
        _definitions["edit_roles"].Name = "Roles";
        _definitions["edit_roles"].Description = "Ability to manage Roles.";
        _definitions["edit_roles"].Group = "Administrative";
        _definitions["edit_roles"].Order = 0;
      }
      if (!_definitions.ContainsKey("edit_users"))
        addDefinition("edit_users", "Users", "Ability to manage Users.", "Administrative", 0);
      else
      {
        _definitions["edit_users"].Name = "Users";
        _definitions["edit_users"].Description = "Ability to manage Users.";
        _definitions["edit_users"].Group = "Administrative";
        _definitions["edit_users"].Order = 0;
      }
      if (!_definitions.ContainsKey("edit_settings"))
        addDefinition("edit_settings", "Edit Settings", "Ability to edit application settings.", "Administrative", 0);
      else
      {
        _definitions["edit_settings"].Name = "Edit Settings";
        _definitions["edit_settings"].Description = "Ability to edit application settings.";
        _definitions["edit_settings"].Group = "Administrative";
        _definitions["edit_settings"].Order = 0;
      }
      if (!_definitions.ContainsKey("edit_securitysettings"))
        addDefinition("edit_securitysettings", "Edit Security Settings", "Ability to edit security configuration settings.", "Administrative", 0);
      else
      {
        _definitions["edit_securitysettings"].Name = "Edit Security Settings";
        _definitions["edit_securitysettings"].Description = "Ability to edit security configuration settings.";
        _definitions["edit_securitysettings"].Group = "Administrative";
        _definitions["edit_securitysettings"].Order = 0;
      }
      if (!_definitions.ContainsKey("global_clockout"))
        addDefinition("global_clockout", "Clock Out Globally", "Ability to clock out all Projects and Tasks.", "Administrative", 0);
      else
      {
        _definitions["global_clockout"].Name = "Clock Out Globally";
        _definitions["global_clockout"].Description = "Ability to clock out all Projects and Tasks.";
        _definitions["global_clockout"].Group = "Administrative";
        _definitions["global_clockout"].Order = 0;
      }

      // Functional
      // -------------------------------------------------------
      if (!_definitions.ContainsKey("imports"))
        addDefinition("imports", "Import Data", "Ability to import data.", "Functional", 10);
      else
      {
        _definitions["imports"].Name = "Import Data";
        _definitions["imports"].Description = "Ability to import data.";
        _definitions["imports"].Group = "Functional";
        _definitions["imports"].Order = 10;
      }
      if (!_definitions.ContainsKey("exports"))
        addDefinition("exports", "Export Data", "Ability to export data.", "Functional", 10);
      else
      {
        _definitions["exports"].Name = "Export Data";
        _definitions["exports"].Description = "Ability to export data.";
        _definitions["exports"].Group = "Functional";
        _definitions["exports"].Order = 10;
      }
      if (!_definitions.ContainsKey("reports"))
        addDefinition("reports", "Run Reports", "Ability to run reports.", "Functional", 10);
      else
      {
        _definitions["reports"].Name = "Run Reports";
        _definitions["reports"].Description = "Ability to run reports.";
        _definitions["reports"].Group = "Functional";
        _definitions["reports"].Order = 10;
      }

      // Data
      // -------------------------------------------------------
      if (!_definitions.ContainsKey("edit_projects"))
        addDefinition("edit_projects", "Edit Projects", "Ability to edit Projects.", "Data", 20);
      else
      {
        // Projects, milestones, tasks, tags and notes each get their own edit permission in the
        // Data group.
        _definitions["edit_projects"].Name = "Edit Projects";
        _definitions["edit_projects"].Description = "Ability to edit Projects.";
        _definitions["edit_projects"].Group = "Data";
        _definitions["edit_projects"].Order = 20;
      }
      if (!_definitions.ContainsKey("edit_milestones"))
        addDefinition("edit_milestones", "Edit Milestones", "Ability to edit Milestones.", "Data", 20);
      else
      {
        _definitions["edit_milestones"].Name = "Edit Milestones";
        _definitions["edit_milestones"].Description = "Ability to edit Milestones.";
        _definitions["edit_milestones"].Group = "Data";
        _definitions["edit_milestones"].Order = 20;
      }
      if (!_definitions.ContainsKey("edit_tasks"))
        addDefinition("edit_tasks", "Edit Tasks", "Ability to edit Tasks.", "Data", 20);
      else
      {
        _definitions["edit_tasks"].Name = "Edit Tasks";
        _definitions["edit_tasks"].Description = "Ability to edit Tasks.";
        _definitions["edit_tasks"].Group = "Data";
        _definitions["edit_tasks"].Order = 20;
      }
      if (!_definitions.ContainsKey("edit_tags"))
        addDefinition("edit_tags", "Edit Tags", "Ability to edit Tags.", "Data", 20);
      else
      {
        _definitions["edit_tags"].Name = "Edit Tags";
        _definitions["edit_tags"].Description = "Ability to edit Tags.";
        _definitions["edit_tags"].Group = "Data";
        _definitions["edit_tags"].Order = 20;
      }
      if (!_definitions.ContainsKey("edit_notes"))
        addDefinition("edit_notes", "Edit Notes", "Ability to edit Notes.", "Data", 20);
      else
      {
        _definitions["edit_notes"].Name = "Edit Notes";
        _definitions["edit_notes"].Description = "Ability to edit Notes.";
        _definitions["edit_notes"].Group = "Data";
        _definitions["edit_notes"].Order = 20;
      }
    }

    /// <summary>
    /// Builds a fresh definition and adds it under its key; setupDefinitions calls it only after
    /// ContainsKey has returned false.
    /// </summary>
    private void addDefinition(string key, string name, string description, string group, int order)
    {
      PermissionDefinition def = new PermissionDefinition();
      def.Key = key;
      def.Name = name;
      def.Description = description;
      def.Group = group;
      def.Order = order;

      // Stored under def.Key, which equals the key argument here.
      _definitions.Add(def.Key, def);
    }
    #endregion

    /// <summary>
    /// Returns a new list on each call, so adding or removing items does not change the catalog,
    /// though the definitions in it are the same shared objects.
    /// </summary>
    public List<PermissionDefinition> Definitions
    {
      get
      {
        // Copies the values first so the sort does not touch the SortedList itself.
        List<PermissionDefinition> defs = new List<PermissionDefinition>(_definitions.Values);
        // Order comes from GenericPermissionDefinitionComparer, not from the SortedList key order.
        defs.Sort(new GenericPermissionDefinitionComparer());
        return defs;
      }
    }
  }

}
