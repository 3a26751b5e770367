/*
 * Inserts one row per call into a table of the hrbitov database on the local SQL Server Express
 * instance, with every column value passed in as a string. Each public method opens its own
 * connection from the shared connection string and builds a parameterized INSERT. It binds every
 * argument through Parametr, which turns null into SQL NULL, and then runs the insert. Any failure
 * is written to the console and replaced by a generic Exception, so callers see only that fixed
 * message.
 */
using System;
using System.Data.SqlClient;

namespace CRUD
{
    /// <summary>
    /// Holds no state besides the connection string, so one instance can serve any number of
    /// inserts in any order.
    /// </summary>
    class Create
    {
      
        /// <summary>
        /// Integrated Security signs in as the Windows account running the program. Read, Update
        /// and Delete repeat this same string, so a change of server or database has to be made in
        /// all four classes.
        /// </summary>
        string con = "Data Source =localhost\\SQLEXPRESS; Initial Catalog = hrbitov;Integrated Security =True";
        
        public Create()
        {

        }

        /// <summary>
        /// A null value, which Console.ReadLine returns at end of input, is sent as DBNull.Value,
        /// because AddWithValue with a plain null leaves the parameter unsupplied and the command
        /// fails. An empty string stays an empty string, not NULL. Values are bound as strings, so
        /// the server converts them to each column's type, and a value it can't convert makes
        /// ExecuteNonQuery throw.
        /// </summary>
        static void Parametr(SqlCommand cmd, string nazev, string hodnota)
        {
            cmd.Parameters.AddWithValue(nazev, (object)hodnota ?? DBNull.Value);
        }

        //neboztik_hrob
        #region

        public void neboztik_hrob(string jmeno, string prijmeni, string rodne_prijemni, string datum_narozeni, string datum_umrti, string id_hrob)
        {
            // The using block disposes, and so closes, the connection even when the command
            // throws. The explicit Close below is only reached on success.
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // No column list is given, so the six values are matched to the table's
                    // columns by position. The argument order must therefore follow the table's
                    // column order.
                    SqlCommand cmd = new SqlCommand("insert into neboztik_hrob values (@jmeno, @prijmeni, @rodne_prijemni, @datum_narozeni, @datum_umrti, @id_hrob)");
                    Parametr(cmd, "@jmeno", jmeno);
                    Parametr(cmd, "@prijmeni", prijmeni);
                    Parametr(cmd, "@rodne_prijemni", rodne_prijemni);
                    Parametr(cmd, "@datum_narozeni", datum_narozeni);
                    Parametr(cmd, "@datum_umrti", datum_umrti);
                    Parametr(cmd, "@id_hrob", id_hrob);
                    // The command is built without a connection and attached here, before Open,
                    // because ExecuteNonQuery needs an open connection assigned to it.
                    cmd.Connection = sqlCon;
                    sqlCon.Open();
                    // The count of affected rows is discarded, so a successful insert reports
                    // nothing back to the caller.
                    cmd.ExecuteNonQuery();
                    sqlCon.Close();
                }
                catch (Exception ex)
                {

                    // The full exception, with its stack trace, is printed here because the
                    // exception thrown next carries only a fixed message and no inner exception.
                    Console.WriteLine(ex);
                    throw new Exception("Chyba při vkládání do tabulky");
                }
            
            }
        }

        #endregion
        //neboztik_hrobka
        #region

        public void neboztik_hrobka(string jmeno, string prijmeni, string rodne_prijemni, string datum_narozeni, string datum_umrti, string id_hrobka)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // This insert names its target columns, so the table's column order doesn't
                    // matter. The parameter @rodne_prijemni feeds the column rodne_prijmeni; only
                    // the parameter names in the SQL text and in the Parametr calls have to match
                    // each other.
                    SqlCommand cmd = new SqlCommand("insert into neboztik_hrobka(jmeno,prijmeni,rodne_prijmeni,datum_narozeni,datum_umrti,id_hrobka) values (@jmeno, @prijmeni, @rodne_prijemni, @datum_narozeni, @datum_umrti, @id_hrobka)");
                    Parametr(cmd, "@jmeno", jmeno);
                    Parametr(cmd, "@prijmeni", prijmeni);
                    Parametr(cmd, "@rodne_prijemni", rodne_prijemni);
                    Parametr(cmd, "@datum_narozeni", datum_narozeni);
                    Parametr(cmd, "@datum_umrti", datum_umrti);
                    Parametr(cmd, "@id_hrobka", id_hrobka);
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

        #endregion

        //hrob
        #region

        public void hrob(string epitaph, string poloha)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // Two values, matched to the hrob columns by position as in neboztik_hrob.
                    SqlCommand cmd = new SqlCommand("insert into hrob values (@epitaph, @poloha)");
                    Parametr(cmd, "@epitaph", epitaph);
                    Parametr(cmd, "@poloha", poloha);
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

        #endregion

        //hrobka
        #region

        public void hrobka(string poloha)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // One positional value. Any other column of hrobka must be one SQL Server
                    // fills itself, such as an identity column, or the value count won't match the
                    // table and the insert fails.
                    SqlCommand cmd = new SqlCommand("insert into hrobka values (@poloha)");
                    Parametr(cmd, "@poloha", poloha);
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

        #endregion

        //umrtni_list
        #region

        public void umrtni_list(string datum_vystaveni, string datum_umrti, string místo_umrti, string jmeno, string prijmeni, string datum_narozeni, string misto_narozeni, string pohlavi, string osobní_stav, string rodne_cis, string bydliste, string jmeno_partnera, string prijmeni_partnera, string jmeno_matrikare, string prijmeni_matrikare, string id_n)
        {
            // All sixteen arguments are strings, so the compiler can't tell two of them apart.
            // Program passes them in the same order as the SQL parameter list below.
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // Sixteen positional values in the order of the umrtni_list columns. The C#
                    // parameters místo_umrti and osobní_stav carry accents while @misto_umrti and
                    // @osobni_stav don't; only the SQL names have to agree with the strings passed
                    // to Parametr.
                    SqlCommand cmd = new SqlCommand("insert into umrtni_list values (@datum_vystaveni, @datum_umrti, @misto_umrti, @jmeno, @prijmeni, @datum_narozeni, @misto_narozeni, @pohlavi, @osobni_stav, @rodne_cis, @bydliste, @jmeno_partnera, @prijmeni_partnera, @jmeno_matrikare, @prijmeni_matrikare, @id_n)");
                    Parametr(cmd, "@datum_vystaveni", datum_vystaveni);
                    Parametr(cmd, "@datum_umrti", datum_umrti);
                    Parametr(cmd, "@misto_umrti", místo_umrti);
                    Parametr(cmd, "@jmeno", jmeno);
                    Parametr(cmd, "@prijmeni", prijmeni);
                    Parametr(cmd, "@datum_narozeni", datum_narozeni);
                    Parametr(cmd, "@misto_narozeni", misto_narozeni);
                    Parametr(cmd, "@pohlavi", pohlavi);
                    Parametr(cmd, "@osobni_stav", osobní_stav);
                    Parametr(cmd, "@rodne_cis", rodne_cis);
                    Parametr(cmd, "@bydliste", bydliste);
                    Parametr(cmd, "@jmeno_partnera", jmeno_partnera);
                    Parametr(cmd, "@prijmeni_partnera", prijmeni_partnera);
                    Parametr(cmd, "@jmeno_matrikare", jmeno_matrikare);
                    Parametr(cmd, "@prijmeni_matrikare", prijmeni_matrikare);
                    Parametr(cmd, "@id_n", id_n);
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

        #endregion

        //zamestnanec
        #region

        public void zamestnanec(string jmeno, string prijmeni, string telefon, string email, string id_f)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // Five positional values, with @id_f last, sent as text like the rest.
                    SqlCommand cmd = new SqlCommand("insert into zamestnanec values (@jmeno, @prijmeni, @telefon, @email, @id_f)");
                    Parametr(cmd, "@jmeno", jmeno);
                    Parametr(cmd, "@prijmeni", prijmeni);
                    Parametr(cmd, "@telefon", telefon);
                    Parametr(cmd, "@email", email);
                    Parametr(cmd, "@id_f", id_f);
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

        #endregion


        //funkce

        #region

        public void funkce(string nazev, string kod)
        {
            using (SqlConnection sqlCon = new SqlConnection(con))
            {

                try
                {
                    // Two positional values, nazev then kod.
                    SqlCommand cmd = new SqlCommand("insert into funkce values (@nazev, @kod)");
                    Parametr(cmd, "@nazev", nazev);
                    Parametr(cmd, "@kod", kod);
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
        #endregion
    }

}
