/*
 * Lists every loaded assembly of the current AppDomain as a "directory,file name,file version"
 * line, sorted so that entries from the same folder sit together.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Geolog.ViewModels.Helpers
{
	public class LoadedModulesFinder
	{
		public List< string > GetList ( )
		{
			var dynlist = new List< string > ( );
			foreach ( Assembly a in AppDomain.CurrentDomain.GetAssemblies ( ) )
			{
				// Any assembly whose location or version lookup throws is left out of the list and
				// does not stop it.
				try
				{
					string version = FileVersionInfo.GetVersionInfo ( a.Location ).FileVersion;
					string name = a.Location;
					dynlist.Add ( Path.GetDirectoryName ( name ) + "," + Path.GetFileName ( name ) + "," + version );
				}
				catch ( Exception )
				{
					// ignore
				}
			}
			dynlist.Sort ( );

			return dynlist;
		}
	}
}
