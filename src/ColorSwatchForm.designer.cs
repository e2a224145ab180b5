using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

	/// <summary>
	/// 設定ダイアログ。
	/// </summary>
	public sealed class ColorSwatchForm : OkCancelDialog
	{
        private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private RadioButton gssintier;
        private RadioButton gssinlaw;
        private RadioButton gssgoinlaw;
        private RadioButton gssgointier;
        private RadioButton gss24hgo14hcome;
        private RadioButton gss12hgo12hcome;
        private RadioButton gss14hgo;
        private RadioButton gss14hgo24come;
        private Panel gss12hgo12hcomePanel;
        private Panel gss14hgo_14hcomePanel;
        private Button gssButton;


        public ColorSwatchForm()
        {
            InitializeComponent();
            this.Text = EmbeddedStrings.LookupString(-896264188);

            this.gss12hgo12hcomePanel.Click += new EventHandler(gsssscircleOff);
            this.gss14hgo_14hcomePanel.Click += new EventHandler(gsssscircleOn);
        }

        private void gsssscircleOff(object sender, EventArgs e)
        {
            this.gss12hgo12hcome.Checked = true;
        }

        private void gsssscircleOn(object sender, EventArgs e)
        {
            this.gss14hgo24come.Checked = true;
        }

        /// <summary> 
        /// 使われているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gssintier = new System.Windows.Forms.RadioButton();
            this.gssinlaw = new System.Windows.Forms.RadioButton();
            this.gssgointier = new System.Windows.Forms.RadioButton();
            this.gssgoinlaw = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gss14hgo_14hcomePanel = new System.Windows.Forms.Panel();
            this.gss12hgo12hcomePanel = new System.Windows.Forms.Panel();
            this.gss14hgo24come = new System.Windows.Forms.RadioButton();
            this.gss12hgo12hcome = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gss24hgo14hcome = new System.Windows.Forms.RadioButton();
            this.gss14hgo = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gssButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(228, 210);
            this.cancelButton.TabIndex = 6;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(8, 210);
            this.okButton.TabIndex = 4;
            // 
            // divider
            // 
            this.divider.Location = new System.Drawing.Point(4, 202);
            this.divider.Size = new System.Drawing.Size(308, 2);
            this.divider.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.gssintier);
            this.groupBox1.Controls.Add(this.gssinlaw);
            this.groupBox1.Controls.Add(this.gssgointier);
            this.groupBox1.Controls.Add(this.gssgoinlaw);
            this.groupBox1.Location = new System.Drawing.Point(8, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "初期カーソル位置";
            // 
            // gssintier
            // 
            this.gssintier.Location = new System.Drawing.Point(228, 20);
            this.gssintier.Name = "gssintier";
            this.gssintier.Size = new System.Drawing.Size(68, 20);
            this.gssintier.TabIndex = 3;
            this.gssintier.TabStop = true;
            this.gssintier.Text = "入室";
            this.gssintier.UseVisualStyleBackColor = true;
            // 
            // gssinlaw
            // 
            this.gssinlaw.Location = new System.Drawing.Point(156, 20);
            this.gssinlaw.Name = "gssinlaw";
            this.gssinlaw.Size = new System.Drawing.Size(68, 20);
            this.gssinlaw.TabIndex = 2;
            this.gssinlaw.TabStop = true;
            this.gssinlaw.Text = "法律";
            this.gssinlaw.UseVisualStyleBackColor = true;
            // 
            // gssgointier
            // 
            this.gssgointier.Location = new System.Drawing.Point(84, 20);
            this.gssgointier.Name = "gssgointier";
            this.gssgointier.Size = new System.Drawing.Size(68, 20);
            this.gssgointier.TabIndex = 1;
            this.gssgointier.TabStop = true;
            this.gssgointier.Text = "退室";
            this.gssgointier.UseVisualStyleBackColor = true;
            // 
            // gssgoinlaw
            // 
            this.gssgoinlaw.Location = new System.Drawing.Point(12, 20);
            this.gssgoinlaw.Name = "gssgoinlaw";
            this.gssgoinlaw.Size = new System.Drawing.Size(68, 20);
            this.gssgoinlaw.TabIndex = 0;
            this.gssgoinlaw.TabStop = true;
            this.gssgoinlaw.Text = "法律";
            this.gssgoinlaw.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.gss14hgo_14hcomePanel);
            this.groupBox2.Controls.Add(this.gss12hgo12hcomePanel);
            this.groupBox2.Controls.Add(this.gss14hgo24come);
            this.groupBox2.Controls.Add(this.gss12hgo12hcome);
            this.groupBox2.Location = new System.Drawing.Point(8, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 64);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ステレオ音";
            // 
            // gss14hgo_14hcomePanel
            // 
            this.gss14hgo_14hcomePanel.Location = new System.Drawing.Point(116, 20);
            this.gss14hgo_14hcomePanel.Name = "gss14hgo_14hcomePanel";
            this.gss14hgo_14hcomePanel.Size = new System.Drawing.Size(32, 32);
            this.gss14hgo_14hcomePanel.TabIndex = 2;
            // 
            // gss12hgo12hcomePanel
            // 
            this.gss12hgo12hcomePanel.Location = new System.Drawing.Point(12, 20);
            this.gss12hgo12hcomePanel.Name = "gss12hgo12hcomePanel";
            this.gss12hgo12hcomePanel.Size = new System.Drawing.Size(32, 32);
            this.gss12hgo12hcomePanel.TabIndex = 0;
            // 
            // gss14hgo24come
            // 
            this.gss14hgo24come.Location = new System.Drawing.Point(156, 20);
            this.gss14hgo24come.Name = "gssintiof";
            this.gss14hgo24come.Size = new System.Drawing.Size(60, 32);
            this.gss14hgo24come.TabIndex = 3;
            this.gss14hgo24come.TabStop = true;
            this.gss14hgo24come.Text = "14時退室24時入室";
            this.gss14hgo24come.UseVisualStyleBackColor = true;
            // 
            // gss12hgo12hcome
            // 
            this.gss12hgo12hcome.Location = new System.Drawing.Point(52, 20);
            this.gss12hgo12hcome.Name = "gssinlaw";
            this.gss12hgo12hcome.Size = new System.Drawing.Size(60, 32);
            this.gss12hgo12hcome.TabIndex = 1;
            this.gss12hgo12hcome.TabStop = true;
            this.gss12hgo12hcome.Text = "12時退入室";
            this.gss12hgo12hcome.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.gss14hgo);
            this.groupBox3.Controls.Add(this.gss24hgo14hcome);
            this.groupBox3.Location = new System.Drawing.Point(8, 148);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 48);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "通知方法";
            // 
            // gss14hgo
            // 
            this.gss14hgo.Location = new System.Drawing.Point(116, 20);
            this.gss14hgo.Name = "gsssssss";
            this.gss14hgo.Size = new System.Drawing.Size(100, 20);
            this.gss14hgo.TabIndex = 1;
            this.gss14hgo.TabStop = true;
            this.gss14hgo.Text = "制限時間の通知";
            this.gss14hgo.UseVisualStyleBackColor = true;
            // 
            // gss24hgo14hcome
            // 
            this.gss24hgo14hcome.Location = new System.Drawing.Point(12, 20);
            this.gss24hgo14hcome.Name = "gss24hgo14hcome";
            this.gss24hgo14hcome.Size = new System.Drawing.Size(92, 20);
            this.gss24hgo14hcome.TabIndex = 0;
            this.gss24hgo14hcome.TabStop = true;
            this.gss24hgo14hcome.Text = "入退室の通知";
            this.gss24hgo14hcome.UseVisualStyleBackColor = true;
            // 
            // gssButton
            // 
            this.gssButton.Location = new System.Drawing.Point(92, 210);
            this.gssButton.Name = "gssButton";
            this.gssButton.Size = new System.Drawing.Size(120, 28);
            this.gssButton.TabIndex = 5;
            this.gssButton.Text = "初期値へ戻す(&R)";
            this.gssButton.UseVisualStyleBackColor = true;
            // 
            // ColorSwatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 246);
            this.Controls.Add(this.gssButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Name = "UserLikeHansForm";
            this.Text = "UserLikeHansForm";
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.gssButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.divider, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
