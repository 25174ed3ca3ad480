using System.Runtime.InteropServices;
using System.Text;

namespace Tools
{
	/// <summary>
	/// INI控件
	/// </summary>
    public class SaveUserConfigForInI
	{
		//写INI文件
		[DllImport("kernel32")]
		public  static extern long WritePrivateProfileString( string section,  string key,  string val,  string filePath );
		//读INI文件
		[DllImport("kernel32")]
		public  static extern int GetPrivateProfileString(  string section,  string key,  string def, StringBuilder retVal,int size,  string filePath );
	}
}
