/*
 * Runs SQL against a MySQL database whose server, user, password and database name come from
 * GlobalVariable. Each call opens its own connection through connecttoSQL and disposes it when
 * done. getdb fills and returns a DataTable, and setdb runs a non-query and returns whether it
 * succeeded. The overloads taking two lists bind named parameters by pairing the lists by index.
 * Connection failures are reported to the user with a message box.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Product_Info_Checker
{
    class MySQLFunction
    {
        /// <summary>
        /// Opens a connection and disposes it at once, only to test that the database is reachable.
        /// A MySqlException shows a message and yields false; any other exception is not caught
        /// here.
        /// </summary>
        public static bool hasconnection()
        {
            string connection_string = "server=" + GlobalVariable.server + ";" +
         "userid=" + GlobalVariable.userid + ";password=" + GlobalVariable.password +
         ";database=" + GlobalVariable.database + ";Convert Zero Datetime=True;charset=utf8";

            try
            {
                using (MySqlConnection connection = new MySqlConnection(connection_string))
                {
                    connection.Open();
                }
                return true;
            }
            catch (MySqlException)
            {
                MessageBox.Show("Failed to connect to the mysql database.", "Database Connection Problem");
                return false;
            }
        }

        /// <summary>
        /// The caller owns the returned open connection and must dispose it. On a MySqlException it
        /// shows a message and returns null.
        /// </summary>
        public static MySqlConnection connecttoSQL()
        {
            string connection_string = "server=" + GlobalVariable.server + ";" +
             "userid=" + GlobalVariable.userid + ";password=" + GlobalVariable.password +
             ";database=" + GlobalVariable.database + ";Convert Zero Datetime=True;charset=utf8";

            // Connect to mysql database
            MySqlConnection sql_connection = null;
            try
            {
                sql_connection = new MySqlConnection(connection_string);
                sql_connection.Open();


            }
            catch (MySqlException)
            {
                MessageBox.Show("Failed to connect to the mysql database.", "Database Connection Problem");
                sql_connection = null;
            }
            return sql_connection;
        }
        public static DataTable getdb(string SQL)
        {
            DataTable dt = new DataTable();
            // Disposing the connection after Fill closes the connection that connecttoSQL opened.
            using (MySqlConnection c = connecttoSQL())
            using (MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(SQL, c)))
            {
                da.Fill(dt);
            }

            return dt;
        }

        /// <summary>
        /// Any exception is shown with its message and turned into a false result.
        /// </summary>
        public static bool setdb(string SQL)
        {
            try
            {
                using (var c = connecttoSQL())
                {
                    new MySqlCommand(SQL, c).ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Failed in executing query");
                return false;
            }
        }


        public static DataTable getdb(string SQL, List<string> parameters, List<string> values)
        {
            DataTable dt = new DataTable();
            MySqlConnection c = connecttoSQL();
            if (c == null)
            {
                return null;
            }
            MySqlCommand sqlCom = new MySqlCommand(SQL, c);

            for (int i = 0; i < parameters.Count; i++)
            {
                sqlCom.Parameters.AddWithValue(parameters[i], values[i]);
            }

            // The using block begins after parameter binding, so the connection is still disposed
            // once Fill ends.
            using (c)
            using (MySqlDataAdapter da = new MySqlDataAdapter(sqlCom))
            {
                da.Fill(dt);
            }

            return dt;
        }

        /// <summary>
        /// Pairs the lists by index like the query overload. Any exception, including one during
        /// binding or execution, is shown and returns false.
        /// </summary>
        public static bool setdb(string SQL, List<string> parameters, List<string> values)
        {
            try
            {
                using (var c = connecttoSQL())
                {
                    var cmd = new MySqlCommand(SQL, c);

                    for (int i = 0; i < parameters.Count; i++)
                    {
                        cmd.Parameters.AddWithValue(parameters[i], values[i]);
                    }

                    cmd.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Failed in executing query");
                return false;
            }
        }
    }
}
