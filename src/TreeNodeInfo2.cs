/*
 * Holds a display name, a source name, a selected flag, a note and an optional TreeNode for one
 * entry. The constructor starts with the flag false, the note empty and no node, and every
 * property is a plain read-write field.
 */
using System.Windows.Forms;

internal sealed class TreeNodeInfo2 {
	string displayName;
	string sourceName;
	bool isSelected;
	string note;
	TreeNode node;

	internal TreeNodeInfo2(string displayName, string sourceName) {
		this.displayName = displayName; this.sourceName = sourceName; isSelected = false; note = string.Empty; node = null;
	}

	internal string DisplayName {
		get { return displayName; }
		set { displayName = value; }
	}

	internal string SourceName {
		get { return sourceName; }
		set { sourceName = value; }
	}

	internal bool IsSelected {
		get { return isSelected; }
		set { isSelected = value; }
	}

	internal string Note {
		get { return note; }
		set { note = value; }
	}

	internal TreeNode Node {
		get { return node; }
		set { node = value; }
	}
}
