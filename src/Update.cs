/*
 * Changes one column of one row, picked by id, in one of six tables. Each public method passes its
 * fixed table name to Prikaz, which builds the UPDATE text and binds the new value and the id as
 * parameters. The method then runs the command on its own connection. Errors, including an unknown
 * column name, are printed and replaced with a generic exception.
 */
using System;
using System.Data.SqlClient;
namespace CRUD
{
    class Update
    {
        string con = "Data Source =localhost\\SQLEXPRESS; Initial Catalog = hrbitov;Integrated Security =True";


        public Update()
        {

        }

        static SqlCommand Prikaz(string tabulka, string id, string sloupec, string hodnota)
        {
            // A null sloupec throws NullReferenceException at Replace. Every caller calls Prikaz
            // inside its try block, so that error is also turned into the generic exception.
            SqlCommand cmd = new SqlCommand("update " + tabulka + " set [" + sloupec.Replace("]", "]]") + "] = @hodnota where id = @id");
            cmd.Parameters.AddWithValue("@hodnota", (object)hodnota ?? DBNull.Value);
            // If no row has this id, ExecuteNonQuery updates zero rows and no error follows.
            cmd.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
            return cmd;
        }
    
        public void neboztik(string id, string sloupec, string hodnota)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                   
                    // The table name is fixed here, not taken from input.
                    SqlCommand cmd = Prikaz("neboztik", id, sloupec, hodnota);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při vkládání do tabulky");
                }
            }
        }
        public void hrob(string id, string sloupec, string hodnota)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {

                    SqlCommand cmd = Prikaz("hrob", id, sloupec, hodnota);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při vkládání do tabulky");
                }
            }
        }

        public void hrobka(string id, string sloupec, string hodnota)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {

                    SqlCommand cmd = Prikaz("hrobka", id, sloupec, hodnota);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při vkládání do tabulky");
                }
            }
        }
        public void umrtni_list(string id, string sloupec, string hodnota)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {

                    SqlCommand cmd = Prikaz("umrtni_list", id, sloupec, hodnota);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při vkládání do tabulky");
                }
            }
        }
        public void zamestnanec(string id, string sloupec, string hodnota)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {

                    SqlCommand cmd = Prikaz("zamestnanec", id, sloupec, hodnota);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při vkládání do tabulky");
                }
            }
        }

        public void funkce(string id, string sloupec, string hodnota)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {

                    SqlCommand cmd = Prikaz("funkce", id, sloupec, hodnota);
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex);
                    throw new Exception("Chyba při vkládání do tabulky");
                }
            }
        }
    }
    
}
