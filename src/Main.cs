/*
 * Drives a form that turns a database table's column metadata into C# and SQL snippets. On load,
 * the table names from ClassMaker fill the combo box. Loading a table asks ClassMaker to read its
 * columns and lists their names. The right-hand list holds column positions, not names: every
 * generator parses each item back to an int and indexes ClassMaker.Columns, so those positions
 * mean something only against the columns read most recently. Each generator overwrites the output
 * box, and copy, replace and filter then work on that text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// 实体生成器
    /// </summary>
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ReaderTables is called first and Tables read right after it, so the combo shows whatever
        /// that call left in the list.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            ClassMaker.ReaderTables();
            List<string> ctable = ClassMaker.Tables;
            for (int i = 0; i < ctable.Count; i++)
            {
                this.comboTable.Items.Add(ctable[i]);
            }
            // SelectionStart moves the caret in the combo's text; it does not select an item, so
            // the table name comes from what the user picks or types.
            this.comboTable.SelectionStart = 0;
        }

        private void btCopy_Click(object sender, EventArgs e)
        {
            //将生成的代码复制到剪切板
            Clipboard.SetDataObject(ClassText.Text);
        }

        private void comboTable_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the source list is cleared; the right-hand list keeps its positions, which are then
        /// read against the newly loaded columns.
        /// </summary>
        private void AddToSurceBt_Click(object sender, EventArgs e)
        {
            this.SourceTable.Items.Clear();
            // The combo's text is used, so a typed table name works the same as a picked one; the
            // pinyin checkbox state is passed through unchanged.
            ClassMaker.ReadColumns(comboTable.Text, ToPinyin.Checked);
            List<Syscolumns> Columns = ClassMaker.Columns;
            for (int i = 0; i < Columns.Count; i++)
            {
                this.SourceTable.Items.Add(Columns[i].Name);
                
            }
        }

        /// <summary>
        /// Adds positions 0 to Count-1 as boxed ints, whose ToString gives the digits the
        /// generators parse. Nothing is cleared first, so pressing it twice lists each column twice
        /// and every generator then emits it twice.
        /// </summary>
        private void BtAddAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.SourceTable.Items.Count; i++)
            {

                WorkTable.Items.Add(i);
            }
        }

        /// <summary>
        /// With nothing selected, SelectedIndex is -1 and nothing is added.
        /// </summary>
        private void AddOne_Click(object sender, EventArgs e)
        {
            if (this.SourceTable.SelectedIndex < 0)
            {
                return;
            }
            // The position is stored as both text and value; the list displays that number, and
            // int.Parse on ToString recovers it.
            TextValues val = new TextValues();
            val.TestText = this.SourceTable.SelectedIndex.ToString();
            val.TestValue = this.SourceTable.SelectedIndex.ToString();
            WorkTable.Items.Add(val);
        }

        /// <summary>
        /// Shows the selected column's name, length and type. Any exception, such as a null
        /// SelectedItem after Clear, is swallowed and the label keeps its previous text.
        /// </summary>
        private void WorkTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.LbColumnsInfo.Text = "名称:" + ClassMaker.Columns[int.Parse(this.WorkTable.SelectedItem.ToString())].Name
                    + "\r\n长度"
                    + ClassMaker.Columns[int.Parse(this.WorkTable.SelectedItem.ToString())].Leng
                     + ",类型:"
                    + ClassMaker.Columns[int.Parse(this.WorkTable.SelectedItem.ToString())].Type;
            }
            catch
            {
            }
        }

        #region TextValues

        /// <summary>
        /// List item carrying a column position; ToString returns only the text, which is both what
        /// the ListBox shows and what the generators parse.
        /// </summary>
        public class TextValues
        {
            private string testValue;

            public string TestValue
            {
                get { return testValue; }
                set { testValue = value; }
            }
            private string testText;

            public string TestText
            {
                get { return testText; }
                set { testText = value; }
            }

            public override string ToString()
            {
                return this.testText;
            }
        }
        #endregion

        private void btAllClear_Click(object sender, EventArgs e)
        {
            this.WorkTable.Items.Clear();
        }

        private void btReMoveOne_Click(object sender, EventArgs e)
        {
            this.WorkTable.Items.Remove(WorkTable.SelectedItem);
        }
        /// <summary>
        /// Builds a class named after the combo text in two passes over the same list: all private
        /// _Name fields first, then one property per field.
        /// </summary>
        private void MakeClass_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = "public class " + this.comboTable.Text + "\r\n{\r\n ";
            //Field
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                this.ClassText.Text = this.ClassText.Text +  "private "
                + col.Type + "  _" + col.Name + ";\r\n";
            }
            //Proput
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                // For a System.String column Name of length 20 with Isnull false, the setter
                // throws on null, throws when value.Length > 20, then assigns _Name. With Isnull
                // true the null check is left out, and types other than System.String and
                // System.Byte[] get no length check.
                this.ClassText.Text = this.ClassText.Text + "public " + col.Type + "  " + col.Name + "\r\n{\r\n"
                   + " get{" + "return _" + col.Name + ";}\r\n set{\r\n"
                   + (col.Isnull? "":("if (value==null)\r\n{\r\nthrow new Exception(\"" + col.Name + "不能为空\");\r\n}\r\n"))
                    + (col.Type != "System.String" && col.Type != "System.Byte[]" ? "" : ("if (value!=null && value.Length>" + col.Leng + ")\r\n"
                    + "{\r\n"
                   + "throw new Exception(\"" + col.Name + "字段长度不能为超过" + col.Leng + "\");\r\n}\r\n")) + " _" + col.Name
                   + "=" + "value" + ";\r\n" 
                   + "}\r\n"
                   + "}\r\n";
            }
            // Closes the class brace opened in the first line.
            this.ClassText.Text += "\r\n}\r\n";
        }

        private void btMakeInsert_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = "insert into " + comboTable.Text + "(";
            //Field
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                if (i == this.WorkTable.Items.Count-1)
                {
                    ClassText.Text = ClassText.Text + col.Name + ")";
                }
                else { ClassText.Text = ClassText.Text + col.Name + ","; }
                
            }
            this.ClassText.Text += " values(";
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                if (i == this.WorkTable.Items.Count - 1)
                {
                    ClassText.Text = ClassText.Text + "@" + col.Name + ")";
                }
                else
                {
                    ClassText.Text = ClassText.Text + "@" + col.Name + ",";
                }

            }
        }

        /// <summary>
        /// Parameters use each column's type and name, and the body assigns them to the _Name
        /// fields that MakeClass emits, so both outputs fit together when built from the same list.
        /// </summary>
        private void MakeClassFunction_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = "public " + comboTable.Text + "(";
            //Field
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                if (i == this.WorkTable.Items.Count - 1)
                {
                    this.ClassText.Text = this.ClassText.Text + col.Type + "  " + col.Name;
                }
                else { this.ClassText.Text = this.ClassText.Text + col.Type + "  " + col.Name + ","; }

            }
            this.ClassText.Text += ")\r\n{\r\n ";
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                this.ClassText.Text = this.ClassText.Text+ "_" + col.Name
                 + "=" + col.Name + ";\r\n";
            }
            this.ClassText.Text += "}\r\n ";
        }

        /// <summary>
        /// Replaces the whole output with what SqlReplace.Rp returns for it, so it can be applied
        /// to any generated text.
        /// </summary>
        private void btFilter_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = SqlReplace.Rp(ClassText.Text);
        }

        private void btSqlParameter_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = "private static SqlParameter[] GetParameters() {\r\n";
            this.ClassText.Text = this.ClassText.Text + "SqlParameter[] parms = new SqlParameter[] {\r\n";
             
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                if (i == this.WorkTable.Items.Count - 1)
                {
                    this.ClassText.Text = this.ClassText.Text + "new SqlParameter(\"@" + col.Name + "\","
                        + SqlReplace.ConvertToSqlType(col.Type) + "," + col.Leng + ")\r\n };\r\n";
                }
                else {
                    this.ClassText.Text = this.ClassText.Text + "new SqlParameter(\"@" + col.Name + "\","
                        + SqlReplace.ConvertToSqlType(col.Type) + "," + col.Leng + "),\r\n"; }

            }
            this.ClassText.Text += "return  parms;\r\n}";
        }

        private void btCombo_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = "";
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                if (i == this.WorkTable.Items.Count - 1)
                {
                    this.ClassText.Text = this.ClassText.Text
                        + col.Name +this.cbAnd.Text+"@"+col.Name;
                }
                else
                {
                    this.ClassText.Text = this.ClassText.Text
                        + col.Name + this.cbAnd.Text + "@" + col.Name+this.dotand.Text;
                }
            }
        }

        /// <summary>
        /// Joins bare names with dot's text, which is not added after the last name. grn adds a
        /// line break after every name, the last included; A and B with "," and grn unchecked give
        /// A,B.
        /// </summary>
        private void btOne_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = "";
            for (int i = 0; i < this.WorkTable.Items.Count; i++)
            {
                int j = int.Parse(this.WorkTable.Items[i].ToString());
                Syscolumns col = ClassMaker.Columns[j];
                if (i == this.WorkTable.Items.Count - 1)
                {
                    this.ClassText.Text = this.ClassText.Text
                        + col.Name + (grn.Checked?"\r\n":"");
                }
                else
                {
                    this.ClassText.Text = this.ClassText.Text
                        + col.Name+ this.dot.Text + (grn.Checked ? "\r\n" : "");
                }
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Case-sensitive replace over the output text; an empty rp1 makes string.Replace throw.
        /// </summary>
        private void btrp_Click(object sender, EventArgs e)
        {
            this.ClassText.Text = this.ClassText.Text.Replace(rp1.Text, rp2.Text);
        }


    }

}
