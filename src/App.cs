/*
 * Program-wide state and logging that the forms share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
	public static class App
	{
		public static List<Form> TranslateForms = new List<Form>();

		public static void Debug(string message, string category)
		{
			Console.WriteLine(category + ": " + message);
		}
	}
}
