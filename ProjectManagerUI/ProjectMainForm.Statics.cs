/*
 * Holds static state shared by every main form instance (the active project source, the list of
 * sources, a trial flag, a client identifier and the logged-in user), defaulting to null, empty or
 * true until assigned.
 */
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
        public static IProjectSource _source = null;
        public static List<IProjectSource> _sources = null;
        /// <summary>
        /// Starts true, so trial mode holds until code sets it to false.
        /// </summary>
        public static bool Trial = true;
        public static Guid ClientID = Guid.Empty;
        /// <summary>
        /// Null until a user is assigned, so readers must handle that case.
        /// </summary>
        public static User LoggedInUser = null;
    }
}
