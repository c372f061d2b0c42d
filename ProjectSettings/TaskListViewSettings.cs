/*
 * Keeps a splitter distance per view in a string-keyed dictionary, with a static slot for a shared
 * settings object.
 */
using System;
using System.Collections.Generic;

namespace ProjectSettings
{
    [Serializable]
    public class ProjectTaskViewSetting
    {
        public int SplitterDistance = 0;

    }

    [Serializable]
    public class ProjectTaskViewSettings : BasicSettings
    {
        /// <summary>
        /// Starts null and nothing here assigns it, so readers must set or check it first.
        /// </summary>
        public static ProjectTaskViewSettings Instance = null;

        Dictionary<string, ProjectTaskViewSetting> _uiSettings;

        public ProjectTaskViewSettings()
            : base()
        {
            _uiSettings = new Dictionary<string, ProjectTaskViewSetting>();
        }

        public Dictionary<string, ProjectTaskViewSetting> UiSettings
        {
            get { return _uiSettings; }
            set { _uiSettings = value; }
        }
    }
}
