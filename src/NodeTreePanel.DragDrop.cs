/*
 * Handles drag and drop on the tree view for two kinds of source: nodes dragged inside this
 * panel's own tree, and text or file lists dragged in from elsewhere. DragEnter inspects the
 * incoming data. For outside data it builds droppedItems and sets externalDrop, and DragOver and
 * DragDrop then branch on that flag. For a node drag, StartNodeDrag blocks in DoDragDrop while
 * DragOver and DropNode choose the effect and insert a clone. When DoDragDrop returns,
 * StartNodeDrag removes the original on Move and raises the node-moved event from the fields the
 * drop left behind. Outside items are added one at a time through AddItemNode, and the loop waits
 * for each link's title to load.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using System.Text.RegularExpressions;

	internal sealed partial class NodeTreePanel{
		
		/// <summary>
		/// Bit in DragEventArgs.KeyState that is set while the Ctrl key is held. It is tested
		/// against KeyState with a mask, so other held keys or buttons do not disturb the check.
		/// </summary>
		private const int CtrlKeyState=8;
		
		/// <summary>
		/// Chooses which rule UpdateNodeDragEffect and DropNode apply to a node drop. The
		/// constructor sets it to IntoNode.
		/// </summary>
		private DropPlacement dropPlacement;
		
		internal DropPlacement GetDropPlacement(){
			return this.dropPlacement;
		}
		internal void SetDropPlacement(DropPlacement value){
			this.dropPlacement=value;
		}
		
		#region Events - Public
		/// <summary>
		/// Invocation list raised by OnNodeMoved once a node drag has completed.
		/// </summary>
		private EventQueueHandler nodeMovedHandler;
		/// <summary>
		/// Lock-free add: the new handler is combined with a snapshot of the list, and the result
		/// is published only if the field still holds that snapshot. Otherwise the loop retries
		/// against the newer value, so concurrent adds do not overwrite each other.
		/// </summary>
		internal void AddNodeMovedHandler(EventQueueHandler handler){
			EventQueueHandler current=this.nodeMovedHandler, original;
			do{
				original=current;
				EventQueueHandler combined=(EventQueueHandler)Delegate.Combine(original, handler);
				current=Interlocked.CompareExchange(ref this.nodeMovedHandler, combined, original);
			}while(current!=original);
		}
		/// <summary>
		/// Same compare-exchange retry as the add. Delegate.Remove yields null once the last
		/// handler is gone, which OnNodeMoved treats as no subscribers.
		/// </summary>
		internal void RemoveNodeMovedHandler(EventQueueHandler handler){
			EventQueueHandler current=this.nodeMovedHandler, original;
			do{
				original=current;
				EventQueueHandler combined=(EventQueueHandler)Delegate.Remove(original, handler);
				current=Interlocked.CompareExchange(ref this.nodeMovedHandler, combined, original);
			}while(current!=original);
		}
		
		#endregion

		
		#region Events - Private
		private void TreeView_ItemDrag(object sender, ItemDragEventArgs e){
			StartNodeDrag(sender, e);
		}
		
		/// <summary>
		/// Last effect computed by UpdateNodeDragEffect; StartNodeDrag resets it to None after
		/// every drag.
		/// </summary>
		private DragDropEffects dragEffect;
		
		/// <summary>
		/// Selecting and focusing the dragged node first makes it the visible selection during the
		/// drag. DoDragDrop blocks until the drop or cancel, and meanwhile this same tree's
		/// DragOver and DragDrop handlers run and fill dropSucceeded, dropTarget and droppedNode.
		/// </summary>
		private void StartNodeDrag(object sender, ItemDragEventArgs e){
			try{
				if(DragMode.ReadOnly==this.dragMode){
					return;
				}
				TreeView view=(TreeView)sender;
				view.SelectedNode=(TreeNode)e.Item;
				view.Focus();
				DragDropEffects result=view.DoDragDrop(e.Item, DragDropEffects.All);
				// The drop inserted a clone, so on Move the original is removed here to complete
				// the move; on Copy both stay.
				if(DragDropEffects.Move==result){
					view.Nodes.Remove((TreeNode)e.Item);
				}
				if(DragDropEffects.Move==result || DragDropEffects.Copy==result){
					// The event is raised only when DropNode reported that it actually inserted
					// the clone.
					if(this.dropSucceeded){
						NodeEventArgs2 args=new NodeEventArgs2();
						args.Value=this.dropTarget;
						args.Node=this.droppedNode;
						this.OnNodeMoved(args);
					}
				}
			}finally{
				// Clearing these stops a later drag from reporting node references left over from
				// this one.
				this.dragEffect=DragDropEffects.None;
				this.dropTarget=null;
				this.droppedNode=null;
			}
		}
		
		/// <summary>
		/// These three fields are written by TreeView_DragDrop from DropNode's outputs and read by
		/// StartNodeDrag after DoDragDrop returns.
		/// </summary>
		private bool dropSucceeded;
		private TreeNode droppedNode;
		private object dropTarget;
		
		/// <summary>
		/// Converts outside data into droppedItems. Text is split into lines and each non-blank
		/// line becomes one item. A line that splits into two or more parts keeps only its first
		/// two parts as title and url. Each part is stripped of the separator strings, trimmed and
		/// cut to MaxBufferSize.
		/// </summary>
		private void TreeView_DragEnter(object sender, DragEventArgs e){
			this.externalDrop=false;
			this.droppedItems=null;
			
			// Both formats are read up front. If both are present, the file list processed further
			// down replaces the text items.
			object text=e.Data.GetData(DataFormats.Text);
			object files=e.Data.GetData(DataFormats.FileDrop);
			
			int maxLength=ThemeCatalog.MaxBufferSize;
			
			if(text!=null){
				string content=text.ToString();
				// Before splitting, one looked-up string is replaced by the split pattern and
				// carriage returns become newlines.
				content=content.Replace(EmbeddedStrings.LookupString(-896212899), EmbeddedStrings.LookupString(-896217785));
				content=content.Replace('\r', '\n');
				string[] lines=Regex.Split(content, EmbeddedStrings.LookupString(-896217785));
				ArrayList items=new ArrayList();
				for(int i=0;i<lines.Length;i++){
					string line=lines[i];
					
					// Blank or whitespace-only lines produce no item.
					if(0==line.Trim().Length){
						continue;
					}
					
					string[] parts=Regex.Split(line, EmbeddedStrings.LookupString(-896212924));
					
					string title;
					int count=parts.Length;
					// Parts beyond the second are dropped. A line with a single part is treated as
					// one value in the else branch.
					if(1<count){
						// タイトル
						title=parts[0];
						
						// タイトル
						title=title.Trim();
						// タイトル
						title=title.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
						// タイトル
						title=title.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
						// タイトル
						title=title.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
						// タイトル
						title=title.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
						// タイトル
						int titleLength=title.Length;
						// Clamps the length before Substring. For example, with maxLength 100 a
						// 150-character title keeps its first 100 characters, and a shorter title
						// is kept whole.
						if(maxLength<titleLength){
							titleLength=maxLength;
						}
						// タイトル
						title=title.Substring(0, titleLength);
						
						
						// url
						string url=parts[1];
						// url
						url=url.Trim();
						// url
						url=url.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
						// url
						url=url.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
						// url
						url=url.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
						// url
						url=url.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
						// url
						int urlLength=url.Length;
						if(maxLength<urlLength){
							urlLength=maxLength;
						}
						// url
						url=url.Substring(0, urlLength);
						
						// Rejoins the cleaned title and url with the same separator used to split
						// them, so each item stays one string.
						line=title+EmbeddedStrings.LookupString(-896212924)+url;
					}else{
						// url
						string single=parts[0];
						
						// url
						single=single.Trim();
						// url
						single=single.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
						// url
						single=single.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
						// url
						single=single.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
						// url
						single=single.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
						// url
						int singleLength=single.Length;
						if(maxLength<singleLength){
							singleLength=maxLength;
						}
						// url
						single=single.Substring(0, singleLength);
						
						line=single;
					}
					
					items.Add(line);
				}
				items.TrimToSize();
				// externalDrop is set only after droppedItems is filled, so DragOver and DragDrop
				// always see a complete array.
				this.droppedItems=(string[])items.ToArray(typeof(string));
				this.externalDrop=true;
			}
			
			// File data that is not a string array is ignored.
			if(files!=null){
				Type type=files.GetType();
				if(type==typeof(string[])){
					ArrayList paths=new ArrayList();
					foreach(string file in (string[])files){
						string path=file;
						int length=path.Length;
						if(maxLength<length){
							length=maxLength;
						}
						path=path.Substring(0, length);
						paths.Add(path);
					}
					// Paths are sorted, so items are added in sorted order rather than in the
					// order they were dropped.
					paths.Sort();
					paths.TrimToSize();
					this.droppedItems=(string[])paths.ToArray(typeof(string));
					this.externalDrop=true;
				}
			}
		}
		
		/// <summary>
		/// Set by DragEnter; selects between the outside-item path and the node-drag path in
		/// DragOver and DragDrop.
		/// </summary>
		private bool externalDrop;
		private string[] droppedItems;
		/// <summary>
		/// True while titleBrowser is loading a dropped link. The title handler's finally block
		/// clears it, which releases the waiting loop in TreeView_DragDrop.
		/// </summary>
		private bool navigating;
		
		/// <summary>
		/// For outside data the hovered node is also selected, because AddItemNode adds new nodes
		/// under SelectedNode. Page nodes refuse the drop. Empty space selects the root, so items
		/// land there.
		/// </summary>
		private void TreeView_DragOver(object sender, DragEventArgs e){
			try{
				
				if(this.externalDrop){
					
					TreeNode target=this.treeView.GetNodeAt(this.treeView.PointToClient(new Point(e.X, e.Y)));
					if(target!=null){
						bool isPage=this.IsPageNode(target);
						if(isPage){
							e.Effect=DragDropEffects.None;
						}else{
							// Copy and Link are distinct flags, so XOR gives their union.
							e.Effect=(DragDropEffects.Copy^DragDropEffects.Link);
						}
						
						this.treeView.SelectedNode=target;
					}else{
						e.Effect=(DragDropEffects.Copy^DragDropEffects.Link);
						this.treeView.SelectedNode=this.rootNode;
					}
				}else{
					this.UpdateNodeDragEffect(sender, e);
				}
			}catch{
				e.Effect=DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// In ReadOnly mode this returns without setting an effect. In ReadWrite mode, Ctrl plus an
		/// allowed Copy gives Copy; otherwise Move is used if allowed. Any other mode can only
		/// move.
		/// </summary>
		private void UpdateNodeDragEffect(object sender, DragEventArgs e){
			if(DragMode.ReadOnly==this.dragMode){
				return;
			}
			
			if(e.Data.GetDataPresent(typeof(TreeNode))){
				// 許可される操作を取得する
				if(DragMode.ReadWrite==this.dragMode){
					if((e.KeyState&CtrlKeyState)==CtrlKeyState && (e.AllowedEffect&DragDropEffects.Copy)==DragDropEffects.Copy){
						e.Effect=DragDropEffects.Copy;
					}else if((e.AllowedEffect&DragDropEffects.Move)==DragDropEffects.Move){
						e.Effect=DragDropEffects.Move;
					}else{
						e.Effect=DragDropEffects.None;
					}
				}else if((e.AllowedEffect&DragDropEffects.Move)==DragDropEffects.Move){
					e.Effect=DragDropEffects.Move;
				}else{
					e.Effect=DragDropEffects.None;
				}
				
			}else{
				e.Effect=DragDropEffects.None;
			}
			
			this.dragEffect=e.Effect;
			if(DragDropEffects.None!=e.Effect){
				TreeView view=(TreeView)sender;
				TreeNode dragged=(TreeNode)e.Data.GetData(typeof(TreeNode));
				TreeNode target=view.GetNodeAt(view.PointToClient(new Point(e.X, e.Y)));
				
				// Auto-scroll: hovering over the top visible node reveals the node above it. Any
				// other node reveals the one below, so the tree scrolls while the pointer nears an
				// edge.
				if(target!=null){
					TreeNode top=view.TopNode;
					if(top==target){
						TreeNode previous=target.PrevVisibleNode;
						if(previous!=null){
							if(!previous.IsVisible){
								previous.EnsureVisible();
							}
						}
					}else{
						TreeNode next=target.NextVisibleNode;
						if(next!=null){
							if(!next.IsVisible){
								next.EnsureVisible();
							}
						}
					}
				}
				
				bool isPage=false;
				// Page nodes cannot take children, so hovering over one always refuses.
				if(this.IsPageNode(target)){
					isPage=true;
				}
				if(target!=null){
					if(isPage){
						e.Effect=DragDropEffects.None;
						return;
					}
				}
				
				
				bool allowed=false;
				switch(this.dropPlacement){
					
					// Empty space keeps the effect already chosen, and DropNode then adds the
					// clone at the tree's top level. A Copy only needs a different node in the
					// same tree. A Move also refuses the dragged node's own descendants and its
					// current parent, which would be a no-op.
					case DropPlacement.Anywhere:{
						if(target==null){
							return;
						}
						if(DragMode.ReadWrite==this.dragMode && DragDropEffects.Copy==e.Effect){
							if(target!=null && target!=dragged && IsSameTree(dragged, target)){
								allowed=true;
							}
						}else{
							if(target!=null && target!=dragged && !this.IsAncestor(dragged, target) && IsSameTree(dragged, target) && !this.IsParent(target, dragged)){
								allowed=true;
							}
						}
						if(allowed){
							if(!target.IsSelected){
								view.SelectedNode=target;
							}
						}else{
							e.Effect=DragDropEffects.None;
						}
					}
					return;

					// Same checks as Anywhere, but a null target fails every condition, so empty
					// space is refused.
					case DropPlacement.IntoNode:{
						if(DragMode.ReadWrite==this.dragMode && DragDropEffects.Copy==e.Effect){
							if(target!=null && target!=dragged && IsSameTree(dragged, target)){
								allowed=true;
							}
						}else{
							if(target!=null && target!=dragged && !this.IsAncestor(dragged, target) && IsSameTree(dragged, target) && !this.IsParent(target, dragged)){
								allowed=true;
							}
						}
						if(allowed){
							if(!target.IsSelected){
								view.SelectedNode=target;
							}
						}else{
							e.Effect=DragDropEffects.None;
						}
					}
					return;

					// Only empty space is accepted; any node under the pointer refuses the drop.
					case DropPlacement.TopLevel:{
						if(target==null){
							return;
						}
						e.Effect=DragDropEffects.None;
					}
					return;
				}
			}
		}
		
		/// <summary>
		/// For outside items, the form is disabled when several items or a single link are dropped,
		/// because links make the loop wait on page loads. For a node drag, DropNode's results are
		/// stored for StartNodeDrag.
		/// </summary>
		private void TreeView_DragDrop(object sender, DragEventArgs e){
			
			if(this.externalDrop){
				
				int count=this.droppedItems.Length;
				Form form=this.FindForm();
				bool disableForm=false;
				if(1<count){
					disableForm=true;
				}else if(1==count){
					string first=this.droppedItems[0];
					ItemKind firstKind=AppUtilities.GetPathKind(first);
					if(ItemKind.Link==firstKind){
						disableForm=true;
					}
				}
				if(disableForm){
					form.Enabled=false;
				}
				try{
					int index=0;
					// DoEvents pumps messages so the browser can load and raise its title event.
					// While navigating is true the loop spins without advancing, so each link's
					// node gets its title before the next item is added.
					while(true){
						Application.DoEvents();
						if(this.navigating){
							continue;
						}
						
						if(index==count){
							break;
						}
						
						
						string item=this.droppedItems[index];
						
						ItemKind kind=ItemKind.Program;
						string name=string.Empty;
						string path=string.Empty;
						
						name=item;
						path=item;
						// Program items are named from the file's ProductName. The file display
						// name is used instead when that lookup throws or yields an empty name.
						// Shortcut items become Program nodes but keep their full path as the
						// name.
						kind=AppUtilities.GetPathKind(item);
						switch(kind){
							case ItemKind.Program:{
								bool useFileName=false;
								try{
									FileVersionInfo info=AppUtilities.GetFileVersionInfo(item);
									name=info.ProductName;
									if(name==null){
										name=string.Empty;
									}
									name=AppUtilities.TruncateLeft(name, ThemeCatalog.MaxBufferSize);
								}catch{
									useFileName=true;
								}
								if(name.Length==0){
									useFileName=true;
								}
								if(useFileName){
									name=AppUtilities.GetFileDisplayName(item);
								}
							}
							break;
							
							case ItemKind.Document:{
								name=AppUtilities.GetFileDisplayName(item);
							}
							break;
							
							case ItemKind.Shortcut:{
								kind=ItemKind.Program;
							}
							break;
						}
						name=AppUtilities.TruncateLeft(name, ThemeCatalog.MaxBufferSize);

						TreeNode node=this.AddItemNode(kind, name, path);
						
						
						// If Navigate throws, navigating stays false and the link node keeps its
						// path as its text.
						if(ItemKind.Link==kind){
							if(node!=null){
								this.pendingLinkNode=node;
								try{
									this.titleBrowser.Navigate(new System.Uri(path));
									this.navigating=true;
								}catch{
								}
							}
						}
						
						index++;
					}
					
					this.externalDrop=false;
					this.droppedItems=null;
				}catch(Exception ex){
					AppUtilities.ShowError(this, ex);
				}finally{
					// Runs even after an error, so the form is always re-enabled and a stuck
					// navigating flag cannot block the next drop.
					this.navigating=false;
					form.Enabled=true;
				}
			}else{
				bool succeeded=false;
				object target=null;
				TreeNode dropped=null;
				// The results are parked in fields because StartNodeDrag, still inside DoDragDrop,
				// reads them only after this handler returns.
				this.DropNode(sender, e, out succeeded, out target, out dropped);
				this.dropSucceeded=succeeded;
				this.droppedNode=dropped;
				this.dropTarget=target;
			}
		}
		
		/// <summary>
		/// Applies the same rules as UpdateNodeDragEffect, but performs the insertion. It always
		/// inserts a Clone, which carries the dragged node's subtree. The original is removed later
		/// by StartNodeDrag on Move. target is either the TreeView, for a top-level drop, or the
		/// node that received the clone.
		/// </summary>
		private void DropNode(object sender, DragEventArgs e, out bool succeeded, out object target, out TreeNode dropped){
			succeeded=false;
			target=null;
			dropped=null;
			
			if(DragMode.ReadOnly==this.dragMode){
				return;
			}
			
			if(e.Data.GetDataPresent(typeof(TreeNode))){
				TreeView view=(TreeView)sender;
				TreeNode dragged=(TreeNode)e.Data.GetData(typeof(TreeNode));
				TreeNode targetNode=view.GetNodeAt(view.PointToClient(new Point(e.X, e.Y)));
				
				bool isPage=false;
				if(this.IsPageNode(targetNode)){
					isPage=true;
				}
				if(targetNode!=null){
					if(isPage){
						return;
					}
				}
				
				bool allowed=false;
				switch(this.dropPlacement){
					
					case DropPlacement.Anywhere:{
						if(targetNode==null){
							TreeNode copy=(TreeNode)dragged.Clone();
							view.Nodes.Add(copy);
							view.SelectedNode=copy;
							succeeded=true;
							target=view;
							dropped=copy;
							return;
						}
						
						// e.Effect here is the effect chosen by the last DragOver, so Ctrl-copy
						// rules carry through to the drop.
						if(DragMode.ReadWrite==this.dragMode && DragDropEffects.Copy==e.Effect){
							if(targetNode!=null && targetNode!=dragged && IsSameTree(dragged, targetNode)){
								allowed=true;
							}
						}else{
							if(targetNode!=null && targetNode!=dragged && !this.IsAncestor(dragged, targetNode) && IsSameTree(dragged, targetNode) && !this.IsParent(targetNode, dragged)){
								allowed=true;
							}
						}
						if(allowed){
							TreeNode copy=(TreeNode)dragged.Clone();
							targetNode.Nodes.Add(copy);
							// The target is expanded so the inserted clone is visible when it is
							// selected.
							targetNode.Expand();
							view.SelectedNode=copy;
							succeeded=true;
							target=targetNode;
							dropped=copy;
						}else{
							e.Effect=DragDropEffects.None;
						}
					}
					return;
					
					case DropPlacement.IntoNode:{
						if(DragMode.ReadWrite==this.dragMode && DragDropEffects.Copy==e.Effect){
							if(targetNode!=null && targetNode!=dragged && IsSameTree(dragged, targetNode)){
								allowed=true;
							}
						}else{
							if(targetNode!=null && targetNode!=dragged && !this.IsAncestor(dragged, targetNode) && IsSameTree(dragged, targetNode) && !this.IsParent(targetNode, dragged)){
								allowed=true;
							}
						}
						if(allowed){
							TreeNode copy=(TreeNode)dragged.Clone();
							targetNode.Nodes.Add(copy);
							targetNode.Expand();
							view.SelectedNode=copy;
							succeeded=true;
							target=targetNode;
							dropped=copy;
						}else{
							e.Effect=DragDropEffects.None;
						}
					}
					return;
					
					case DropPlacement.TopLevel:{
						if(targetNode==null){
							TreeNode copy=(TreeNode)dragged.Clone();
							view.Nodes.Add(copy);
							view.SelectedNode=copy;
							succeeded=true;
							target=view;
							dropped=copy;
						}else{
							e.Effect=DragDropEffects.None;
						}
					}
					return;
				}
			}
			e.Effect=DragDropEffects.None;
		}
		
		/// <summary>
		/// Walks up the parent chain recursively. With A containing B and B containing C,
		/// IsAncestor(A, C) checks C.Parent (B, no), then B.Parent (A, yes).
		/// </summary>
		private bool IsAncestor(TreeNode ancestor, TreeNode node){
			if(node.Parent==ancestor){
				return true;
			}
			if(node.Parent!=null){
				return this.IsAncestor(ancestor, node.Parent);
			}
			return false;
		}
		/// <summary>
		/// Checks only the direct parent.
		/// </summary>
		private bool IsParent(TreeNode parent, TreeNode node){
			if(node.Parent==parent){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Two nodes are in the same tree when both belong to the same TreeView, which keeps nodes
		/// from another control out.
		/// </summary>
		private bool IsSameTree(TreeNode first, TreeNode second){
			if(first.TreeView==second.TreeView){
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// The sender is the panel. The args carry the drop target (TreeView or node) and the
		/// inserted clone.
		/// </summary>
		private void OnNodeMoved(NodeEventArgs2 args){
			if(this.nodeMovedHandler!=null){
				this.nodeMovedHandler(this, args);
			}
		}
		#endregion
	}
