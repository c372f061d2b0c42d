using System;
using System.Windows.Forms;

namespace ProjectLib
{
    /// <summary>
    /// Asks for a user name and password when a project file with users is loaded or imported, and
    /// logs the matching user of that file in.
    /// </summary>
    public partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
            TSGlobalize.Localizer.Instance.TranslateControls(this);
        }

        private ProjectManager _manager;
        /// <summary>
        /// The manager of the file whose users are checked.
        /// </summary>
        public ProjectManager Manager
        {
            set { _manager = value; }
            get { return _manager; }
        }

        private string _loginPath;
        /// <summary>
        /// The file being logged into; shown on the form.
        /// </summary>
        public string LoginPath
        {
            set
            {
                _loginPath = value;
                labelPath.Text = value;
            }
            get { return _loginPath; }
        }

        private User _user;
        /// <summary>
        /// The authenticated user of the file after OK; null otherwise.
        /// </summary>
        public User User
        {
            get { return _user; }
        }

        /// <summary>
        /// Closes with OK only when the manager knows the user name and password; otherwise the
        /// form stays open for another try.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            User login = new User();
            login.UserName = textBoxUserName.Text;
            login.Password = textBoxPassword.Text;

            _user = (null != _manager) ? _manager.AuthenticateUser(login) : null;
            if (null == _user)
            {
                MessageBox.Show(this, TSGlobalize.Localizer.Instance.Translate("Unknown user name or wrong password."), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
