using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	/// <summary>
	/// Drives the modal dialogs that a call opens, as a user would: each step acts on the newest
	/// form opened since the call began, and the next step waits until that form has closed or
	/// another has opened over it. The start-up splash is not driven. Message boxes' texts are
	/// kept in Messages.
	/// </summary>
	internal static class Dialogs
	{
		internal static readonly List<string> Messages = new List<string>();

		private static Form owner;

		/// <summary>
		/// A shown form to own the dialogs under test.
		/// </summary>
		internal static Form Owner
		{
			get
			{
				if (owner == null)
				{
					owner = new Form();
					owner.Show();
				}
				return owner;
			}
		}

		internal static T Run<T>(Func<T> call, params Action<Form>[] steps)
		{
			Messages.Clear();
			List<Form> before = new List<Form>();
			foreach (Form form in Application.OpenForms)
				before.Add(form);
			int next = 0, idleTicks = 0;
			Form acted = null;
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				List<Form> opened = new List<Form>();
				foreach (Form form in Application.OpenForms)
				{
					if (form.Visible && !before.Contains(form) && !(form is Globals.Forms.SplashForm))
						opened.Add(form);
				}
				Form top = opened.Count == 0 ? null : opened[opened.Count - 1];
				if (top != null && top != acted && next < steps.Length && failure == null)
				{
					acted = top;
					idleTicks = 0;
					Action<Form> step = steps[next++];
					// Posted, not run in Tick: the timer does not tick again until Tick returns,
					// and a step may open another modal form.
					top.BeginInvoke((MethodInvoker)delegate
					{
						try
						{
							step(top);
						}
						catch (Exception ex)
						{
							failure = ex;
						}
					});
				}
				else if (top != null && ++idleTicks > 100)
				{
					failure = failure ?? new Exception("Dialog left open: " + top.GetType().Name + " " + string.Join(" | ", Messages.ToArray()));
					top.DialogResult = DialogResult.Cancel;
				}
			};
			timer.Start();
			try
			{
				T result = call();
				if (failure != null)
					throw new Exception("Dialog step failed", failure);
				Assert.Equal(steps.Length, next);
				return result;
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
		}

		internal static void Run(Action call, params Action<Form>[] steps)
		{
			Run(() => { call(); return 0; }, steps);
		}

		/// <summary>
		/// Closes a message box with the given answer, keeping its text.
		/// </summary>
		internal static Action<Form> Answer(DialogResult result)
		{
			return form =>
			{
				Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
				form.DialogResult = result;
			};
		}

		internal static readonly Action<Form> Ok = Answer(DialogResult.OK);

		internal static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		internal static void Set(Form form, string name, string text)
		{
			Get<Control>(form, name).Text = text;
		}

		internal static void Click(Form form, string name)
		{
			Get<Button>(form, name).PerformClick();
		}

		/// <summary>
		/// A step that fills fields (name, text pairs) and presses a button.
		/// </summary>
		internal static Action<Form> Fill(string button, params string[] fields)
		{
			return form =>
			{
				for (int i = 0; i < fields.Length; i += 2)
					Set(form, fields[i], fields[i + 1]);
				Click(form, button);
			};
		}
	}
}
