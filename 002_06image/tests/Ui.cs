using System;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Reaches the windows' private controls and raises their events, as a user's click or mouse move does.
static class Ui
{
	const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

	public static T Get<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, All).GetValue(o);
	}

	public static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, All).Invoke(o, args);
	}

	public static void Click(object o, string item)
	{
		Get<ToolStripItem>(o, item).PerformClick();
	}

	// Raises a control's own event, e.g. Raise(box, "OnMouseDown", new MouseEventArgs(...)).
	public static void Raise(Control c, string on, EventArgs e)
	{
		typeof(Control).GetMethod(on, All).Invoke(c, new object[] { e });
	}

	public static MouseEventArgs Mouse(int x, int y)
	{
		return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
	}
}
