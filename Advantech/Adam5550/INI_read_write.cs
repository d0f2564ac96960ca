/*
 * Reads and writes single key=value entries in an INI-style text file by searching the raw text,
 * not by parsing it. Both methods load the whole file, locate "[section]" with IndexOf, then look
 * for "\r\nentry=" starting just after the header; a match past the next "[" counts as missing.
 * Reading returns the text between "=" and the next CRLF. Writing rebuilds the text, then
 * recreates the file and saves it as UTF-16. Lines must end in CRLF, and every match is
 * case-sensitive.
 */
using System;
using System.IO;
using System.Text;

namespace Advantech.Adam5550
{
	/// <summary>
	/// Read string or Write string to INI file.
	/// Warning: This ini file read/write class does NOT support the sections or entries with
	///          the same name, but it does support the sections or entris with the different
	///          cases.
	/// </summary>
	public class INI_read_write
	{
		public INI_read_write(){}
	
		/// <summary>
		/// Returns false and leaves strEntryValue unchanged on empty arguments, a missing file,
		/// empty content, a missing section or entry, or an entry on a last line that has no CRLF.
		/// </summary>
		static public bool GetProfileStringEx(string strSection, string strEntry, ref string strEntryValue, string strIniPath)
		{
			string    strIniContent="" ;
			System.IO.Stream ini_File = null ;
			System.IO.StreamReader inireader = null;

			if ( strIniPath == "" || strSection == "" || strEntry == "" )
				return false ;

			try {
				if (!System.IO.File.Exists(strIniPath))
					return false ;
				
				ini_File = System.IO.File.Open(strIniPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				}
				catch (System.IO.FileNotFoundException Message)
				{
					System.String strError = Message.Message ;
				}

				inireader = new System.IO.StreamReader(ini_File);


			try
			{
				strIniContent = inireader.ReadToEnd();
			}
			catch (System.IO.IOException Message)
			{
				System.String strError = Message.Message ;
			}

			if (strIniContent.Length == 0)
			{
				inireader.Close() ;
				return false ;
			}

			// find section
			int nSectionStart = strIniContent.IndexOf("["+strSection+"]") ;
			if ( nSectionStart == -1 )
			{
				inireader.Close();
				return false ;
			}
		
			// find entry in section :		
			int nSearch_stat = nSectionStart+4+strSection.Length ;
			int nEntryStart = strIniContent.IndexOf( "\r\n"+strEntry+"=" , nSearch_stat-2 ) ;
			if ( nEntryStart != -1 )
				nEntryStart += 2 ;
			// The next "[" after the header marks where the section ends, and -1 means it is the
			// file's last section.
			int	nSearchEnd = strIniContent.IndexOf("[" , nSearch_stat) ;

			if(nSearchEnd != -1 && nEntryStart > nSearchEnd)
			{
				inireader.Close();
				return false ;
			}			
			if ( nEntryStart == -1 )
			{
				inireader.Close() ;
				return false ;
			}

			// read the entry value	
			int nValueEnd = strIniContent.IndexOf("\r\n",nEntryStart+1) ;
			if (nValueEnd == -1 ) 
			{
				inireader.Close();
				return false ;
			}
		
			// The value starts after the name and "=": for "Port=3" starting at 10, it begins at
			// 15 and runs to the CRLF.
			nSearch_stat =  nEntryStart+1+strEntry.Length;	
			inireader.Close ( ) ;
			strEntryValue = strIniContent.Substring(nSearch_stat , nValueEnd-nSearch_stat );
		
			return true ;
		}

		/// <summary>
		/// The file must already exist and be readable, or false is returned, and true is returned
		/// after the rewritten text is saved.
		/// </summary>
		static public bool WriteProfileStringEx(string strSection, string strEntry, string strValue, string strIniPath)
		{
			string    strIniContent="" ;
			System.IO.Stream ini_File = null ;
			System.IO.StreamWriter iniwrite = null ;
			System.IO.StreamReader inireader = null;

			if ( strIniPath == "" || strSection == "" || strEntry == "" )
				return false ;
			
			try {
				ini_File = System.IO.File.Open(strIniPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			}
			catch
			{
				return false;
			}
			
			inireader = new System.IO.StreamReader(ini_File);

			try {
										strIniContent = inireader.ReadToEnd();
										// The reader is closed before the file is reopened with
										// FileMode.Create, which truncates it.
										inireader.Close() ;
			}
			catch
			{
				return false;
			}
			try
			{
				if (!System.IO.File.Exists(strIniPath))
					return false ;

				ini_File = System.IO.File.Open(strIniPath, FileMode.Create, FileAccess.Write, FileShare.Write);
			}
			catch
			{
				return false;
			}
				
			iniwrite = new System.IO.StreamWriter(ini_File,System.Text.Encoding.Unicode);

			// read ini file
			int nSectionStart , nEntryStart, nValueEnd , nSectionEnd ,nSearch_stat=0;
			try {
				if (strIniContent.Length == 0)
				{
					// An empty file gets the new section holding the single entry.
					iniwrite.Write("["+strSection+"]\r\n"+strEntry+"="+strValue+"\r\n" ) ;
					iniwrite.Close();
					return true ;
				}		
			}
			catch
			{
				return false ;
			}

			// find section: 
			nSectionStart = strIniContent.IndexOf("["+strSection+"]") ;

			if (nSectionStart == -1 )
			{
				// A missing section is added at the very start of the file.
				strIniContent = strIniContent.Insert( 0 , "["+strSection+"]\r\n"+strEntry+"="+strValue+"\r\n" );

				iniwrite.Write(strIniContent); 
				iniwrite.Close();

				return true ;
			}
		
			nSearch_stat = nSectionStart+4+strSection.Length ;
			// When the header is the last text with no CRLF, nSearch_stat passes the end, and
			// appending CRLF keeps the later Insert in range.
			if ( nSearch_stat > strIniContent.Length )
				strIniContent += "\r\n" ;
			nEntryStart = strIniContent.IndexOf( "\r\n"+strEntry+"=" , nSearch_stat-2) ;
			if ( nEntryStart != -1 )
				nEntryStart += 2 ;
			nSectionEnd = strIniContent.IndexOf("[" , nSearch_stat) ;
			
			if ( nEntryStart == -1 || (nSectionEnd != -1 && nEntryStart > nSectionEnd ) )
			{
				// The new entry goes right after the header, so it becomes the section's first
				// entry.
				strIniContent = strIniContent.Insert( nSearch_stat, strEntry+"="+strValue+"\r\n" ) ;
				
				iniwrite.Write(strIniContent);
				iniwrite.Close();
		
				return true ;
			}
			else
			{
				nValueEnd = strIniContent.IndexOf("\r\n" , nEntryStart+1) ;
			
				if (nValueEnd == -1 ) 
				{
					// An entry on a last line without CRLF has its value run to the end of the
					// text.
					nValueEnd = strIniContent.Length ;
				}
				nSearch_stat = nEntryStart+1+strEntry.Length ;

				// Only the old value text is removed and replaced, so the entry name and "=" stay
				// in place.
				strIniContent = strIniContent.Remove(nSearch_stat , nValueEnd-nSearch_stat) ;
				strIniContent = strIniContent.Insert( nSearch_stat , strValue) ;

				iniwrite.Write(strIniContent);
				iniwrite.Close();
				
				return true ;
			}
		}
	}
}
