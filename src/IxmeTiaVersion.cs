namespace IxmeTia
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;

	using CommonUtilities;

	using SQLiteDBManager;
	using ZTConfiguration;
	using ZTUtilities.Logging;
	using ZTUtilities.VersioningControl;

	/// <summary>
	/// The version management for the application's database.
	/// </summary>
	/// <remarks>
	/// This enables a simple versioning scheme to be used to see in the database
	/// what version of the databases are being held.  It also enables a system-wide
	/// conversion script method to exist to handle any database-wide
	/// action that is necessary.</remarks>
	public static class IxmeTiaVersion
	{
		#region Public static
		public static void CreateVersionTable()
		{
			List<SQLiteColumn> columns = new List<SQLiteColumn>();

			SQLiteColumn column = new SQLiteColumn("VERSION", 50);
			column.PrimaryKey = true;
			columns.Add(column);

			columns.Add(new SQLiteColumn("UPDATE_TS", SQLiteDBType.DateTime));

			SQLiteTable table = new SQLiteTable(IxmeTiaVersion.TABLE_NAME);
			table.CreateTable(columns);

			// insert this
			insertStatement = table.GetInsertStatement(OptionalConflictClause.Replace);
		}

		/// <summary>
		/// Uses the insert built by CreateVersionTable, so that must run first in this process.
		/// </summary>
		public static void SetVersion(string version)
		{
			// build the command
			string cmd = DBUtils.EscapeCommand(insertStatement,
				version, DateTime.Now);

			// run the ins
			SQLiteDatabase.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// The newest row by UPDATE_TS is taken as the installed version, not the highest version
		/// string.
		/// </summary>
		public static string GetCurrentVersion()
		{
			// need to get the latest version
			object obj = SQLiteDatabase.ExecuteScalar(
				"SELECT VERSION FROM VERSIONS ORDER BY UPDATE_TS DESC");

			// No row means the table is empty, which CheckVersion reports as needing setup.
			if(obj == null)
			{ return String.Empty; }

			return obj.ToString();
		}

		/// <summary>
		/// Check Database Version for the Main application to ensure that the database
		/// is all set
		/// </summary>
		/// <remarks>This is done during load to ensure the database,
		/// wherever it is loaded will be checked at load if there is a version change</remarks>
		/// <returns>The current DB version check: 0 up to date, 1 needs upgrade,
		/// 2 needs downgrade, 3 needs setup</returns>
		public static int CheckVersion()
		{
			// need to get the latest version
			string latestVersion = GetCurrentVersion();
			if(latestVersion == String.Empty)
			{ return 3; }

			// Versions are compared as plain strings, ordinal by culture, so the fixed two-digit
			// parts of "NN.NN.NN" keep the order numeric.
			int res = AssemblyInformation.MainApplicationVersion.CompareTo(latestVersion);
			if (res > 0)
			{ return 1; }
			else if (res < 0)
			{ return 2; }

			return 0;
		}

		public static bool ApplyUpdateScripts()
		{
			string currentDBVersion = GetCurrentVersion();

			// get all of the files in the directory using LINQ
			List<string> filePaths = Directory.GetFiles(ConstantValues.Cvd.DIR_DEV_LIBRARY)
				.Where(f => IxmeTiaVersion.IsRunnableScript(currentDBVersion, f))
				.OrderBy(f => f)
				.ToList<string>();

			// we need to begin a Transaction that will be the default
			// for all of the commands that are issued.
			System.Data.SQLite.SQLiteTransaction trans =
				SQLiteDatabase.Connection.BeginTransaction();

			try
			{
				// iterate through the updates
				foreach (string filePath in filePaths)
				{
					string text = string.Empty;

					// read the text
					using (StreamReader sr = new StreamReader(filePath))
					{ text = sr.ReadToEnd(); }

					// An empty file is skipped without logging or executing.
					if (text != string.Empty)
					{
						LogWriter.WriteLogEntry("Running upd script " + filePath, LogLevel.Message);
						// just need to worry about non-command execution
						SQLiteDatabase.ExecuteNonQuery(text, trans);
					}
				}

				// need to set the version here as well
				SQLiteDatabase.ExecuteNonQuery(DBUtils.EscapeCommand(insertStatement,
					AssemblyInformation.MainApplicationVersion, DateTime.Now), trans);

				// Nothing is committed until every script and the new version row have run, so a
				// failing script leaves the database at its old version.
				trans.Commit();
				LogWriter.WriteLogEntry("Upgrade completed from version " +
					currentDBVersion, LogLevel.MajorError);
				return true;
			}
			catch (Exception ex)
			{
				// need to respond to this
				trans.Rollback();
				LogWriter.WriteLogEntry("Error applying update script to version " +
					AssemblyInformation.MainApplicationVersion + "-->\r\n" + ex.Message, LogLevel.MajorError);

				// On failure the transaction is rolled back and the caller gets false instead of
				// an exception.
				return false;
			}
		}
		#endregion

		#region Private Static
		private static bool IsRunnableScript(string currentDBVersion, string scriptPath)
		{
			// we need to have the updates as well
			Regex reFile = new Regex(@"^upd_(?<version>[0-9][0-9].[0-9][0-9].[0-9][0-9]).sql$");

			// if it matches, 
			Match m = reFile.Match(Path.GetFileName(scriptPath));
			if (m.Success == false)
			{ return false; }

			// get the new version
			string vers = m.Groups["version"].Value;

			// need to compare to the passed version we're using
			if (vers.CompareTo(currentDBVersion) <= 0)
			{ return false; }

			// Scripts newer than the application version are skipped, so the database never moves
			// past the running build.
			if (vers.CompareTo(AssemblyInformation.MainApplicationVersion) > 0)
			{ return false; }

			return true;
		}
		#endregion

		#region Private Static Fields
		/// <summary>
		/// table used to store the version in the database
		/// </summary>
		private const string TABLE_NAME = "VERSIONS";

		/// <summary>
		/// Filled by CreateVersionTable; an insert against the REPLACE conflict clause overwrites a
		/// repeated version row.
		/// </summary>
		static private string insertStatement = string.Empty;
		#endregion
	}
}
