/*
 * Lets the user pick a project file, loads it through a file-backed store, and merges the loaded
 * manager into the given one. The target manager and the file name are kept in fields before
 * loading. The load raises store_ProjectManagerLoaded, which reads those fields to reuse the
 * current login or to prompt for one.
 */
using System.Windows.Forms;
using ProjectLib;
using ProjectSources;

namespace ProjectLib {
	public class ProjectMergeImporter : IProjectImporter {

		public string Name {
			get {
				return "and Merge Tool";
			}
		}

		public bool Licensed {
			get {
				return true;
			}
		}

		public string DefaultPath {
			set {
				_defaultPath = value;
			}
		}

		public bool Import(ProjectManager manager) {
			bool importSuccess = false;
			if(manager != null) {

				OpenFileDialog openFD = new OpenFileDialog();
				openFD.DefaultExt="*.pmd";
				openFD.AddExtension=true;
				openFD.Filter="Project Manager|*.pmd;*.dat";
				openFD.Title = "Import and Merge a Project File";
				openFD.RestoreDirectory = true;
				openFD.InitialDirectory = _defaultPath;
				if(openFD.ShowDialog() == DialogResult.OK) {
					// Must be set before LoadProject, because the login handler reads its
					// LoggedInUser.
					_manager = manager;
					IProjectStore store = new FileProjectStore();
					ProjectSources.FileProjectSource source = new FileProjectSource();
					source.FileName = openFD.FileName;
					store.ProjectManagerLoaded += new ProjectLoadedEvent(store_ProjectManagerLoaded);
					store.Source = source;
					_fileName = openFD.FileName;
					ProjectManager newMan = store.LoadProject();
					LockInformation li = store.LockInfo;
					// Unlock is called with the store's own lock info straight after loading,
					// before the merge.
					store.Unlock(li,true);
					if(newMan != null) {
						ProjectMergeManager mergeMan = new ProjectMergeManager();
						mergeMan.Merge(newMan,manager);
					}
					// Reported as success once a file was chosen, whether or not anything was
					// merged.
					importSuccess = true;
				}
			}
			return importSuccess;
		}

		/// <summary>
		/// Sets success through the ref parameter. It is true at once when no login is required.
		/// Otherwise the current user is authenticated, or the login form is shown, and a failed
		/// first attempt leads to one more login form before the message.
		/// </summary>
		private void store_ProjectManagerLoaded(IProjectStore store, ProjectManager manager, ref bool success) {
			success = false;
			if(manager.RequiresLogin) { //Show log in form if project requires login to access
				if(_manager.LoggedInUser != null) {
					User user = manager.AuthenticateUser(_manager.LoggedInUser);
					if(user != null) {
						success = true;
					}
				}
				else {
					FormLogin frmLogin = new FormLogin();
					frmLogin.Manager = manager;
					frmLogin.LoginPath = _fileName;
					if(frmLogin.ShowDialog() == DialogResult.OK) {
						success = true;
					}
				}
				if(!success) {
					FormLogin frmLogin = new FormLogin();
					frmLogin.Manager = manager;
					frmLogin.LoginPath = _fileName;
					if(frmLogin.ShowDialog() == DialogResult.OK) {
						success = true;
					}
				}
			}
			else {
				success = true;
			}
			if(!success)
				MessageBox.Show("Successful login is required to import this file.");
		}

		#region Private Data Members
		private string _defaultPath = string.Empty;
		private ProjectManager _manager;
		private string _fileName;
		#endregion Private Data Members

	}
}
