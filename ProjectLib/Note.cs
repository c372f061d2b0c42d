/*
 * A dated note attached to a project by ProjectId, with a name and description. Null name or
 * description is turned into an empty string: after deserialization and on reading Description.
 * ToString builds a one-line, date-prefixed summary. ReportData exposes the description as a
 * single report column. Clone, Imitate, Merge and Reset copy or clear different parts of the note,
 * with labels handled through mergeLabels and Labels.
 */
namespace ProjectLib
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using TSGlobalize;


    [Serializable]
    public class Note : ProjectObject, IReportable, ICloneable, IImitatable, IMergeable, IResetable
    {
        private Guid _projectId;
        private string _name;
        private string _description;

        public Note()
            : base()
        {
        }

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            try
            {
                // A name that deserialized as null becomes empty, so callers can use it without
                // null checks.
                if (null == _name) _name = "";
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        public string Name
        {
            get { return _name; }
            set { 
                if (_name != value)
                {
                    _name = value;
                    touch();
                }
            }
        }

        public string Description
        {
            get 
            {
                // A null description is replaced by an empty string on first read. Later code can
                // then take its Length or call GetType.
                if (null == _description) _description = "";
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

        public Guid ProjectId
        {
            get { return _projectId; }
            set 
            {
                if (_projectId != value)
                {
                    _projectId = value;
                    touch();
                }
            }
        }

        public override string ToString()
        {
            string desc;
            // Reading through Description first guarantees _description is non-null below. For
            // example, a 100-character description becomes its first 80 characters plus "...", 83
            // in all.
            if (Description.Length > 80)
                desc = _description.Substring(0, 80) + "...";
            else
                desc = _description;

            // replace carraige returns with spaces
            desc = desc.Replace('\r', ' ');
            // Each CR and LF becomes one space, so "a\r\nb" turns into "a  b" with two spaces. The
            // date part follows the current culture's short date format.
            desc = desc.Replace('\n', ' ');
            return CreatedOn.ToShortDateString() + " - " + desc;
        }

        #region IReportable Members

        public List<ReportData> ReportData()
        {
            ReportData data;

            List<ReportData> reports = new List<ReportData>();

            // The four-argument constructor makes the column reportable with width 100 and value
            // type string. Description is never null here, so the GetType call inside that
            // constructor cannot fail.
            data = new ReportData(
                    /* Title */     "Description", 
                    /* Property */  "Description",
                    /* Data */      Description,
                                    Description);
            reports.Add(data);
            
            return reports;
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // Only name and description are copied. ProjectId, labels and Version stay at the new
            // note's defaults.
            Note nnote = new Note();

            nnote._name = _name;
            nnote._description = _description;

            return nnote;
        }

        #endregion

        #region IImitatable Members

        public void Imitate(object sourceObject, ProjectManager target, ProjectManager source)
        {
            // Unlike Clone, this also copies ProjectId and Version and merges labels. Non-Note
            // sources are ignored.
            if (sourceObject is Note)
            {
                Note noteObject = sourceObject as Note;
                _projectId = noteObject._projectId;
                _name = noteObject._name;
                _description = noteObject._description;
                mergeLabels(noteObject, target, source);
                Version = noteObject.Version;
                Touch();
            }
        }

        #endregion

        #region IMergeable Members

        public void Merge(object sourceObject, ProjectManager target, ProjectManager source, MergeResult mergeResult)
        {
            // Only labels are merged; this note's name, description and ProjectId are kept.
            if (sourceObject is Note)
            {
                Note noteObject = sourceObject as Note;
                mergeLabels(noteObject, target, source);
            }
        }

        #endregion

        public void Reset(ProjectManager manager)
        {
            // Gives the note a new id through ResetID and drops all labels, while keeping name,
            // description and ProjectId.
            ResetID();
            Labels.Clear();
        }
    }
}
