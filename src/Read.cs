/*
 * Prints the full contents of one table per method to the console, one row per line, with each
 * column value followed by a space. Every method opens its own connection, runs select * and walks
 * the reader row by row. Nothing is returned, so Delete and the update menu use these methods only
 * to show ids before asking for one. Only neboztik wraps its work in a try block; the others let
 * any exception reach the caller unchanged.
 */
using System;
using System.Data.SqlClient;

namespace CRUD
{
    class Read
    {
        string con = "Data Source =localhost\\SQLEXPRESS; Initial Catalog = hrbitov;Integrated Security =True";


        public Read()
        {

        }

        public void neboztik()
        {

            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // The connection is opened before the command exists; this order works because
                    // the command runs only after its Connection is set.
                    sqlCon.Open();
                    SqlCommand cmd = new SqlCommand("select * from neboztik");
                    cmd.Connection = sqlCon;
                    SqlDataReader sqlr = cmd.ExecuteReader();
                    while (sqlr.Read())
                    {
                        for (int i = 0; i < sqlr.FieldCount; i++)
                        {
                            // Concatenation calls ToString on each value, and a NULL column
                            // arrives as DBNull, whose text is empty. A row (1, NULL, "A")
                            // therefore prints as "1  A ", where the two spaces mark the empty
                            // field.
                            Console.Write(sqlr[i] + " ");
                        }

                        // Ends the row; a table with no rows prints nothing at all.
                        Console.WriteLine();
                    }
                    sqlCon.Close();

                }
                catch (Exception ex)
                {

                    // Prints the original exception, then throws a generic one with a fixed
                    // message and no inner exception.
                    Console.WriteLine(ex);
                    throw new Exception("Chyba při získávání tabulky");
                }
            }
        }
            public void hrob()
            {

                using (SqlConnection sqlCon = new SqlConnection(con))
                {
                    // No try block here, so a connection or query failure propagates as the
                    // original exception. When this is called from Delete, Delete's catch handles
                    // it.
                    sqlCon.Open();
                    SqlCommand cmd = new SqlCommand("select * from hrob");
                    cmd.Connection = sqlCon;
                    SqlDataReader sqlr = cmd.ExecuteReader();
                    while (sqlr.Read())
                    {
                        for (int i = 0; i < sqlr.FieldCount; i++)
                        {
                            Console.Write(sqlr[i] + " ");
                        }

                        Console.WriteLine();
                    }
                    sqlCon.Close();
                }
            }
            public void hrobka()
            {

                using (SqlConnection sqlCon = new SqlConnection(con))
                {
                    sqlCon.Open();
                    SqlCommand cmd = new SqlCommand("select * from hrobka");
                    cmd.Connection = sqlCon;
                    SqlDataReader sqlr = cmd.ExecuteReader();
                    while (sqlr.Read())
                    {
                        for (int i = 0; i < sqlr.FieldCount; i++)
                        {
                            Console.Write(sqlr[i] + " ");
                        }

                        Console.WriteLine();
                    }
                    sqlCon.Close();
                }
            }
            public void umrtni_list()
            {

                using (SqlConnection sqlCon = new SqlConnection(con))
                {
                    sqlCon.Open();
                    SqlCommand cmd = new SqlCommand("select * from umrtni_list");
                    cmd.Connection = sqlCon;
                    SqlDataReader sqlr = cmd.ExecuteReader();
                    while (sqlr.Read())
                    {
                        for (int i = 0; i < sqlr.FieldCount; i++)
                        {
                            Console.Write(sqlr[i] + " ");
                        }

                        Console.WriteLine();
                    }
                    sqlCon.Close();

                }
            }
            public void zamestnanec()
            {

                using (SqlConnection sqlCon = new SqlConnection(con))
                {
                    sqlCon.Open();
                    SqlCommand cmd = new SqlCommand("select * from zamestnanec");
                    cmd.Connection = sqlCon;
                    SqlDataReader sqlr = cmd.ExecuteReader();
                    while (sqlr.Read())
                    {
                        for (int i = 0; i < sqlr.FieldCount; i++)
                        {
                            Console.Write(sqlr[i] + " ");
                        }

                        Console.WriteLine();
                    }
                    sqlCon.Close();

                }
            }

            public void funkce()
            {

                using (SqlConnection sqlCon = new SqlConnection(con))
                {
                    sqlCon.Open();
                    SqlCommand cmd = new SqlCommand("select * from funkce");
                    cmd.Connection = sqlCon;
                    SqlDataReader sqlr = cmd.ExecuteReader();
                    while (sqlr.Read())
                    {
                        for (int i = 0; i < sqlr.FieldCount; i++)
                        {
                            Console.Write(sqlr[i] + " ");
                        }

                        Console.WriteLine();
                    }
                    sqlCon.Close();

                }
            }
        }
    
}
