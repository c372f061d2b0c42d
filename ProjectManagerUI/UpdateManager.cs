/*
 * Asks a web service for the latest version of this product and compares it with the file version
 * of the running assembly. CheckForUpdate first probes the Url with a plain web request, then
 * calls SiteService at the same Url and reads the first row of the returned DataSet.
 */
using System;

using System.Reflection;
using System.Net;
using System.Data;
using ProjectSecurity;

namespace ProjectManagerUI
{
	public class UpdateResults
	{
		public string CurrentVersion;
		public string FileVersion;
		public ResultType Result;
		public bool NotifyAllTypes;
	}

	public class UpdateManager
	{
		string _url = "";
		public string Url
		{
			get { return _url; }
			set { _url = value; }
		}
		/// <summary>
		/// Any exception from the request or the response counts as no connection; the response is
		/// closed at once because only reachability matters.
		/// </summary>
		private bool IsConnectionAvailable()
		{
			bool result = true;

			Uri uri = new Uri( _url);
			WebRequest req = WebRequest.Create( uri);
			try
			{
				WebResponse resp = req.GetResponse();
				resp.Close();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns null when the probe fails, when there is no table or row, or when VersionString
		/// is empty; otherwise CurrentVersion holds the server string and FileVersion the
		/// assembly's.
		/// </summary>
		public UpdateResults CheckForUpdate()
		{
			UpdateResults results = null;

			if (!IsConnectionAvailable()) return null;

			SiteService svc = new SiteService();
			svc.Url = this._url;
			DataSet ds = svc.GetLatestVersion( ProjectMainForm.Product, ProjectMainForm.Major);
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				if (dt.Rows.Count > 0)
				{
					DataRow row = dt.Rows[0];
					string serverVersion = (string)row["VersionString"];
					if (serverVersion.Length > 0)
					{
						Assembly a = Assembly.GetExecutingAssembly();
						System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo( a.Location);
						int latestToFileVersion = serverVersion.CompareTo( fvi.FileVersion);
						Version serverParsed, fileParsed;
						if (Version.TryParse( serverVersion, out serverParsed) && Version.TryParse( fvi.FileVersion, out fileParsed))
							latestToFileVersion = serverParsed.CompareTo( fileParsed);

						ResultType result = ResultType.CurrentVersion;
						if (latestToFileVersion < 0)
						{
							result = ResultType.NewerVersion;
						}
						else if (latestToFileVersion > 0)
						{
							result = ResultType.OlderVersion;
						}
						results = new UpdateResults();
						results.CurrentVersion = serverVersion;
						results.FileVersion = fvi.FileVersion;
						results.Result = result;
					}
				}
			}
			return results;
		}
	}
}
