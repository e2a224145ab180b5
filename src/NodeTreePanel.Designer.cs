using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


	internal sealed partial class NodeTreePanel{
		#region Private
		private void TitleBrowser_DocumentTitleChanged(object sender, EventArgs e){
			
			try{
				this.Cursor = Cursors.WaitCursor;
				if(null!=this.titleBrowser.Document){
					string title=this.titleBrowser.DocumentTitle;
					if(0!=title.Length){
						if(this.pendingLinkNode!=null){
							this.pendingLinkNode.Text=title;
						}
						if(this.pendingLinkRow!=null){
							this.pendingLinkRow[EmbeddedStrings.LookupString(-896206348)]=title;
						}
					}
				}
			}catch(Exception ex){
				AppUtilities.ShowError(this, ex);
			}finally{
				WebBrowser oldBrowser=this.titleBrowser;
				if(oldBrowser!=null){
					oldBrowser.DocumentTitleChanged-=new EventHandler(this.TitleBrowser_DocumentTitleChanged);
					// Disposed once this event has returned, not from inside the browser's own event.
					this.BeginInvoke(new MethodInvoker(oldBrowser.Dispose));
				}
				this.titleBrowser=new WebBrowser();
				this.titleBrowser.ScriptErrorsSuppressed=true;
				this.titleBrowser.DocumentTitleChanged+=new EventHandler(this.TitleBrowser_DocumentTitleChanged);
				this.pendingLinkNode=null;
				this.pendingLinkRow=null;
				this.Cursor = Cursors.Default;
				this.navigating=false;
			}
		}
		
		#endregion
		#region Private
		private bool IsPageNode(TreeNode node){
			
			if(node==null){
				return false;
			}
			bool isPage=false;
			string imageKey=node.ImageKey;
			if(NodeTreePanel.ProgramImageKey==imageKey || NodeTreePanel.DocumentImageKey==imageKey || NodeTreePanel.LinkImageKey==imageKey){
				isPage=true;
			}
			return isPage;
		}
		
		private IContainer components;
		private TreeView treeView;
		
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(components);
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.AllowDrop = true;
			this.treeView.ImageIndex = 0;
			this.treeView.ImageList = this.imageList;
			this.treeView.Location = new System.Drawing.Point(8, 8);
			this.treeView.Name = EmbeddedStrings.LookupString(-896217925);
			this.treeView.SelectedImageIndex = 0;
			this.treeView.Size = new System.Drawing.Size(121, 97);
			this.treeView.TabIndex = 0;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// NodeTreePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.treeView);
			this.Name = EmbeddedStrings.LookupString(-896217801);
			this.ResumeLayout(false);

		}
		#endregion
	}
