using System;
using System.Collections.Generic;
using System.Resources;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using ProjectLib;
using TSControls;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using ProjectConnectionSettings;
using ProjectManagerUI;
using ProjectPlugins;
using ProjectSecurity;
using ProjectSources;
using ProjectUserControls;
using SettingsLib;
using TSGlobalize;
using SelroVik;

namespace ProjectManagerUI
{
    public partial class ProjectMainForm : Form, ISubscriber
    {
        /// <summary>
        /// These statics are shared by every form instance in the process.
        /// </summary>
        public static IProjectSource _source = null;
        public static List<IProjectSource> _sources = null;
        public static bool Trial = true;
        public static Guid ClientID = Guid.Empty;
        public static User LoggedInUser = null;

        private void ProjectStore_ProjectStoreConnectionRestored(object sender, EventArgs e)
        {
            // The first lambda is the retry on the UI thread: it calls this same handler again, so
            // the handler must stay safe to run twice in a row when marshalled.
            SafeInvokeAction(() => ProjectStore_ProjectStoreConnectionRestored(sender, e),
                delegate
                    {
                        statusStrip1.BackgroundImage = null;
                        // Resending local changes runs on the thread pool so the UI thread stays
                        // free. It must not touch controls directly.
                        ThreadPool.QueueUserWorkItem(delegate{ManuallyCaptureLocalChanges();});
                    });
        }

        private void ProjectStore_ProjectStoreConnectionLost(object sender, EventArgs e)
        {
            SafeInvokeAction(() => ProjectStore_ProjectStoreConnectionLost(sender, e),
                delegate { statusStrip1.BackgroundImage = Resources.warning; });
        }

        /// <summary>
        /// Store notifications can arrive off the UI thread. They are re-entered on it before
        /// HandleStoreNotification runs.
        /// </summary>
        void manager_ProjectDataChanged(Guid id, long internalVersion, PostType postType, EditType editType, object data)
        {
            SafeInvokeAction(() => manager_ProjectDataChanged(id, internalVersion, postType, editType, data),
                delegate { HandleStoreNotification(id, internalVersion, postType, editType, data); });
        }
    }
}
