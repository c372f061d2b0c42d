/*
 * An attachment that stores a path or link plus a description. SetData edits the path through a
 * modal LinkAttachmentForm. GetData opens the path with Process.Start and shows a message box if
 * that throws. Clone, Duplicate and Imitate copy the description and path, differing in whether
 * base fields such as Version travel too.
 */
namespace ProjectLib
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using TSGlobalize;
    using SelroVik;

    [Serializable]
	public class LinkAttachment : BaseObject, IAttachment, ICloneable, IImitatable, IDuplicatable
    {
		string _description;
		string _linkPath = string.Empty;

		public LinkAttachment() : base (Guid.Empty)
        {
        }

		[OnDeserialized]
		internal void OnDeserialized(StreamingContext context)		
		{
        }

		public Guid Id
		{
			get { return base.Id; }
        }

		public long Version
		{
			get { return base.Version; }
			set { base.Version = value; }
        }

        public void Subscribe(ProjectManager manager)
        {
            base.Subscribe(manager);
        }


        public bool IsMergeable()
        {
            return true;
        }


        public object ResetData(ProjectManager source, ProjectManager target)
        {
            return null;
        } //NOT SUPPORTED

        
        public bool SetData(object data)
        {
            // The dialog starts from the current path. Only OK replaces the path, calls touch()
            // and returns true; any other result leaves the path unchanged and returns false.
            LinkAttachmentForm attachmentForm = new LinkAttachmentForm();
            attachmentForm.Path = _linkPath;
            if (attachmentForm.ShowDialog() == DialogResult.OK)
            {
                _linkPath = attachmentForm.Path;
                touch();
                return true;
            }
            
            return false;
        }

        public object ResetData(object source)
        {
            return null;
        }

        public object GetData()
        {
            // Any exception from Process.Start, such as a missing target, is caught and reported
            // with a message box. The method returns null either way.
            try
            {
                Process.Start(_linkPath);
            }
            catch
            {
                MessageBox.Show("Attachment is not available.");
            }
            return null;
        }

        public void SetSource(IProjectSource source)
        {}

        public bool SourceSupported(IProjectSource currentSource)
        {
            return true;
        }

        public bool DeleteData()
        {
            return true;
        }

        public string Name
        {
            // Fixed for every link attachment, whatever the path.
            get { return "Shortcut"; }
        }

        public string DataString
        {
            get { return _linkPath; }
        }

        public string Description
		{
			get { return _description; }
			set { 
				if (_description != value)
				{
					_description = value; 
					touch();
				}
			}
		}


        public object Clone()
        {
            // Produces a new instance through the public constructor and copies only description
            // and path. Version and other base state are not copied.
            LinkAttachment link = new LinkAttachment();
            link._description = _description;
            link._linkPath = _linkPath;

            return link;
        }

        public object Duplicate()
        {
            // A shallow copy that also carries every base field, including Id and Version.
            return MemberwiseClone();
        }

        /// <summary>
        /// Sources that are not a LinkAttachment are ignored. For a match, description, path and
        /// Version are copied before Touch() is called.
        /// </summary>
        public void Imitate(object sourceObject, ProjectManager target, ProjectManager source)
        {
            if (sourceObject is LinkAttachment)
            {
                LinkAttachment linkObject = sourceObject as LinkAttachment;
                _description = linkObject._description;
                _linkPath = linkObject._linkPath;
                Version = linkObject.Version;
                Touch();
            }
        }
    }
}
