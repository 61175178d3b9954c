namespace WindowsApplication1
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.comboTable = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SourceTable = new System.Windows.Forms.ListBox();
            this.WorkTable = new System.Windows.Forms.ListBox();
            this.BtAddAll = new System.Windows.Forms.Button();
            this.AddOne = new System.Windows.Forms.Button();
            this.btReMoveOne = new System.Windows.Forms.Button();
            this.btCopy = new System.Windows.Forms.Button();
            this.ClassText = new System.Windows.Forms.RichTextBox();
            this.AddToSurceBt = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.MakeClass = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MakeClassFunction = new System.Windows.Forms.Button();
            this.LbColumnsInfo = new System.Windows.Forms.Label();
            this.btAllClear = new System.Windows.Forms.Button();
            this.btMakeInsert = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btSqlParameter = new System.Windows.Forms.Button();
            this.btFilter = new System.Windows.Forms.Button();
            this.btCombo = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btOne = new System.Windows.Forms.Button();
            this.Param1 = new System.Windows.Forms.Label();
            this.Param2 = new System.Windows.Forms.Label();
            this.Param3 = new System.Windows.Forms.Label();
            this.cbAnd = new System.Windows.Forms.ComboBox();
            this.dot = new System.Windows.Forms.ComboBox();
            this.dotand = new System.Windows.Forms.ComboBox();
            this.grn = new System.Windows.Forms.CheckBox();
            this.lbAbout = new System.Windows.Forms.Label();
            this.rp1 = new System.Windows.Forms.TextBox();
            this.rp2 = new System.Windows.Forms.TextBox();
            this.btrp = new System.Windows.Forms.Button();
            this.ToPinyin = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboTable
            // 
            this.comboTable.FormattingEnabled = true;
            this.comboTable.Location = new System.Drawing.Point(65, 12);
            this.comboTable.Name = "comboTable";
            this.comboTable.Size = new System.Drawing.Size(101, 20);
            this.comboTable.TabIndex = 0;
            this.comboTable.SelectedIndexChanged += new System.EventHandler(this.comboTable_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择表:";
            // 
            // SourceTable
            // 
            this.SourceTable.FormattingEnabled = true;
            this.SourceTable.ItemHeight = 12;
            this.SourceTable.Location = new System.Drawing.Point(12, 54);
            this.SourceTable.Name = "SourceTable";
            this.SourceTable.Size = new System.Drawing.Size(118, 136);
            this.SourceTable.TabIndex = 2;
            // 
            // WorkTable
            // 
            this.WorkTable.FormattingEnabled = true;
            this.WorkTable.ItemHeight = 12;
            this.WorkTable.Location = new System.Drawing.Point(172, 54);
            this.WorkTable.Name = "WorkTable";
            this.WorkTable.Size = new System.Drawing.Size(126, 136);
            this.WorkTable.TabIndex = 3;
            this.WorkTable.SelectedIndexChanged += new System.EventHandler(this.WorkTable_SelectedIndexChanged);
            // 
            // BtAddAll
            // 
            this.BtAddAll.Location = new System.Drawing.Point(136, 54);
            this.BtAddAll.Name = "BtAddAll";
            this.BtAddAll.Size = new System.Drawing.Size(30, 23);
            this.BtAddAll.TabIndex = 4;
            this.BtAddAll.Text = ">>";
            this.BtAddAll.UseVisualStyleBackColor = true;
            this.BtAddAll.Click += new System.EventHandler(this.BtAddAll_Click);
            // 
            // AddOne
            // 
            this.AddOne.Location = new System.Drawing.Point(136, 83);
            this.AddOne.Name = "AddOne";
            this.AddOne.Size = new System.Drawing.Size(30, 23);
            this.AddOne.TabIndex = 5;
            this.AddOne.Text = ">";
            this.AddOne.UseVisualStyleBackColor = true;
            this.AddOne.Click += new System.EventHandler(this.AddOne_Click);
            // 
            // btReMoveOne
            // 
            this.btReMoveOne.Location = new System.Drawing.Point(136, 120);
            this.btReMoveOne.Name = "btReMoveOne";
            this.btReMoveOne.Size = new System.Drawing.Size(29, 23);
            this.btReMoveOne.TabIndex = 6;
            this.btReMoveOne.Text = "<";
            this.btReMoveOne.UseVisualStyleBackColor = true;
            this.btReMoveOne.Click += new System.EventHandler(this.btReMoveOne_Click);
            // 
            // btCopy
            // 
            this.btCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCopy.Location = new System.Drawing.Point(705, 447);
            this.btCopy.Name = "btCopy";
            this.btCopy.Size = new System.Drawing.Size(75, 23);
            this.btCopy.TabIndex = 8;
            this.btCopy.Text = "复制";
            this.btCopy.UseVisualStyleBackColor = true;
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // 
            // ClassText
            // 
            this.ClassText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClassText.Location = new System.Drawing.Point(304, 9);
            this.ClassText.Name = "ClassText";
            this.ClassText.Size = new System.Drawing.Size(476, 432);
            this.ClassText.TabIndex = 9;
            this.ClassText.Text = "此处为生成的代码";
            // 
            // AddToSurceBt
            // 
            this.AddToSurceBt.Location = new System.Drawing.Point(172, 10);
            this.AddToSurceBt.Name = "AddToSurceBt";
            this.AddToSurceBt.Size = new System.Drawing.Size(57, 23);
            this.AddToSurceBt.TabIndex = 10;
            this.AddToSurceBt.Text = "加载表";
            this.AddToSurceBt.UseVisualStyleBackColor = true;
            this.AddToSurceBt.Click += new System.EventHandler(this.AddToSurceBt_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "服务器源表字段";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(170, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "准备生成的字段索引";
            // 
            // MakeClass
            // 
            this.MakeClass.Location = new System.Drawing.Point(15, 48);
            this.MakeClass.Name = "MakeClass";
            this.MakeClass.Size = new System.Drawing.Size(101, 23);
            this.MakeClass.TabIndex = 13;
            this.MakeClass.Text = "生成实体类";
            this.MakeClass.UseVisualStyleBackColor = true;
            this.MakeClass.Click += new System.EventHandler(this.MakeClass_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.MakeClassFunction);
            this.groupBox1.Controls.Add(this.LbColumnsInfo);
            this.groupBox1.Controls.Add(this.MakeClass);
            this.groupBox1.Location = new System.Drawing.Point(14, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 74);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "实体类:用于实体类生成";
            // 
            // MakeClassFunction
            // 
            this.MakeClassFunction.Location = new System.Drawing.Point(125, 48);
            this.MakeClassFunction.Name = "MakeClassFunction";
            this.MakeClassFunction.Size = new System.Drawing.Size(122, 23);
            this.MakeClassFunction.TabIndex = 14;
            this.MakeClassFunction.Text = "生成构造函数";
            this.MakeClassFunction.UseVisualStyleBackColor = true;
            this.MakeClassFunction.Click += new System.EventHandler(this.MakeClassFunction_Click);
            // 
            // LbColumnsInfo
            // 
            this.LbColumnsInfo.AutoSize = true;
            this.LbColumnsInfo.Location = new System.Drawing.Point(16, 17);
            this.LbColumnsInfo.Name = "LbColumnsInfo";
            this.LbColumnsInfo.Size = new System.Drawing.Size(29, 12);
            this.LbColumnsInfo.TabIndex = 2;
            this.LbColumnsInfo.Text = "信息";
            // 
            // btAllClear
            // 
            this.btAllClear.Location = new System.Drawing.Point(136, 153);
            this.btAllClear.Name = "btAllClear";
            this.btAllClear.Size = new System.Drawing.Size(30, 23);
            this.btAllClear.TabIndex = 15;
            this.btAllClear.Text = "<<";
            this.btAllClear.UseVisualStyleBackColor = true;
            this.btAllClear.Click += new System.EventHandler(this.btAllClear_Click);
            // 
            // btMakeInsert
            // 
            this.btMakeInsert.Location = new System.Drawing.Point(15, 20);
            this.btMakeInsert.Name = "btMakeInsert";
            this.btMakeInsert.Size = new System.Drawing.Size(101, 23);
            this.btMakeInsert.TabIndex = 16;
            this.btMakeInsert.Text = "生成插入代码";
            this.btMakeInsert.UseVisualStyleBackColor = true;
            this.btMakeInsert.Click += new System.EventHandler(this.btMakeInsert_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.btSqlParameter);
            this.groupBox2.Controls.Add(this.btMakeInsert);
            this.groupBox2.Location = new System.Drawing.Point(14, 276);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(284, 165);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "特征代码:用于自动生成SQL字段,方便程序员手写";
            // 
            // btSqlParameter
            // 
            this.btSqlParameter.Location = new System.Drawing.Point(122, 20);
            this.btSqlParameter.Name = "btSqlParameter";
            this.btSqlParameter.Size = new System.Drawing.Size(125, 23);
            this.btSqlParameter.TabIndex = 17;
            this.btSqlParameter.Text = "SqlParameter[]生成";
            this.btSqlParameter.UseVisualStyleBackColor = true;
            this.btSqlParameter.Click += new System.EventHandler(this.btSqlParameter_Click);
            // 
            // btFilter
            // 
            this.btFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btFilter.Location = new System.Drawing.Point(537, 447);
            this.btFilter.Name = "btFilter";
            this.btFilter.Size = new System.Drawing.Size(100, 23);
            this.btFilter.TabIndex = 18;
            this.btFilter.Text = "过滤成系统类型";
            this.btFilter.UseVisualStyleBackColor = true;
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // btCombo
            // 
            this.btCombo.Location = new System.Drawing.Point(214, 20);
            this.btCombo.Name = "btCombo";
            this.btCombo.Size = new System.Drawing.Size(49, 23);
            this.btCombo.TabIndex = 0;
            this.btCombo.Text = "生成";
            this.btCombo.UseVisualStyleBackColor = true;
            this.btCombo.Click += new System.EventHandler(this.btCombo_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btrp);
            this.groupBox3.Controls.Add(this.rp2);
            this.groupBox3.Controls.Add(this.rp1);
            this.groupBox3.Controls.Add(this.grn);
            this.groupBox3.Controls.Add(this.dotand);
            this.groupBox3.Controls.Add(this.dot);
            this.groupBox3.Controls.Add(this.cbAnd);
            this.groupBox3.Controls.Add(this.Param3);
            this.groupBox3.Controls.Add(this.Param2);
            this.groupBox3.Controls.Add(this.Param1);
            this.groupBox3.Controls.Add(this.btOne);
            this.groupBox3.Controls.Add(this.btCombo);
            this.groupBox3.Location = new System.Drawing.Point(6, 49);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(269, 100);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "组合代码:Combox里可以手写字符，\\r\\n为换行";
            // 
            // btOne
            // 
            this.btOne.Location = new System.Drawing.Point(215, 47);
            this.btOne.Name = "btOne";
            this.btOne.Size = new System.Drawing.Size(49, 23);
            this.btOne.TabIndex = 1;
            this.btOne.Text = "生成";
            this.btOne.UseVisualStyleBackColor = true;
            this.btOne.Click += new System.EventHandler(this.btOne_Click);
            // 
            // Param1
            // 
            this.Param1.AutoSize = true;
            this.Param1.Location = new System.Drawing.Point(7, 25);
            this.Param1.Name = "Param1";
            this.Param1.Size = new System.Drawing.Size(41, 12);
            this.Param1.TabIndex = 2;
            this.Param1.Text = "字段名";
            // 
            // Param2
            // 
            this.Param2.AutoSize = true;
            this.Param2.Location = new System.Drawing.Point(110, 25);
            this.Param2.Name = "Param2";
            this.Param2.Size = new System.Drawing.Size(47, 12);
            this.Param2.TabIndex = 3;
            this.Param2.Text = "@字段名";
            // 
            // Param3
            // 
            this.Param3.AutoSize = true;
            this.Param3.Location = new System.Drawing.Point(7, 53);
            this.Param3.Name = "Param3";
            this.Param3.Size = new System.Drawing.Size(41, 12);
            this.Param3.TabIndex = 4;
            this.Param3.Text = "字段名";
            // 
            // cbAnd
            // 
            this.cbAnd.FormattingEnabled = true;
            this.cbAnd.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            " like \'",
            " like \'%"});
            this.cbAnd.Location = new System.Drawing.Point(47, 22);
            this.cbAnd.Name = "cbAnd";
            this.cbAnd.Size = new System.Drawing.Size(63, 20);
            this.cbAnd.TabIndex = 5;
            // 
            // dot
            // 
            this.dot.FormattingEnabled = true;
            this.dot.Items.AddRange(new object[] {
            " ",
            ",",
            " and ",
            " or ",
            "="});
            this.dot.Location = new System.Drawing.Point(46, 49);
            this.dot.Name = "dot";
            this.dot.Size = new System.Drawing.Size(64, 20);
            this.dot.TabIndex = 6;
            // 
            // dotand
            // 
            this.dotand.FormattingEnabled = true;
            this.dotand.Items.AddRange(new object[] {
            " ",
            ",",
            " and ",
            " or ",
            "%\' ",
            "\'"});
            this.dotand.Location = new System.Drawing.Point(158, 22);
            this.dotand.Name = "dotand";
            this.dotand.Size = new System.Drawing.Size(54, 20);
            this.dotand.TabIndex = 7;
            // 
            // grn
            // 
            this.grn.AutoSize = true;
            this.grn.Location = new System.Drawing.Point(112, 52);
            this.grn.Name = "grn";
            this.grn.Size = new System.Drawing.Size(48, 16);
            this.grn.TabIndex = 8;
            this.grn.Text = "换行";
            this.grn.UseVisualStyleBackColor = true;
            // 
            // lbAbout
            // 
            this.lbAbout.AutoSize = true;
            this.lbAbout.Location = new System.Drawing.Point(12, 458);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new System.Drawing.Size(503, 12);
            this.lbAbout.TabIndex = 19;
            this.lbAbout.Text = "About:版权没有，翻版不究 本人QQ:100000001 需要代码找我，希望大家能改进些，以便方便!";
            // 
            // rp1
            // 
            this.rp1.Location = new System.Drawing.Point(9, 74);
            this.rp1.Name = "rp1";
            this.rp1.Size = new System.Drawing.Size(93, 21);
            this.rp1.TabIndex = 9;
            this.rp1.Text = "被替换的内容";
            // 
            // rp2
            // 
            this.rp2.Location = new System.Drawing.Point(105, 74);
            this.rp2.Name = "rp2";
            this.rp2.Size = new System.Drawing.Size(107, 21);
            this.rp2.TabIndex = 10;
            this.rp2.Text = "替换的内容";
            // 
            // btrp
            // 
            this.btrp.Location = new System.Drawing.Point(215, 73);
            this.btrp.Name = "btrp";
            this.btrp.Size = new System.Drawing.Size(49, 23);
            this.btrp.TabIndex = 11;
            this.btrp.Text = "替换";
            this.btrp.UseVisualStyleBackColor = true;
            this.btrp.Click += new System.EventHandler(this.btrp_Click);
            // 
            // ToPinyin
            // 
            this.ToPinyin.AutoSize = true;
            this.ToPinyin.Location = new System.Drawing.Point(232, 14);
            this.ToPinyin.Name = "ToPinyin";
            this.ToPinyin.Size = new System.Drawing.Size(72, 16);
            this.ToPinyin.TabIndex = 20;
            this.ToPinyin.Text = "生成拼音";
            this.ToPinyin.UseVisualStyleBackColor = true;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 472);
            this.Controls.Add(this.ToPinyin);
            this.Controls.Add(this.lbAbout);
            this.Controls.Add(this.btFilter);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btAllClear);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AddToSurceBt);
            this.Controls.Add(this.ClassText);
            this.Controls.Add(this.btCopy);
            this.Controls.Add(this.btReMoveOne);
            this.Controls.Add(this.AddOne);
            this.Controls.Add(this.BtAddAll);
            this.Controls.Add(this.WorkTable);
            this.Controls.Add(this.SourceTable);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboTable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "懒程序员工具";
            this.Load += new System.EventHandler(this.Main_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboTable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox SourceTable;
        private System.Windows.Forms.ListBox WorkTable;
        private System.Windows.Forms.Button BtAddAll;
        private System.Windows.Forms.Button AddOne;
        private System.Windows.Forms.Button btReMoveOne;
        private System.Windows.Forms.Button btCopy;
        private System.Windows.Forms.RichTextBox ClassText;
        private System.Windows.Forms.Button AddToSurceBt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button MakeClass;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LbColumnsInfo;
        private System.Windows.Forms.Button btAllClear;
        private System.Windows.Forms.Button btMakeInsert;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button MakeClassFunction;
        private System.Windows.Forms.Button btFilter;
        private System.Windows.Forms.Button btSqlParameter;
        private System.Windows.Forms.Button btCombo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btOne;
        private System.Windows.Forms.Label Param3;
        private System.Windows.Forms.Label Param2;
        private System.Windows.Forms.Label Param1;
        private System.Windows.Forms.ComboBox dotand;
        private System.Windows.Forms.ComboBox dot;
        private System.Windows.Forms.ComboBox cbAnd;
        private System.Windows.Forms.CheckBox grn;
        private System.Windows.Forms.Label lbAbout;
        private System.Windows.Forms.Button btrp;
        private System.Windows.Forms.TextBox rp2;
        private System.Windows.Forms.TextBox rp1;
        private System.Windows.Forms.CheckBox ToPinyin;
    }
}
