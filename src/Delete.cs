/*
 * Removes one row, chosen at the console, from one of six tables. Each method first lists the
 * table's current rows through its own Read instance so the user can see the ids. It then reads
 * one id line and runs a parameterized DELETE on a fresh connection. The listing and the delete
 * share one try block, so a failure in either is printed and rethrown as the same generic deletion
 * error.
 */
using System;
using System.Data.SqlClient;
namespace CRUD
{
    class Delete
    {
        /// <summary>
        /// A separate Read instance, used only to show the rows before asking for an id; it opens
        /// its own connections, independent of the ones made here.
        /// </summary>
        Read r = new Read();
        /// <summary>
        /// The same connection string as the other classes, written as a verbatim string so the
        /// backslash needs no escaping.
        /// </summary>
        string con = @"Data Source =localhost\SQLEXPRESS; Initial Catalog = hrbitov;Integrated Security =True";
        public Delete()
        {

        }

        public void neboztik()
        {

            // The connection object is created before the listing but opened only after the id is
            // read, so no connection of this method is open while the program waits for input.
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // Read.neboztik catches its own errors and rethrows a generic one; either way
                    // the exception lands in the catch below.
                    r.neboztik();
                    Console.WriteLine("ID položky kterou chceš smazat");
                    // At end of input ReadLine returns null, which is bound as NULL. The condition
                    // id = NULL matches no row, so nothing is deleted and no error is raised.
                    string ID = Console.ReadLine();
                    SqlCommand cmd = new SqlCommand("DELETE FROM neboztik WHERE id = @id");
                    cmd.Parameters.AddWithValue("@id", (object)ID ?? DBNull.Value);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    // Deletes every row whose id equals the input, or none if nothing matches, and
                    // returns normally in both cases. Text that the server can't convert to the id
                    // column's type raises an error that the catch below handles.
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při mazání tabulky");
                }
            }
        }
        public void hrob()
        {

            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // Read.hrob has no try block of its own, so a failure while listing reaches
                    // this catch and is reported with the deletion message.
                    r.hrob();
                    Console.WriteLine("ID položky kterou chceš smazat");
                    string ID = Console.ReadLine();
                    SqlCommand cmd = new SqlCommand("DELETE FROM hrob WHERE id = @id");
                    cmd.Parameters.AddWithValue("@id", (object)ID ?? DBNull.Value);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při mazání tabulky");
                }
            }
        }
        public void hrobka()
        {

            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    r.hrobka();
                    Console.WriteLine("ID položky kterou chceš smazat");
                    string ID = Console.ReadLine();
                    SqlCommand cmd = new SqlCommand("DELETE FROM hrobka WHERE id = @id");
                    cmd.Parameters.AddWithValue("@id", (object)ID ?? DBNull.Value);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při mazání tabulky");
                }
            }
        }
        public void umrtni_list()
        {

            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    r.umrtni_list();
                    Console.WriteLine("ID položky kterou chceš smazat");
                    string ID = Console.ReadLine();
                    SqlCommand cmd = new SqlCommand("DELETE FROM umrtni_list WHERE id = @id");
                    cmd.Parameters.AddWithValue("@id", (object)ID ?? DBNull.Value);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při mazání tabulky");
                }
            }
        }
        public void zamestnanec()
        {

            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    r.zamestnanec();
                    Console.WriteLine("ID položky kterou chceš smazat");
                    string ID = Console.ReadLine();
                    SqlCommand cmd = new SqlCommand("DELETE FROM zamestnanec WHERE id = @id");
                    cmd.Parameters.AddWithValue("@id", (object)ID ?? DBNull.Value);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při mazání tabulky");
                }
            }
        }
        public void funkce()
        {

            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    r.funkce();
                    Console.WriteLine("ID položky kterou chceš smazat");
                    string ID = Console.ReadLine();
                    SqlCommand cmd = new SqlCommand("DELETE FROM funkce WHERE id = @id");
                    cmd.Parameters.AddWithValue("@id", (object)ID ?? DBNull.Value);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při mazání tabulky");
                }
            }
        }
    }
}
