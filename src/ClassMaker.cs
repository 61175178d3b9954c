/*
 * Reads SQL Server schema through one shared static connection. TestConn stores and checks the
 * connection string, which ReaderTables and ReadColumns then reuse, opening and closing the
 * connection around each query. ReaderTables appends user table names to Tables. ReadColumns
 * rebuilds Columns from syscolumns, then sets each column's Type from the field types of a query
 * on the table itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace WindowsApplication1
{
    public class ClassMaker 
    {

        public static List<string> Tables = new List<string> ();
        public static List<Syscolumns> Columns = new List<Syscolumns>();

        public static SqlConnection MakerConn = new SqlConnection();
        /// <summary>
        /// Opens and closes the connection once to validate it; the string stays set for later
        /// calls even when Open fails.
        /// </summary>
        public static bool TestConn(string SqlString, out string ErrMessage)
        {
            try
            {
                MakerConn.ConnectionString = SqlString;
                MakerConn.Open();
                MakerConn.Close();
                ErrMessage = "连接成功!";
                return true;
            }
            catch (System.Exception ex)
            {
                ErrMessage = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Tables is not cleared here, so calling this twice lists every name twice.
        /// </summary>
        public static void ReaderTables()
        {
            MakerConn.Open();
            SqlCommand cmd = new SqlCommand("select name from sysobjects where type='U'", MakerConn);
            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                Tables.Add(reader[0].ToString());
            }

            MakerConn.Close();
         
        }
        public static void ReadColumns(string TableStr, bool ToPinyin) {
            Columns.Clear();
            MakerConn.Open();
            try
            {
                SqlCommand cmd = new SqlCommand("Select * from syscolumns Where ID=OBJECT_ID(@table)", MakerConn);
                cmd.Parameters.AddWithValue("@table", TableStr ?? string.Empty);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read()) {
                    Syscolumns col = new Syscolumns();
                    col.Name = ToPinyin ? DB.ToPinYin(reader["name"].ToString()) : reader["name"].ToString();
                    col.Type = reader["type"].GetType().ToString();
                    col.Leng = reader["length"].ToString();
                    col.Isnull = reader["isnullable"].ToString() == "1";
                    Columns.Add(col);
                }
                reader.Close();
                cmd.Parameters.Clear();
                // Brackets quote the name, doubling any ']' so a table named a]b becomes [a]]b].
                cmd.CommandText = "Select * from [" + (TableStr ?? string.Empty).Replace("]", "]]") + "]";
                reader = cmd.ExecuteReader();
                // Overwrites the Type set above with the CLR type of each result column, matched
                // to Columns by position.
                for (int i = 0; i < reader.FieldCount;i++)
                    Columns[i].Type = reader.GetFieldType(i).ToString();
            }
            finally
            {
                MakerConn.Close();
            }
        }

      
    }
}
