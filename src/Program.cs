/*
 * The start: opens the settings dialog for one session.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FrmAvizinfoInternationalSetting(new AppSession("AvizinfoInternational", "Avizinfo International", new AppSettings())));
		}
	}
}
