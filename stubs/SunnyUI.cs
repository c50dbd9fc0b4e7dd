/*
 * Stand-in for the SunnyUI controls library, which no package registry here serves: only what this
 * program calls, over the plain Windows Forms controls.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Sunny.UI
{
	public class UILabel : Label { }
	public class UITextBox : TextBox { }
	public class UICheckBox : CheckBox { }
	public class UIComboBox : ComboBox { }
	public class UISymbolButton : Button { }
	public class UITabControl : TabControl { }

	/// <summary>
	/// A form with OK, which closes it only when CheckData allows, and Cancel.
	/// </summary>
	public class UIEditForm : Form
	{
		public UIEditForm()
		{
			var ok = new Button { Text = "OK" };
			var cancel = new Button { Text = "Cancel" };
			ok.Click += (s, e) => { if (CheckData()) Finish(DialogResult.OK); };
			cancel.Click += (s, e) => Finish(DialogResult.Cancel);
			var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			bar.Controls.AddRange(new Control[] { cancel, ok });
			Controls.Add(bar);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		void Finish(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		protected virtual bool CheckData() => true;
	}

	/// <summary>
	/// One T per type, made on first use; each Name=Value line of T's .ini beside the program sets
	/// that string property.
	/// </summary>
	public class BaseConfig<T> where T : BaseConfig<T>, new()
	{
		static T current;

		public static T Current
		{
			get
			{
				if (current != null) return current;
				current = new T();
				var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".ini");
				foreach (var line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
				{
					int i = line.IndexOf('=');
					var property = i < 0 ? null : typeof(T).GetProperty(line.Substring(0, i).Trim());
					if (property != null && property.PropertyType == typeof(string))
						property.SetValue(current, line.Substring(i + 1).Trim());
				}
				return current;
			}
		}
	}
}
