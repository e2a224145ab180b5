/*
 * A TreeView whose nodes carry DataRow objects in Tag, validated against a DataTable that must
 * hold three required columns. Mouse, keyboard and label-edit events are turned into three
 * subscriber callbacks: activate on double-click or Return, delete request on Delete, and rename
 * after a label edit. Label edits write the new text back into the row. The caller must supply the
 * table through SetDataTable and the root-level nodes through SetCachedNodes before editing or
 * top-level lookups, because both are read without null checks. Helper methods reorder, remove,
 * find and select nodes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;

/// <summary>ツリー表示を行うコントロール</summary>
public sealed class DataTreeView : TreeView
{
	// 表示データの関係について
	//
	// TreeView.Node.Tag = DataRow として
	//
	// TreeView --- TreeView.Node
	//                      |
	//                    Tag = DataRow
	//

	/// <summary>項目の選択通知</summary>
	private SelectionEventHandler sel_itemDelegate;

	/// <summary>
	/// Raised by pull_delete when Delete is pressed; subscribers decide whether anything is
	/// actually removed.
	/// </summary>
	private QueryEventHandler del_itemDelegate;

	/// <summary>
	/// Raised after a non-empty label edit has been stored in the node's row.
	/// </summary>
	private RenameEventHandler edit_endDelegate;

	/// <summary>
	/// Column names are resolved once per type load and used both to validate the table and to read
	/// and write rows.
	/// </summary>
	private static readonly string column_id = EmbeddedStrings.LookupString( -896206526 );
	private static readonly string column_item_name = EmbeddedStrings.LookupString( -896206348 );
	private static readonly string column_view_index = EmbeddedStrings.LookupString( -896206356 );

	/// <summary>
	/// Set by a mouse-down that changes the selection, so that the label edit the same click may
	/// trigger is cancelled; on_NodeEditStarting clears it again.
	/// </summary>
	private bool edit_cancel;

	public DataTreeView()
	{
		InitializeComponent();
		ShowLines = false;
		ShowRootLines = false;
		HideSelection = false;
		LabelEdit = true;
		FullRowSelect = true;
		// The double-click handler and the Return key both lead to double_click, so both raise the
		// same activation callback.
		this.MouseDoubleClick += new MouseEventHandler( Function_NodeMouseDoubleClick );
		this.MouseDown += new MouseEventHandler( on_MouseDownEvent );
		this.KeyDown += new KeyEventHandler( on_KeyDownEvent );
		this.KeyPress += new KeyPressEventHandler( on_KeyPressEvent );
		BeforeLabelEdit += new NodeLabelEditEventHandler( on_NodeEditStarting );
		AfterLabelEdit += new NodeLabelEditEventHandler( on_NodeEditFinished );
		edit_cancel = false;
		is_move_node = false;
	}

	private System.ComponentModel.IContainer components = null;
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// The loop reads the current handler list, builds a combined list, and swaps it in only if no
	/// other thread replaced the field meanwhile; otherwise it retries with the fresh value. The
	/// other Add and Remove methods follow the same pattern.
	/// </summary>
	internal void AddNodeActivated( SelectionEventHandler newDelegate )
	{
		SelectionEventHandler oldSelectItemHandler;
		SelectionEventHandler comparand;
		do
		{
			comparand = sel_itemDelegate;
			oldSelectItemHandler = System.Threading.Interlocked.CompareExchange<SelectionEventHandler>( ref sel_itemDelegate, ( SelectionEventHandler )System.Delegate.Combine( comparand, newDelegate ), comparand );
		}
		while( oldSelectItemHandler != comparand );
	}

	internal void RemoveNodeActivated( SelectionEventHandler oldDelegate )
	{
		SelectionEventHandler oldSelectItemHandler;
		SelectionEventHandler comparand;
		do
		{
			comparand = sel_itemDelegate;
			oldSelectItemHandler = System.Threading.Interlocked.CompareExchange<SelectionEventHandler>( ref sel_itemDelegate, ( SelectionEventHandler )System.Delegate.Remove( comparand, oldDelegate ), comparand );
		}
		while( oldSelectItemHandler != comparand );
	}

	internal void AddNodeDeleteRequested( QueryEventHandler newDelegate )
	{
		QueryEventHandler oldDeleteItemHandler;
		QueryEventHandler comparand;
		do
		{
			comparand = del_itemDelegate;
			oldDeleteItemHandler = System.Threading.Interlocked.CompareExchange<QueryEventHandler>( ref del_itemDelegate, ( QueryEventHandler )System.Delegate.Combine( comparand, newDelegate ), comparand );
		}
		while( oldDeleteItemHandler != comparand );
	}

	internal void RemoveNodeDeleteRequested( QueryEventHandler oldDelegate )
	{
		QueryEventHandler oldDeleteItemHandler;
		QueryEventHandler comparand;
		do
		{
			comparand = del_itemDelegate;
			oldDeleteItemHandler = System.Threading.Interlocked.CompareExchange<QueryEventHandler>( ref del_itemDelegate, ( QueryEventHandler )System.Delegate.Remove( comparand, oldDelegate ), comparand );
		}
		while( oldDeleteItemHandler != comparand );
	}


	internal void AddNodeRenamed( RenameEventHandler newDelegate )
	{
		RenameEventHandler oldEditEndHandler;
		RenameEventHandler comparand;
		do
		{
			comparand = edit_endDelegate;
			oldEditEndHandler = System.Threading.Interlocked.CompareExchange<RenameEventHandler>( ref edit_endDelegate, ( RenameEventHandler )System.Delegate.Combine( comparand, newDelegate ), comparand );
		}
		while( oldEditEndHandler != comparand );
	}

	internal void RemoveNodeRenamed( RenameEventHandler oldDelegate )
	{
		RenameEventHandler oldEditEndHandler;
		RenameEventHandler comparand;
		do
		{
			comparand = edit_endDelegate;
			oldEditEndHandler = System.Threading.Interlocked.CompareExchange<RenameEventHandler>( ref edit_endDelegate, ( RenameEventHandler )System.Delegate.Remove( comparand, oldDelegate ), comparand );
		}
		while( oldEditEndHandler != comparand );
	}


	private DataTable data_source;

	/// <summary>フィルタと並び順を解除したデータを取得</summary>
	internal System.Data.DataTable ResetAndGetTable()
	{
		// Clearing RowFilter and Sort on DefaultView means later users of that view see every row
		// in natural order; the returned table is the same instance that was stored.
		DataView sorted_view = data_source.DefaultView;
		sorted_view.RowFilter = string.Empty;
		sorted_view.Sort = string.Empty;

		return data_source;
	}

	/// <summary>データソースを設定</summary>
	internal void SetDataTable( System.Data.DataTable is_data_source )
	{
		data_source = is_data_source;
		// Each of the three required columns must exist, otherwise the table is rejected with an
		// ApplicationException.
		if( ! data_source.Columns.Contains( column_id ) )
		{
			throw new System.ApplicationException( "テーブルの定義異常です" );
		}
		if( ! data_source.Columns.Contains( column_item_name ) )
		{
			throw new System.ApplicationException( "テーブルの定義異常です" );
		}
		if( ! data_source.Columns.Contains( column_view_index ) )
		{
			throw new System.ApplicationException( "テーブルの定義異常です" );
		}
	}


	/// <summary>ルート直下項目の配列</summary>
	private TreeNode[] nodes_root;

	/// <summary>ルート直下項目の配列を取得</summary>
	internal TreeNode[] GetCachedNodes()
	{
		return nodes_root;
	}

	/// <summary>ルート直下項目の配列を設定</summary>
	internal void SetCachedNodes( TreeNode[] value )
	{
		nodes_root = value;
	}


	private bool is_move_node = false;

	/// <summary>項目移動中を取得</summary>
	internal bool IsReordering()
	{
		return is_move_node;
	}

	private string founding_id = string.Empty;

	/// <summary>現在選択中の項目の ID を取得</summary>
	internal string GetSelectedKey()
	{
		// The result is also kept in founding_id, which SetSelectedKey can overwrite; with no
		// selection or no Tag the empty string is returned.
		founding_id = string.Empty;
		if( SelectedNode != null )
		{
			TreeNode selected_node = SelectedNode;
			if( selected_node.Tag != null )
			{
				DataRow row = ( DataRow )selected_node.Tag;
				founding_id = row[column_id].ToString();
			}
		}

		return founding_id;
	}

	/// <summary>つかむ項目 ID を設定</summary>
	internal void SetSelectedKey( string value )
	{
		founding_id = value;
	}


	/// <summary>現在選択中の項目を上に動かす</summary>
	internal void MoveSelectedNodeUp( TreeNode node )
	{
		TreeNode pulled_node = SelectedNode;
		if( pulled_node == null )
		{
			return;
		}

		// Index is the position within the node's own parent collection, so node is treated as
		// that parent; index 0 means it is already first.
		int nodeIndex = pulled_node.Index;
		if( nodeIndex == 0 )
		{
			return;
		}

		nodeIndex--;
		try
		{
			// is_move_node stays true only during the remove and reinsert, letting handlers
			// triggered by the selection change use IsReordering to tell a move from a user
			// action.
			is_move_node = true;
			BeginUpdate();

			node.Nodes.Remove( pulled_node );
			node.Nodes.Insert( nodeIndex, pulled_node );
			SelectedNode = pulled_node;
			pulled_node.EnsureVisible();
		}
		finally
		{
			is_move_node = false;
			EndUpdate();
		}
	}

	/// <summary>現在選択中の項目を下に動かす</summary>
	internal void MoveSelectedNodeDown( System.Windows.Forms.TreeNode node )
	{
		System.Windows.Forms.TreeNode pulled_node = SelectedNode;
		if( pulled_node == null )
		{
			return;
		}

		int nodeIndex = pulled_node.Index;
		// With 4 children the last index is 3; a node at index 3 cannot move down.
		if( node.Nodes.Count - 1 == nodeIndex )
		{
			return;
		}

		nodeIndex++;
		try
		{
			is_move_node = true;
			BeginUpdate();

			node.Nodes.Remove( pulled_node );
			node.Nodes.Insert( nodeIndex, pulled_node );
			SelectedNode = pulled_node;
			pulled_node.EnsureVisible();
		}
		finally
		{
			is_move_node = false;
			EndUpdate();
		}
	}

	/// <summary>指定された項目を削除</summary>
	/// <returns>削除を取り消した場合は false そうでなければ true</returns>
	internal bool RemoveNode( System.Windows.Forms.TreeNode selected_node, bool always_question )
	{
		// Only when always_question is true is confirmation asked; Cancel returns false before
		// anything is changed.
		if( always_question )
		{

			string PromptText = ThemeCatalog.BuildTag( selected_node.Text );
			if( System.Windows.Forms.DialogResult.Cancel == AppUtilities.ConfirmOkCancel( this, PromptText ) )
			{
				return false;
			}
		}

		int nodeIndex = selected_node.Index;
		this.Nodes.Remove( selected_node );
		if( selected_node.Tag != null )
		{
			// The exact-type check matches DataRow itself, not subclasses; a matching row is taken
			// out of its table through Rows.Remove.
			if( selected_node.Tag.GetType() == typeof( System.Data.DataRow ) )
			{
				System.Data.DataRow row = ( System.Data.DataRow ) selected_node.Tag;
				if( row.Table != null )
				{
					System.Data.DataTable m_data = row.Table;
					m_data.Rows.Remove( row );
				}
			}
		}

		return true;
	}

	/// <summary>現在選択中の項目のトップレベルのノードを取得</summary>
	internal System.Windows.Forms.TreeNode GetTopLevelSelectedNode()
	{
		if( this.SelectedNode == null )
		{
			return null;
		}

		TreeNode node_founding = this.SelectedNode;
		// A selected node found in nodes_root is itself top-level; any other node returns its
		// Parent, which is one level up. For root A with child A1 and grandchild A1a, selecting A1
		// gives A, but selecting A1a gives A1.
		for( int i = 0; i < nodes_root.Length; i++ )
		{
			TreeNode node_root = nodes_root[i];
			if( node_root == node_founding )
			{
				return node_founding;
			}
		}

		return node_founding.Parent;
	}


	/// <summary>指定された ID の項目を選択する</summary>
	internal void SelectNodeByKey( string not_use_id )
	{
		if( not_use_id.Length == 0 )
		{
			return;
		}

		TreeNode Looked = null;
		// Nodes are searched in CollectNodes order, and the first node whose id column text equals
		// the key wins; if none matches, the selection is cleared.
		foreach( TreeNode node in GetAllNodes() )
		{
			if( node.Tag != null )
			{
				if( node.Tag.GetType() != typeof( System.Data.DataRow ) )
				{
					return;
				}
				DataRow row_work = ( DataRow )node.Tag;
				string goal_id = row_work[column_id].ToString();
				if( goal_id == not_use_id )
				{
					Looked = node;
					break;
				}
			}
		}

		if( Looked != null )
		{
			SelectedNode = Looked;
			return;
		}

		SelectedNode = null;
		return;
	}


	/// <summary>項目をクリック</summary>
	private void on_MouseDownEvent( Object sender, System.Windows.Forms.MouseEventArgs ms )
	{
		TreeNode mouse_on_node = GetNodeAt( ms.Location );

		if( mouse_on_node != null )
		{
			// Clicking the node that is already selected leaves edit_cancel false, so a second
			// click on it may start a label edit.
			if( SelectedNode == null )
			{
				edit_cancel = true;
			}
			else if( SelectedNode != mouse_on_node )
			{
				edit_cancel = true;
			}
			SelectedNode = mouse_on_node;
		}
	}

	/// <summary>項目をダブルクリック</summary>
	private void Function_NodeMouseDoubleClick( Object sender, System.Windows.Forms.MouseEventArgs ms )
	{
		try
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Only the left button activates; exceptions from subscribers are shown to the user,
			// and the cursor is restored in finally.
			if( MouseButtons.Left == ms.Button )
			{
				double_click();
			}
		}
		catch( Exception ex )
		{
			AppUtilities.ShowError( this, ex );
		}
		finally
		{
			Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>項目上でキー押下</summary>
	private void on_KeyDownEvent( Object sender, System.Windows.Forms.KeyEventArgs kv )
	{
		// Return activates, Delete requests deletion, and F2 starts a label edit only when
		// LabelEdit is enabled.
		if( SelectedNode == null )
		{
			return;
		}

		switch( kv.KeyCode )
		{
			case System.Windows.Forms.Keys.Return:
				double_click();
				break;

			case System.Windows.Forms.Keys.Delete:
				pull_delete();
				break;

			case System.Windows.Forms.Keys.F2:
				if( LabelEdit )
				{
					SelectedNode.BeginEdit();
				}
				break;
		}
	}

	/// <summary>項目上でキー押下</summary>
	private void on_KeyPressEvent( Object sender, System.Windows.Forms.KeyPressEventArgs kv )
	{
		try
		{
			// Marking the carriage return as handled stops further processing of the Return
			// keystroke, which on_KeyDownEvent already acted on.
			if( kv.KeyChar == ( char )'\r' )
			{
				kv.Handled = true;
			}
		}
		catch
		{
		}
	}


	/// <summary>編集モードを終了（確定呼び出し）</summary>
	private void on_NodeEditFinished( Object sender, System.Windows.Forms.NodeLabelEditEventArgs al )
	{
		try
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// A null Label means the edit ended without a new text, so nothing is written and no
			// rename is raised.
			if( al.Label == null )
			{
				return;
			}

			string label_string = al.Label;
			// An empty label cancels the edit, so the node keeps its previous text.
			if( al.Label.Length == 0 )
			{
				al.CancelEdit = true;
				return;
			}
			// Text longer than MaxBufferSize is cut to that length before storing; with a limit of
			// 10, a 15-character label keeps its first 10 characters.
			if( ThemeCatalog.MaxBufferSize < label_string.Length )
			{
				label_string = label_string.Substring( 0, ThemeCatalog.MaxBufferSize );
			}

			int nodeIndex = al.Node.Index;
			System.Windows.Forms.TreeNode node = al.Node;
			// The Tag must be a DataRow here; any other type throws, and the exception is shown
			// through ShowError.
			System.Data.DataRow r = ( System.Data.DataRow ) node.Tag;

			r[column_item_name] = label_string;

			if( edit_endDelegate != null )
			{
				TextEventArgs7 end = new TextEventArgs7();
				end.SetText( label_string );
				edit_endDelegate( this, end );
			}
		}
		catch( Exception ex )
		{
			AppUtilities.ShowError( this, ex );
		}
		finally
		{
			Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>編集モードを開始するか確認</summary>
	private void on_NodeEditStarting( Object sender, System.Windows.Forms.NodeLabelEditEventArgs al )
	{
		try
		{
			// Edits are refused when the same click changed the selection, and always refused for
			// cached root-level nodes.
			if( edit_cancel )
			{
				al.CancelEdit = true;
			}

			for( int i = 0; i < nodes_root.Length; i++ )
			{
				if( ( object )al.Node == ( object )nodes_root[i] )
				{
					al.CancelEdit = true;
				}
			}
		}
		finally
		{
			// Resetting in finally means a cancel request only ever applies to the next edit
			// attempt.
			edit_cancel = false;
		}
	}

	/// <summary>項目でダブルクリック</summary>
	private void double_click()
	{
		if( null != SelectedNode )
		{
			// Subscribers receive the selected node through TreeNodeEventArgs2; nothing happens if
			// there is no selection or no subscriber.
			if( sel_itemDelegate != null )
			{
				TreeNodeEventArgs2 empty = new TreeNodeEventArgs2();
				empty.SetTreeNode( SelectedNode );
				sel_itemDelegate( this, empty );
			}
		}
	}

	/// <summary>項目で削除</summary>
	private void pull_delete()
	{
		if( null != SelectedNode )
		{
			// This only notifies subscribers with the selected node; the tree and the table are
			// left unchanged here.
			if( del_itemDelegate != null )
			{
				TreeNodeEventArgs empty = new TreeNodeEventArgs();
				empty.SetNode( SelectedNode );
				del_itemDelegate( this, empty );
			}
		}
	}


	/// <summary>ルート直下の項目に並び順を登録します</summary>
	private void register_Index()
	{
		System.Windows.Forms.TreeNodeCollection nodes_root = this.Nodes;

		// Each root node's position is written into the view-index column, so the third root row
		// gets 2. Every root node must carry a DataRow.
		foreach( System.Windows.Forms.TreeNode node in nodes_root )
		{
			int nodeIndex = node.Index;
			System.Data.DataRow r = ( System.Data.DataRow )node.Tag;
			r[column_view_index] = nodeIndex;
		}
	}

	/// <summary>ノードを選択して表示位置までスクロールします。</summary>
	private void auto_focus( TreeNode node )
	{
		this.SelectedNode = node;
		node.EnsureVisible();
	}

	/// <summary>持っているすべての項目</summary>
	internal System.Windows.Forms.TreeNode[] GetAllNodes()
	{
		// Collection starts at this control's own root collection.
		ArrayList all_node = CollectNodes( this );

		return ( TreeNode[] )all_node.ToArray( typeof( TreeNode ) );
	}

	/// <summary>全ノード取得</summary>
	internal ArrayList CollectNodes( System.Windows.Forms.TreeView tv )
	{
		ArrayList returnArray = new ArrayList();
		System.Windows.Forms.TreeNodeCollection rootNodes = tv.Nodes;
		// The order is all roots first, then each root's descendants level by level within its
		// subtree. Roots A and B, with A holding A1 (which holds A1a) and A2, give A, B, A1, A2,
		// A1a.
		returnArray.AddRange( rootNodes );

		foreach( System.Windows.Forms.TreeNode n in rootNodes )
		{
			if( 0 < n.Nodes.Count )
			{
				returnArray.AddRange( CollectChildNodes( n ) );
			}
		}

		return returnArray;
	}

	/// <summary>指定したノードから末端までの全ノード取得</summary>
	internal ArrayList CollectChildNodes( System.Windows.Forms.TreeNode node )
	{
		ArrayList returnArray = new ArrayList();
		System.Windows.Forms.TreeNodeCollection nodes = node.Nodes;
		returnArray.AddRange( nodes );

		foreach( System.Windows.Forms.TreeNode n in nodes )
		{
			if( 0 < n.Nodes.Count )
			{
				returnArray.AddRange( CollectChildNodes( n ) );
			}
		}

		return returnArray;
	}
}
