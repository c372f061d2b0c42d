using System;
using System.Collections.Generic;
using System.Reflection;
using ProjectLib;

namespace ProjectSources
{
    /// <summary>
    /// Builds one instance of each IProjectSource implementation found in the DLLs of the current
    /// directory, keyed by type.
    /// </summary>
    public class ProjectSourceHelper
    {
        #region Constructors...

        public ProjectSourceHelper()
        {
            _sourceTypes = new Dictionary<Type, IProjectSource>();
            loadSourceTypes();
        }

        #endregion

        #region Properties...

        private Dictionary<Type, IProjectSource> _sourceTypes;

        public Dictionary<Type, IProjectSource> SourceTypes
        {
            get
            {
                return _sourceTypes;
            }
            set
            {
                _sourceTypes = value;
            }
        }

        #endregion

        #region Methods...

        /// <summary>
        /// Searches the process working directory, which need not be the application folder.
        /// </summary>
        private void loadSourceTypes()
        {
            //get the current directory
            string curdir = System.IO.Directory.GetCurrentDirectory();

            //get all the dlls in the directory
            string[] files = System.IO.Directory.GetFiles(curdir, "*.dll");

            //loop through the files
            foreach (string fname in files)
            {
                Assembly a;
                Type[] types;
                try
                {
                    //load the assembly
                    a = Assembly.LoadFrom(fname);

                    //get the types in the assembly
                    types = a.GetTypes();
                }
                //a file that cannot be loaded, or whose types cannot all load, is skipped
                catch { continue; }

                //loop through the types
                foreach (Type t in types)
                {
                    //if the type implements the IProjectSource interface then instantiate the type and add it to the source types list
                    if (!(t.GetInterface("IProjectSource") == null))
                    {
                        // Abstract types, types without a parameterless constructor and duplicate
                        // keys throw here and are skipped.
                        try
                        {
                            IProjectSource source = (IProjectSource)Activator.CreateInstance(t);
                            if (!(null == source))
                            {
                                _sourceTypes.Add(t, source);
                            }
                        }
                        catch { }
                    }
                }
            }
        }        
        
        #endregion
    }
}
