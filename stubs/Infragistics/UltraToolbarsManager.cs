// Stand-in for the commercial suite's toolbars: the toolbars manager, its toolbars, tools
// (ButtonTool, PopupMenuTool, StateButtonTool) and dock areas. Each dock area shows the visible
// toolbars docked at its side as WinForms ToolStrips (by DockedRow, then DockedColumn); a popup
// tool is a drop-down of menu items. A tool on a toolbar or popup shows the caption, tool tip,
// image and visibility of the manager's tool with the same key, and follows their changes.
// Clicking a tool, or pressing a tool's Shortcut anywhere on the manager's form, raises
// ToolClick. Floating toolbars are not shown (the screen's only one is hidden).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }

	public class ToolClickEventArgs : EventArgs
	{
		readonly ToolBase tool;

		public ToolClickEventArgs(ToolBase tool) { this.tool = tool; }

		public ToolBase Tool { get { return tool; } }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolAppearances
	{
		public Appearance Appearance { get; set; }
	}

	// The properties every instance of a tool key shares; the items showing them follow changes.
	public class SharedProps
	{
		internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
		readonly ToolAppearances appearancesSmall = new ToolAppearances();
		string caption;
		string toolTipText;
		bool visible = true;

		public string Category { get; set; }
		public Shortcut Shortcut { get; set; }
		public ToolAppearances AppearancesSmall { get { return appearancesSmall; } }

		public string Caption
		{
			get { return caption; }
			set { caption = value; Update(); }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; Update(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Update(); }
		}

		internal void Update()
		{
			foreach (ToolStripItem item in Items)
			{
				item.Text = caption;
				// A tip over a popup's own open menu would hide its first item.
				if (!(item is ToolStripDropDownItem))
					item.ToolTipText = toolTipText;
				item.Available = visible;
			}
		}
	}

	public class InstanceProps
	{
		// A separator goes before the tool.
		public bool IsFirstInGroup { get; set; }
	}

	public abstract class ToolBase : KeyedSubObjectBase
	{
		readonly SharedProps sharedProps = new SharedProps();
		readonly InstanceProps instanceProps = new InstanceProps();

		protected ToolBase(string key) { Key = key; }

		public SharedProps SharedProps { get { return sharedProps; } }
		public InstanceProps InstanceProps { get { return instanceProps; } }
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class StateButtonTool : ButtonTool
	{
		bool isChecked;

		public StateButtonTool(string key) : base(key) { }

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				isChecked = value;
				foreach (ToolStripItem item in SharedProps.Items)
				{
					if (item is ToolStripButton)
						((ToolStripButton)item).Checked = value;
					else if (item is ToolStripMenuItem)
						((ToolStripMenuItem)item).Checked = value;
				}
			}
		}
	}

	public class PopupMenuTool : ToolBase
	{
		readonly ToolsCollection tools = new ToolsCollection();

		public PopupMenuTool(string key) : base(key) { }

		public ToolsCollection Tools { get { return tools; } }
	}

	public class ToolsCollection : Collection<ToolBase>
	{
		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase t in tools)
				Add(t);
		}

		public ToolBase this[string key]
		{
			get
			{
				ToolBase t = Find(key);
				if (t == null)
					throw new KeyNotFoundException(key);
				return t;
			}
		}

		internal ToolBase Find(string key)
		{
			foreach (ToolBase t in this)
				if (t.Key == key)
					return t;
			return null;
		}
	}

	public class UltraToolbar : KeyedSubObjectBase
	{
		readonly ToolsCollection tools = new ToolsCollection();

		public UltraToolbar(string key)
		{
			Key = key;
			Visible = true;
		}

		public string Text { get; set; }
		public ToolsCollection Tools { get { return tools; } }
		public DockedPosition DockedPosition { get; set; }
		public int DockedRow { get; set; }
		public int DockedColumn { get; set; }
		public Size FloatingSize { get; set; }
		public bool Visible { get; set; }
	}

	public class UltraToolbarsCollection : Collection<UltraToolbar>
	{
		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar t in toolbars)
				Add(t);
		}
	}

	// Customizing and floating are not offered here, whatever these say.
	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
	}

	public class UltraToolbarsManager : Component, ISupportInitialize, IMessageFilter
	{
		const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
		readonly ToolsCollection tools = new ToolsCollection();
		readonly UltraToolbarsCollection toolbars = new UltraToolbarsCollection();
		readonly ToolbarSettings toolbarSettings = new ToolbarSettings();
		internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();
		Control dockWithinContainer;

		public UltraToolbarsManager(IContainer container)
		{
			container.Add(this);
		}

		public event ToolClickEventHandler ToolClick;

		public ToolsCollection Tools { get { return tools; } }
		public UltraToolbarsCollection Toolbars { get { return toolbars; } }
		public ToolbarSettings ToolbarSettings { get { return toolbarSettings; } }
		public ImageList ImageListSmall { get; set; }
		// Menus here always show every item at once.
		public int ShowFullMenusDelay { get; set; }
		public bool SupportThemes { get; set; }

		public Control DockWithinContainer
		{
			get { return dockWithinContainer; }
			set
			{
				if (dockWithinContainer == null && value != null)
					Application.AddMessageFilter(this);
				dockWithinContainer = value;
			}
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit()
		{
			foreach (UltraToolbarsDockArea area in DockAreas)
				area.Build();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && dockWithinContainer != null)
				Application.RemoveMessageFilter(this);
			base.Dispose(disposing);
		}

		internal void OnToolClick(ToolBase tool)
		{
			if (ToolClick != null)
				ToolClick(this, new ToolClickEventArgs(tool));
		}

		// The manager's own tool for a key gives what every instance of that key shows.
		internal ToolBase Root(ToolBase tool)
		{
			return tools.Find(tool.Key) ?? tool;
		}

		// A key pressed in a control of the manager's form that is a visible tool's shortcut
		// clicks that tool.
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
				return false;
			Control target = Control.FromChildHandle(m.HWnd);
			if (target == null || dockWithinContainer == null || target.FindForm() != dockWithinContainer.FindForm())
				return false;
			Keys keys = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
			foreach (ToolBase t in tools)
				if (t.SharedProps.Shortcut != Shortcut.None && (Keys)t.SharedProps.Shortcut == keys && t.SharedProps.Visible)
				{
					OnToolClick(t);
					return true;
				}
			return false;
		}

		internal ToolStripItem CreateItem(ToolBase tool, bool inMenu)
		{
			ToolBase root = Root(tool);
			SharedProps sp = root.SharedProps;
			ToolStripItem item;
			if (root is PopupMenuTool)
			{
				ToolStripDropDownItem drop = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
				drop.AutoToolTip = false;
				drop.DropDown.ImageList = ImageListSmall;
				foreach (ToolBase child in ((PopupMenuTool)root).Tools)
				{
					if (child.InstanceProps.IsFirstInGroup && drop.DropDownItems.Count > 0)
						drop.DropDownItems.Add(new ToolStripSeparator());
					drop.DropDownItems.Add(CreateItem(child, true));
				}
				item = drop;
			}
			else
			{
				item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
				item.Click += delegate
				{
					if (root is StateButtonTool)
						((StateButtonTool)root).Checked = !((StateButtonTool)root).Checked;
					OnToolClick(tool);
				};
			}
			Appearance a = sp.AppearancesSmall.Appearance;
			if (a != null && a.Image is int)
				item.ImageIndex = (int)a.Image;
			else if (a != null && a.Image is Image)
				item.Image = (Image)a.Image;
			item.DisplayStyle = a != null && a.Image != null && !inMenu && string.IsNullOrEmpty(sp.Caption)
				? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			sp.Items.Add(item);
			sp.Update();
			return item;
		}
	}

	// The strip along one side of the form that holds the toolbars docked there.
	public class UltraToolbarsDockArea : Control
	{
		UltraToolbarsManager manager;
		DockedPosition dockedPosition;

		public UltraToolbarsManager ToolbarsManager
		{
			get { return manager; }
			set { manager = value; if (value != null) value.DockAreas.Add(this); }
		}

		public DockedPosition DockedPosition
		{
			get { return dockedPosition; }
			set
			{
				dockedPosition = value;
				Dock = value == DockedPosition.Top ? DockStyle.Top
					: value == DockedPosition.Bottom ? DockStyle.Bottom
					: value == DockedPosition.Left ? DockStyle.Left
					: value == DockedPosition.Right ? DockStyle.Right : DockStyle.None;
			}
		}

		bool Vertical { get { return dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right; } }

		// One ToolStrip per visible toolbar docked here, rows stacked away from the form's edge,
		// toolbars of a row side by side in column order; the area is as deep as its rows.
		internal void Build()
		{
			Controls.Clear();
			List<UltraToolbar> here = new List<UltraToolbar>();
			foreach (UltraToolbar t in manager.Toolbars)
				if (t.Visible && t.DockedPosition == dockedPosition)
					here.Add(t);
			here.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			int depth = 0, rowDepth = 0, along = 0, row = int.MinValue;
			foreach (UltraToolbar t in here)
			{
				if (t.DockedRow != row)
				{
					depth += rowDepth;
					rowDepth = 0;
					along = 0;
					row = t.DockedRow;
				}
				ToolStrip strip = new ToolStrip();
				strip.Dock = DockStyle.None;
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.ImageList = manager.ImageListSmall;
				strip.Text = t.Text;
				if (Vertical)
					strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
				foreach (ToolBase tool in t.Tools)
				{
					if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
						strip.Items.Add(new ToolStripSeparator());
					strip.Items.Add(manager.CreateItem(tool, false));
				}
				Size size = strip.PreferredSize;
				strip.Bounds = Vertical ? new Rectangle(depth, along, size.Width, size.Height) : new Rectangle(along, depth, size.Width, size.Height);
				Controls.Add(strip);
				along += Vertical ? size.Height : size.Width;
				rowDepth = Math.Max(rowDepth, Vertical ? size.Width : size.Height);
			}
			depth += rowDepth;
			if (Vertical)
				Width = depth;
			else
				Height = depth;
		}
	}
}
