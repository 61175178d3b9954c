/*
 * Drives the main window through its controls by name, the way a user would, and checks the text
 * each button writes. The constructor runs TestConn against the StandIn connection string before
 * creating Main, in the same order as Program.Main. Load types a table name, clicks AddToSurceBt
 * to fill SourceTable, then moves the chosen rows into WorkTable. The generator tests read the
 * output back from ClassText. The last tests call the static helpers directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// One test a job of the main window, against the stand-in's sample table Users
    /// (ID, UserName, Email, Age, IsActive, CreatedAt), then the rules the jobs rest on.
    /// </summary>
    public class MainTests : IClassFixture<StandIn>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new MainTests for each test, so every test gets a fresh window, while the
        /// one StandIn fixture is shared by the whole class.
        /// </summary>
        private readonly Main main;

        public MainTests(StandIn standIn)
        {
            string message;
            Assert.True(ClassMaker.TestConn(standIn.ConnectionString, out message), message);
            main = new Main();
            // PerformClick only raises Click when the button and its parents are visible and
            // enabled, so the window must be shown before any Click helper works.
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searching all children reaches controls inside nested containers; Single throws when
            // a name matches no control or more than one, so a renamed control fails loudly.
            return (T)main.Controls.Find(name, true).Single();
        }

        private void Click(string name)
        {
            // The handler runs synchronously inside PerformClick, so its exceptions reach the test
            // directly instead of going to Application.ThreadException.
            Find<Button>(name).PerformClick();
        }

        private string[] Items(string name)
        {
            // Items are compared by their ToString text, whatever objects the list holds.
            return Find<ListBox>(name).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private string Text(string name)
        {
            // Multiline text uses \r\n, so it is turned into \n to let the expected strings use
            // plain \n.
            return Find<Control>(name).Text.Replace("\r\n", "\n");
        }

        private void Load(string table, params int[] chosen)
        {
            // Only the combo's Text is set, with no item selected; indices in chosen are
            // SourceTable positions, so Load("Users", 3, 1) adds Age and then UserName.
            Find<ComboBox>("comboTable").Text = table;
            Click("AddToSurceBt");
            foreach (int i in chosen)
            {
                // Each AddOne acts on the current SourceTable selection, so the row is selected
                // again before every click.
                Find<ListBox>("SourceTable").SelectedIndex = i;
                Click("AddOne");
            }
        }

        [Fact]
        public void StartAndConnectOpensTheMainWindow()
        {
            Assert.True(main.Visible);
            Assert.Equal("懒程序员工具", main.Text);
        }

        [Fact]
        public void ListsTheUserTables()
        {
            // Distinct keeps the order of first appearance, so repeated entries still match Users,
            // Orders, 用户表.
            Assert.Equal(new[] { "Users", "Orders", "用户表" }, Find<ComboBox>("comboTable").Items.Cast<string>().Distinct());
        }

        [Fact]
        public void LoadsTheColumnsInOrderWithTypeLengthAndNullability()
        {
            Find<ComboBox>("comboTable").Text = "dbo.Users";
            // A schema-qualified name fails as a SqlException thrown out of the click, before the
            // plain name loads.
            Assert.Throws<System.Data.SqlClient.SqlException>(() => Click("AddToSurceBt"));
            Load("Users");
            Assert.Equal(new[] { "ID", "UserName", "Email", "Age", "IsActive", "CreatedAt" }, Items("SourceTable"));
            // ClassMaker.Columns is static and follows SourceTable order, so index 1 is UserName.
            Syscolumns userName = ClassMaker.Columns[1];
            // Leng holds the length as text, and a NOT NULL column gives Isnull false.
            Assert.Equal(new object[] { "UserName", "System.String", "100", false }, new object[] { userName.Name, userName.Type, userName.Leng, userName.Isnull });
            Assert.True(ClassMaker.Columns[2].Isnull);
            Assert.Equal(new[] { "System.Int32", "System.String", "System.String", "System.Int16", "System.Boolean", "System.DateTime" }, ClassMaker.Columns.Select(c => c.Type));
        }

        [Fact]
        public void LoadsChineseColumnNamesAsPinyin()
        {
            Find<CheckBox>("ToPinyin").Checked = true;
            Load("用户表");
            // Names become pinyin initials while they load, for example ID号 becomes IDH and 用户名
            // becomes YHM.
            Assert.Equal(new[] { "IDH", "YHM", "BZ" }, Items("SourceTable"));
        }

        [Fact]
        public void ChoosesColumns()
        {
            Load("Users");
            // With nothing selected in SourceTable, AddOne adds nothing.
            Click("AddOne");
            Assert.Empty(Items("WorkTable"));
            Click("BtAddAll");
            // WorkTable holds the column indexes into Columns as strings, not the column names.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, Items("WorkTable"));
            Click("btAllClear");
            Load("Users", 3, 1);
            Find<ListBox>("WorkTable").SelectedIndex = 0;
            // WorkTable held "3" and "1"; removing entry 0 drops Age and leaves "1".
            Click("btReMoveOne");
            Assert.Equal(new[] { "1" }, Items("WorkTable"));
        }

        [Fact]
        public void ShowsTheSelectedColumnsInfo()
        {
            Load("Users", 0, 1);
            Find<ListBox>("WorkTable").SelectedIndex = 1;
            // Entry 1 of WorkTable is "1", so the label shows column 1, UserName, as its name line
            // followed by its length and type line.
            Assert.Equal("名称:UserName\n长度100,类型:System.String", Text("LbColumnsInfo"));
        }

        [Fact]
        public void MakesTheEntityClass()
        {
            // Indexes 1, 2 and 3 pick UserName, which is NOT NULL, Email, which is nullable, and
            // Age, an Int16.
            Load("Users", 1, 2, 3);
            Click("MakeClass");
            string text = Text("ClassText");
            // All fields come before the properties, and a type and its name are always separated
            // by two spaces.
            Assert.StartsWith("public class Users\n{\n private System.String  _UserName;\nprivate System.String  _Email;\n", text);
            // A non-nullable column gets a throw on null ahead of the string length check.
            Assert.Contains("public System.String  UserName\n{\n get{return _UserName;}\n set{\nif (value==null)\n{\nthrow new Exception(\"UserName不能为空\");\n}\nif (value!=null && value.Length>100)\n", text);
            Assert.Contains("public System.String  Email\n{\n get{return _Email;}\n set{\nif (value!=null && value.Length>100)\n", text);
            // Age, which is not a string, gets a plain assignment without a length check.
            Assert.Contains("public System.Int16  Age\n{\n get{return _Age;}\n set{\n _Age=value;\n}", text);
            Assert.DoesNotContain("Email不能为空", text);
        }

        [Fact]
        public void MakesTheConstructor()
        {
            Load("Users", 1, 3);
            Click("MakeClassFunction");
            // The exact text includes the trailing newline and space after the closing brace.
            Assert.Equal("public Users(System.String  UserName,System.Int16  Age)\n{\n _UserName=UserName;\n_Age=Age;\n}\n ", Text("ClassText"));
        }

        [Fact]
        public void MakesTheInsertStatement()
        {
            Load("Users", 1, 3);
            Click("btMakeInsert");
            Assert.Equal("insert into Users(UserName,Age) values(@UserName,@Age)", Text("ClassText"));
        }

        [Fact]
        public void MakesTheSqlParameters()
        {
            Load("Users", 1, 3);
            Click("btSqlParameter");
            // Strings map to NVarChar with Leng as the size, so UserName gets 100; Int16 maps to
            // SmallInt with size 2.
            Assert.Equal("private static SqlParameter[] GetParameters() {\nSqlParameter[] parms = new SqlParameter[] {\n"
                + "new SqlParameter(\"@UserName\",SqlDbType.NVarChar,100),\nnew SqlParameter(\"@Age\",SqlDbType.SmallInt,2)\n };\nreturn  parms;\n}", Text("ClassText"));
        }

        [Fact]
        public void MakesTheCombinedCondition()
        {
            Load("Users", 1, 3);
            // cbAnd supplies the operator placed between each column and its parameter, and dotand
            // supplies the joiner between terms.
            Find<ComboBox>("cbAnd").Text = ">=";
            Find<ComboBox>("dotand").Text = " or ";
            Click("btCombo");
            Assert.Equal("UserName>=@UserName or Age>=@Age", Text("ClassText"));
        }

        [Fact]
        public void MakesTheColumnListOnOneLineOrOneALine()
        {
            Load("Users", 1, 3);
            // With grn checked, every item ends with a newline and every item but the last is also
            // followed by the separator.
            Find<ComboBox>("dot").Text = ",";
            Click("btOne");
            Assert.Equal("UserName,Age", Text("ClassText"));
            Find<CheckBox>("grn").Checked = true;
            Click("btOne");
            Assert.Equal("UserName,\nAge\n", Text("ClassText"));
        }

        [Fact]
        public void ReplacesEveryOccurrence()
        {
            Load("Users", 1, 3);
            Click("btMakeInsert");
            // rp1 and rp2 act as a plain find-and-replace over the whole of ClassText, so both @
            // signs change.
            Find<TextBox>("rp1").Text = "@";
            Find<TextBox>("rp2").Text = ":";
            Click("btrp");
            Assert.Equal("insert into Users(UserName,Age) values(:UserName,:Age)", Text("ClassText"));
        }

        [Fact]
        public void FiltersToSystemTypeNames()
        {
            Load("Users", 1, 3);
            Click("MakeClassFunction");
            // btFilter rewrites the full type names to C# keywords, so System.String becomes
            // string and System.Int16 becomes short.
            Click("btFilter");
            Assert.StartsWith("public Users(string  UserName,short  Age)", Text("ClassText"));
        }

        [Fact]
        public void CopiesTheCodeToTheClipboard()
        {
            Load("Users", 1, 3);
            Click("btMakeInsert");
            Click("btCopy");
            Assert.Equal(Find<Control>("ClassText").Text, Clipboard.GetText());
        }

        [Fact]
        public void TestConnFailsWithTheMessageWhereNoServerListens()
        {
            string message;
            // Nothing listens on loopback port 1, and the 2-second timeout keeps the failure
            // quick.
            Assert.False(ClassMaker.TestConn("Data Source=127.0.0.1,1;User ID=sa;Password=sa;Encrypt=false;Connect Timeout=2", out message));
            // TestConn also sets the message on success, so the check asks for a non-empty text
            // that is not the success text.
            Assert.NotEqual("连接成功!", message);
            Assert.False(string.IsNullOrEmpty(message));
        }

        [Fact]
        public void ToPinYinTakesInitialsOfChineseAndKeepsTheRest()
        {
            Assert.Equal("YHM", DB.ToPinYin("用户名"));
            Assert.Equal("IDH", DB.ToPinYin("ID号"));
            Assert.Equal("Name", DB.ToPinYin("Name"));
        }

        [Fact]
        public void RpReplacesEveryTypeNameInTheText()
        {
            // Array types are rewritten as a whole, so System.Byte[] becomes byte[] while
            // System.Byte becomes byte.
            Assert.Equal("byte[] a; byte b; long c; DateTime d; bool e", SqlReplace.Rp("System.Byte[] a; System.Byte b; System.Int64 c; System.DateTime d; System.Boolean e"));
        }

        [Fact]
        public void ConvertToSqlTypeKnowsTheTypesAndFallsBackToVariant()
        {
            Assert.Equal("SqlDbType.BigInt", SqlReplace.ConvertToSqlType("System.Int64"));
            // Any type without a mapping falls back to SqlDbType.Variant.
            Assert.Equal("SqlDbType.Variant", SqlReplace.ConvertToSqlType("System.TimeSpan"));
        }
    }
}
