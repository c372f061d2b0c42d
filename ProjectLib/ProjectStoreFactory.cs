/*
 * Finds IProjectStore implementations by loading each .dll in a folder, creating one instance of
 * each implementing type and keying it by its full type name. Load() reads StorePath, falling back
 * to the current directory while StorePath is empty. Each load clears the earlier entries first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ProjectLib
{
	public class ProjectStoreFactory
	{
		public ProjectStoreFactory()
		{
			_stores = new Dictionary<string, IProjectStore>();
		}

		public static string		StorePath = string.Empty;

		public void Load(string path)
		{
			loadStores(path);
		}

		public void Load()
		{
			loadStores();
		}

		private void loadStores()
		{
			string path = string.Empty;
			if (StorePath == string.Empty)
				path = System.IO.Directory.GetCurrentDirectory();
			else
				path = StorePath;

			loadStores(path);
		}

		private void loadStores(string path)
		{
			string[] files = Directory.GetFiles(path, "*.dll");
			_stores.Clear();
			foreach (string file in files)
			{
				// A file that cannot be loaded, or whose types cannot all load, is skipped.
				Assembly assembly;
				Type[] types;
				try
				{
					assembly = Assembly.LoadFrom(file);
					types = assembly.GetTypes();
				}
				catch
				{
					continue;
				}

				foreach (Type type in types)
				{
					// The interface is matched by its name only.
					if (null != type.GetInterface("IProjectStore"))
					{
						try
						{
							IProjectStore store = (IProjectStore)Activator.CreateInstance(type);
							if (store != null)
							{
								// A second type with the same full name makes Add throw, and the
								// empty catch keeps the first one loaded.
								_stores.Add(store.GetType().ToString(), store);
							}
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// The key must be the store's full type name; an unknown name gives null.
		/// </summary>
		public IProjectStore GetProjectStore(string store)
		{
			IProjectStore retval = null;

			if (_stores.ContainsKey(store))
			{
				retval = _stores[store];
			}

			return retval;
		}


		private Dictionary<string, IProjectStore> _stores;
	}
}
