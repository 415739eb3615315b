using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>Drives the programs' forms as a user would: private handlers and fields by name, dialogs answered.</summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, All);
				if (f != null) return (T)f.GetValue(o);
				PropertyInfo p = t.GetProperty(name, All);
				if (p != null) return (T)p.GetValue(o);
			}
			throw new MissingMemberException(o.GetType().Name, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			Type type = o as Type ?? o.GetType();
			try
			{
				return type.GetMethod(name, All).Invoke(o is Type ? null : o, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>Runs the action, answering every modal dialog it opens; returns "Type|caption|text" of each.</summary>
		public static List<string> Answering(DialogResult answer, Action action)
		{
			List<string> shown = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					FieldInfo text = f.GetType().GetField("msgbox_text", All);
					shown.Add(f.GetType().Name + "|" + f.Text + "|" + (text == null ? "" : text.GetValue(f)));
					f.DialogResult = answer;
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			return shown;
		}

		/// <summary>Pumps messages until done() or the time runs out; returns done().</summary>
		public static bool Until(Func<bool> done, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			return done();
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++) Application.DoEvents();
		}
	}

	/// <summary>Gives the ZCAN4USB stand-in an ECU file and an engine file of the test's own.</summary>
	public abstract class StandInFiles : IDisposable
	{
		protected readonly string ecuFile = Path.GetTempFileName();
		protected readonly string engineFile = Path.GetTempFileName();

		protected StandInFiles()
		{
			Environment.SetEnvironmentVariable("ZCAN4USB_ECU", ecuFile);
			Environment.SetEnvironmentVariable("ZCAN4USB_ENGINE", engineFile);
		}

		public void Dispose()
		{
			File.Delete(ecuFile);
			File.Delete(engineFile);
		}
	}
}
