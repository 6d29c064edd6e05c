using System;
using System.IO;	
using IWshRuntimeLibrary;

namespace melvatix
{
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>	Various helper methods. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public class cHelperFunctions
    {
		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Creates a shortcut. </summary>
		///
		/// <param name="linkPath">- Target path for the shortcut. </param>
		/// <param name="filename">- Filename of the shortcut to create including path if not in app directory. </param>
		/// <param name="sDesc">- Contents of the description field. Often used to store additional xml parameters. </param>
		///
		/// <returns>	true if it succeeds, false if it fails. </returns>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		public static bool CreateShortcut(string linkPath, string filename, string sDesc)
        {
            // Without deletion an existing shortcut is updated in place.
            return CreateShortcut(linkPath, filename, sDesc, false);
        }

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Creates a shortcut. </summary>
		///
		/// <param name="linkPath">			 	- Target path for the shortcut. </param>
		/// <param name="filename">			 	- Filename of the shortcut to create including path if not in app directory. </param>
		/// <param name="sDesc">			 	- Contents of the description field. Often used to store additional xml parameters. </param>
		/// <param name="bDeleteExisting">	 	- Delete existing shortcut if it exists. </param>
		///
		/// <returns>	true if it succeeds, false if it fails. </returns>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		public static bool CreateShortcut(string linkPath, string filename, string sDesc, bool bDeleteExisting)
        {
            bool bret = false;

            try
            {

                // Deleting first makes the saved shortcut hold only the description and target set
                // below.
                if (bDeleteExisting && File.Exists(filename))
                {
                    //Delete existing shortcut file
                    File.Delete(filename);
                }
                WshShell shell = new WshShellClass();
                // If the file already exists and was not deleted, this loads it, so any field not
                // set below (arguments, icon, working directory) keeps its old value.
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(filename);//Create
                //Set up the properties
                shortcut.Description = sDesc;
                shortcut.TargetPath = linkPath;
                // Nothing reaches disk until Save; an exception before this leaves any deleted
                // file gone and returns false.
                shortcut.Save();
                // Set only after Save returns, so true means the file was written.
                bret = true;
            }
            catch (Exception) {
                //Possible a problem with external references??
                }

            // Any exception, including a failed delete or COM error, ends up here as false with no
            // detail kept.
            return bret;

        }

		////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>	Gets the shortcutpath. </summary>
		///
		/// <param name="shortcutFullPath">	Full pathname of the shortcut file. </param>
		/// <param name="sDesc">			[out] The description. </param>
		/// <param name="sArguments">		[out] The arguments. </param>
		///
		/// <returns>	The shortcutpath. </returns>
		////////////////////////////////////////////////////////////////////////////////////////////////////

		public static string GetShortcutpath(string shortcutFullPath, out string sDesc, out string sArguments)
        {
            string sRet = string.Empty;
            // Outs are set before the try so callers get empty strings, not unassigned values,
            // when loading fails.
            sDesc = string.Empty;
            sArguments = string.Empty;
            try
            {

                WshShell shell = new WshShellClass();
                // CreateShortcut on the shell also opens an existing .lnk, so this loads the saved
                // fields rather than making a new file; nothing is written because Save is never
                // called.
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutFullPath);

                sDesc = shortcut.Description;
                sRet = shortcut.TargetPath;
                // If an exception happens between these reads, earlier values stay set and later
                // ones stay empty.
                sArguments = shortcut.Arguments;

            }
            catch (Exception) {
                //Possible a problem with external references??
                }
            return sRet;
        }


    }
}
