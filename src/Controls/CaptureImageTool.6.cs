/*
 * Static helpers that take their arguments as object, cast each one to the Windows Forms type it
 * needs, then read a property, set one or call one method on it. The casts are direct, so an
 * argument of the wrong type throws InvalidCastException. The collection getters return the live
 * collections that the matching add helpers expect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls
{
	/// <summary>
	/// 截图主类
	/// </summary>
	public partial class CaptureImageTool : Form
	{
		/// <summary>
		/// b must be a ResourceManager and c a string key; GetString's result is returned as
		/// object.
		/// </summary>
		internal static object GetResourceString(object b, object c)
		{
			return ((global::System.Resources.ResourceManager)b).GetString((string)c);
		}

		internal static void SetImageScalingSize(object b, Size c)
		{
			((ToolStrip)b).ImageScalingSize = c;
		}

		internal static object GetToolStripItems(object b)
		{
			return ((ToolStrip)b).Items;
		}

		/// <summary>
		/// c must be a ToolStripItem array; AddRange appends the items in array order.
		/// </summary>
		internal static void AddToolStripItems(object b, object c)
		{
			((ToolStripItemCollection)b).AddRange((ToolStripItem[])c);
		}

		internal static void SetToolStripItemName(object b, object c)
		{
			((ToolStripItem)b).Name = (string)c;
		}

		internal static void SetBorderStyle(object b, BorderStyle c)
		{
			((UserControl)b).BorderStyle = c;
		}

		/// <summary>
		/// Only a DrawToolsControl is accepted here; any other control throws at the cast.
		/// </summary>
		internal static void SetHideParent(object b, bool value)
		{
			((DrawToolsControl)b).HideParent = value;
		}

		internal static void SetDefaultExt(object b, object c)
		{
			((FileDialog)b).DefaultExt = (string)c;
		}

		internal static void SetFilterIndex(object b, int c)
		{
			((FileDialog)b).FilterIndex = c;
		}

		internal static void SetAutoScaleMode(object b, AutoScaleMode c)
		{
			((ContainerControl)b).AutoScaleMode = c;
		}

		internal static object GetControls(object b)
		{
			return ((Control)b).Controls;
		}

		internal static void AddControl(object b, object c)
		{
			((Control.ControlCollection)b).Add((Control)c);
		}

		internal static void SetControlName2(object b, object c)
		{
			((Control)b).Name = (string)c;
		}

		internal static void AddLoadHandler(object b, object c)
		{
			((Form)b).Load += (EventHandler)c;
		}

		internal static void ResumeControlLayout(object b, bool c)
		{
			((Control)b).ResumeLayout(c);
		}

		/// <summary>
		/// This is the same call as ResumeControlLayout, and c is passed to ResumeLayout as its
		/// performLayout flag.
		/// </summary>
		internal static void ResumeControlLayoutAgain(object b, bool c)
		{
			((Control)b).ResumeLayout(c);
		}

		internal static void PerformControlLayout(object b)
		{
			((Control)b).PerformLayout();
		}

		internal static object GetSharedInstance()
		{
			// Returns the object from GetInstance unchanged.
			object obj = SessionProvider.ResourceProvider.GetInstance();
			return obj;
		}
	}
}
