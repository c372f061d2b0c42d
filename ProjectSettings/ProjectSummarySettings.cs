/*
 * Defines named project summary pages, kept in a Guid-keyed dictionary that starts with one
 * visible main page. It also holds static globals for service addresses and two settable
 * credential strings. Each service address is built once, when the class is first used, by
 * appending a page name to the home address.
 */
using System;
using System.Collections.Generic;

using System.Security.Cryptography;

namespace ProjectSettings
{
    [Serializable]
    public class ProjectSummaryDefinition
    {
        public Guid Id;

        public string Name;

        public bool Visible;

        /// <summary>
        /// The display text is Name, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        public string Index1 = "";
        public string Index2 = "";
        public string Index3 = "";
        public string Index4 = "";
    }

    [Serializable]
    public class ProjectSummarySettings : BasicSettings
    {
        private Dictionary<Guid, ProjectSummaryDefinition> _summaries;

        /// <summary>
        /// The main page uses Guid.Empty as its key, so any other definition needs a different Id,
        /// because Add throws on a key that is already present.
        /// </summary>
        public ProjectSummarySettings() : base()
        {
            _summaries = new Dictionary<Guid, ProjectSummaryDefinition>();

            ProjectSummaryDefinition mainDef = new ProjectSummaryDefinition();
            mainDef.Id = Guid.Empty;
            mainDef.Name = "Main Page";
            mainDef.Visible = true;

            _summaries.Add(mainDef.Id, mainDef);
        }

        public Dictionary<Guid, ProjectSummaryDefinition> Summaries
        {
            get { return _summaries; }
            // Assigning a new dictionary drops the seeded main page unless the new one contains
            // it.
            set { _summaries = value; }
        }

    }

    public class ProjectSettingsGlobals
    {
        private static string _homeURL = "http://www.taskplanner.example/";

        public static string HomeURL
        {
            get { return _homeURL; }
        }

        /// <summary>
        /// Static initializers run in textual order, so _homeURL must stay above this line. If it
        /// were moved below, HomeURL would read null here and the address would lose its base.
        /// </summary>
        private static string _orderURL = HomeURL + "OrderService.asmx";

        public static string OrderURL
        {
            get { return _orderURL; }
        }

        private static string _siteURL = HomeURL + "SiteService.asmx";

        public static string SiteURL
        {
            get { return _siteURL; }
        }

        private static string _supportURL = HomeURL + "Support.aspx";

        public static string SupportURL
        {
            get { return _supportURL; }
        }

        private static string _password = "";

        public static string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private static string _securityKey = "";

        public static string SecurityKey
        {
            get { return _securityKey; }
            set { _securityKey = value; }
        }
    }
}
