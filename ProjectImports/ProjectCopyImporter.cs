/*
 * Lets the user pick a project file, loads it through a file-backed store, and copies the
 * projects, roles, users and labels chosen in a selection form into the given manager. Import
 * saves the target manager and the file name in fields before loading. The load raises
 * store_ProjectManagerLoaded, which reads those fields to reuse the current login or to prompt for
 * one.
 */
using System.Windows.Forms;
using ProjectLib;
using ProjectSources;

namespace ProjectLib {
	public class ProjectCopyImporter : IProjectImporter {

		public string Name {
			get {
				return "a Template .pmd File";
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
				openFD.Title = "Import and Copy Project File";
				openFD.RestoreDirectory = true;
				openFD.InitialDirectory = _defaultPath;
				if(openFD.ShowDialog() == DialogResult.OK) {

					// Must be set before LoadProject, because the login handler reads this
					// manager's LoggedInUser.
					_manager = manager;

					IProjectStore store = new FileProjectStore();
					ProjectSources.FileProjectSource source = new FileProjectSource();
					source.FileName = openFD.FileName;
					store.ProjectManagerLoaded += new ProjectLoadedEvent(store_ProjectManagerLoaded);
					store.Source = source;
					_fileName = openFD.FileName;
					ProjectManager newMan = store.LoadProject();
					LockInformation li = store.LockInfo;
					// Unlock gets the store's own lock info straight after loading, before any
					// copying starts.
					store.Unlock(li,true);

					// A null result copies nothing, yet the import is still reported as done.
					if(newMan != null) {
						FormProjectImportSelect frmProjSel = new FormProjectImportSelect();
						frmProjSel.Manager = newMan;
						if(frmProjSel.ShowDialog() == DialogResult.OK) {
							ProjectCopyManager copyMan = new ProjectCopyManager();
							copyMan.Copy(newMan,frmProjSel.SelectedProjects,manager,frmProjSel.Roles,frmProjSel.Users,frmProjSel.Labels,frmProjSel.Projects);
						}
					}
					// True whenever a file was chosen, even if loading failed or the selection
					// form was cancelled.
					importSuccess = true;
				}
			}
			return importSuccess;
		}

		/// <summary>
		/// Passes the outcome back through the ref parameter success. A project without login
		/// passes at once. Otherwise a logged-in user is authenticated against the loaded project,
		/// or the login form is shown, and any failed first try gets one more login form before the
		/// warning.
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
