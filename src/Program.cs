/*
 * Runs a console menu loop that dispatches to the Create, Read, Update and Delete classes for six
 * tables. Each pass reads a top-level choice and then a table number. It collects the needed
 * values as raw strings with ReadLine and hands them to one method of the matching class. Nothing
 * is parsed or validated here, so bad values surface only when the server runs the command.
 * Exceptions thrown by those classes aren't caught in Main, so one failed command ends the
 * program.
 */
using System;
using System.Data.SqlClient;

namespace CRUD
{
    class Program
    {
        static void Main(string[] args)
        {
            // One instance of each class for the whole run. None keeps state between calls apart
            // from its connection string and Delete's own Read, so reusing them behaves the same
            // as creating new ones.
            Create c = new Create();
            Read r = new Read();
            Update u = new Update();
            Delete d = new Delete();

            

            // The loop ends only when this becomes true, which happens on menu choice "5" or at the end of input.
            bool menu = false;


            // s holds the top-level choice. text holds the table choice and then, for inserting
            // into neboztik_hrob or neboztik_hrobka, the second-level choice.
            string s;
            string text;
            // id, sloupec and hodnota are the three inputs of an update: the row's id, the column
            // name and the new value.
            string id;
            string sloupec;
            string hodnota;

            // The remaining locals each hold one column value and are read only in the branch that
            // fills them. Declaring them once lets several branches reuse a name, for example
            // jmeno in the neboztik, umrtni_list and zamestnanec inserts.
            string jmeno;

            string prijmeni;
            string rodne_prijmeni;

            string datum_narozeni;
            string datum_umrti;
            string id_hrob;
            string id_hrobka;
            string epitaph;
            string poloha;
            string datum_vystaveni;
            string misto_umrti;
            string misto_narozeni;
            string pohlavi;
            string osobni_stav;
            string rodne_cis;
            string bydliste;
            string jmeno_partnera;
            string prijmeni_partnera;
            string jmeno_matrikare;
            string prijmeni_matrikare;
            string id_neboztiku;

            string telefon;
            string email;
            string id_funkce;

            string nazev;
            string kod;




            // Each iteration handles exactly one operation. The condition is checked only at the
            // top, so setting menu inside the switch takes effect after the current pass.
            while (!menu)
            {


                Console.WriteLine("Zadejte co chcete dělat s databází\n" + "     1 - Create\n" + "     2 - Read\n" + "     3 - Update\n" + "     4 - Delete\n" + "     5 - Quit\n"+ "Zadej pouze číslo");

                // The choice is compared as an exact string, so " 1" or "1 " is not "1" and goes
                // to the default branch.
                s = Console.ReadLine();

                Console.Clear();

                switch (s)
                {
                    case "1":

                        // Table numbers 1 to 6 mean the same tables in all four submenus. For
                        // Create, however, choice 1 opens a further menu because it inserts into
                        // neboztik_hrob or neboztik_hrobka.
                        Console.WriteLine("Zadejte do které tabluky chcete vložit data\n" + "     1 - neboztik\n" + "     2 - hrob\n" + "     3 - hrobka\n" + "     4 - umrtni_list\n" + "     5 - zamestnanec\n" + "     6 - funkce\n" + "Zadej pouze číslo");

                        text = Console.ReadLine();

                        Console.Clear();

                        switch (text)
                        {
                            case "1":

                                Console.WriteLine("Chcete přidat nebožtíka do hrobu nebo hrobky\n     1 - hrob\n     2 - hrobka");


                                // text is reused for the second-level choice, since its earlier
                                // value is no longer needed.
                                text = Console.ReadLine();

                                Console.Clear();

                                // Any answer other than "1" or "2", including null at end of
                                // input, falls to the default and inserts nothing, without a
                                // message.
                                switch (text)
                                {
                                    case "1":

                                        Console.WriteLine("Zadej jméno");
                                        jmeno = Console.ReadLine();

                                        Console.WriteLine("Zadej příjmení");
                                        prijmeni = Console.ReadLine();

                                        Console.WriteLine("Zadej rodné příjmení (pokud nemá nech prázdné)");
                                        // An empty line is stored as an empty string, because
                                        // Parametr turns only null into NULL.
                                        rodne_prijmeni = Console.ReadLine();

                                        Console.WriteLine("Zadej datum narození");
                                        datum_narozeni = Console.ReadLine();

                                        Console.WriteLine("Zadej datum úmrtí");
                                        datum_umrti = Console.ReadLine();

                                        Console.WriteLine("Zadej číslo hrobu");
                                        // The number is passed on as typed; whether it matches an
                                        // existing hrob is left to the database.
                                        id_hrob = Console.ReadLine();


                                        // The arguments follow the parameter order of
                                        // Create.neboztik_hrob, which in turn follows the
                                        // positional column order of its INSERT.
                                        c.neboztik_hrob(jmeno, prijmeni, rodne_prijmeni, datum_narozeni, datum_umrti, id_hrob);


                                        break;

                                    case "2":
                                        Console.WriteLine("Zadej jméno");
                                        jmeno = Console.ReadLine();

                                        Console.WriteLine("Zadej příjmení");
                                        prijmeni = Console.ReadLine();

                                        Console.WriteLine("Zadej rodné příjmení (pokud nemá nech prázdné)");
                                        rodne_prijmeni = Console.ReadLine();

                                        Console.WriteLine("Zadej datum narození");
                                        datum_narozeni = Console.ReadLine();

                                        Console.WriteLine("Zadej datum úmrtí");
                                        datum_umrti = Console.ReadLine();

                                        Console.WriteLine("Zadej číslo hrobky");
                                        id_hrobka = Console.ReadLine();
                                        // Same prompts as the hrob branch, but the last value goes
                                        // to neboztik_hrobka through its id_hrobka column.
                                        c.neboztik_hrobka(jmeno, prijmeni, rodne_prijmeni, datum_narozeni, datum_umrti, id_hrobka);


                                        break;

                                    default:
                                        break;
                                }

                                // Leaves the table switch; the press-any-key pause below still
                                // runs even when the inner choice was invalid.
                                break;

                            case "2":
                                Console.WriteLine("Zadej epiath");
                                epitaph = Console.ReadLine();

                                Console.WriteLine("Zadej polohu");
                                poloha = Console.ReadLine();

                                c.hrob(epitaph, poloha);
                                break;

                            case "3":
                                Console.WriteLine("Zadej polohu");
                                poloha = Console.ReadLine();

                                c.hrobka(poloha);
                                break;

                            case "4":
                                // Sixteen prompts in the same order as the parameters of
                                // Create.umrtni_list, so each answer reaches the matching
                                // positional column.
                                Console.WriteLine("Zadej datum vystavení");
                                datum_vystaveni = Console.ReadLine();

                                Console.WriteLine("Zadej datum úmrtí");
                                datum_umrti = Console.ReadLine();

                                Console.WriteLine("Zadej místo úmrtí");
                                misto_umrti = Console.ReadLine();

                                Console.WriteLine("Zadej jméno");
                                jmeno = Console.ReadLine();

                                Console.WriteLine("Zadej příjmení");
                                prijmeni = Console.ReadLine();

                                Console.WriteLine("Zadej datum narození");
                                datum_narozeni = Console.ReadLine();

                                Console.WriteLine("Zadej místo narození");
                                misto_narozeni = Console.ReadLine();

                                Console.WriteLine("Zadej pohlaví");
                                pohlavi = Console.ReadLine();

                                Console.WriteLine("Zadej osobní stav");
                                osobni_stav = Console.ReadLine();

                                Console.WriteLine("Zadej rodné číslo");
                                rodne_cis = Console.ReadLine();

                                Console.WriteLine("Zadej bydliště");
                                bydliste = Console.ReadLine();

                                Console.WriteLine("Zadej jméno partnera (pokud není nechat prázdné");
                                jmeno_partnera = Console.ReadLine();

                                Console.WriteLine("Zadej příjmení partnera (pokud není nechat prázdné");
                                prijmeni_partnera = Console.ReadLine();

                                Console.WriteLine("Zadej jméno matrikáře");
                                jmeno_matrikare = Console.ReadLine();

                                Console.WriteLine("Zadej příjmení matrikáře");
                                prijmeni_matrikare = Console.ReadLine();

                                Console.WriteLine("Zadej id nebožtíka");
                                // id_neboztiku is passed as the last argument, id_n.
                                id_neboztiku = Console.ReadLine();

                                c.umrtni_list(datum_vystaveni, datum_umrti, misto_umrti, jmeno, prijmeni, datum_narozeni, misto_narozeni, pohlavi, osobni_stav, rodne_cis, bydliste, jmeno_partnera, prijmeni_partnera, jmeno_matrikare, prijmeni_matrikare, id_neboztiku);
                                break;

                            case "5":
                                Console.WriteLine("Zadej jméno");
                                jmeno = Console.ReadLine();

                                Console.WriteLine("Zadej příjmení");
                                prijmeni = Console.ReadLine();

                                Console.WriteLine("Zadej telefoní číslo");
                                telefon = Console.ReadLine();

                                Console.WriteLine("Zadej email");
                                email = Console.ReadLine();

                                Console.WriteLine("Zadej id funkce)");
                                id_funkce = Console.ReadLine();

                                c.zamestnanec(jmeno,prijmeni,telefon,email,id_funkce);
                                break;

                            case "6":
                                Console.WriteLine("Zadej název funkce");
                                nazev = Console.ReadLine();

                                Console.WriteLine("Zadej kód funkce");
                                kod = Console.ReadLine();

                                c.funkce(nazev, kod);
                                break;

                            // An unknown table number only prints a message and inserts nothing;
                            // the pause after the switch still follows.
                            default:
                                Console.Clear();
                                Console.WriteLine("Špatná volba");
                                break;
                        }

                        // Waits for a key so the result or any printed output stays visible before
                        // the screen is cleared for the next menu.
                        Console.WriteLine("             press any key");
                        Console.ReadKey();
                        Console.Clear();
                        break;

                    case "2":

                        Console.WriteLine("Zadejte kterou tabluku chcete číst\n" + "     1 - neboztik\n" + "     2 - hrob\n" + "     3 - hrobka\n" + "     4 - umrtni_list\n" + "     5 - zamestnanec\n" + "     6 - funkce\n" + "Zadej pouze číslo");

                        text = Console.ReadLine();

                        Console.Clear();

                        switch (text)
                        {
                            case "1":

                                // The Read methods print the table themselves and return nothing
                                // to Main.
                                r.neboztik();

                                break;

                            case "2":

                                r.hrob();

                                break;

                            case "3":

                                r.hrobka();

                                break;

                            case "4":

                                r.umrtni_list();

                                break;

                            case "5":

                                r.zamestnanec();

                                break;

                            case "6":

                                r.funkce();

                                break;

                            default:
                                Console.Clear();
                                Console.WriteLine("Špatná volba");
                                break;
                        }

                        Console.WriteLine("             press any key");
                        Console.ReadKey();
                        Console.Clear();
                        break;

                    case "3":
                        Console.WriteLine("Zadejte kterou tabluku chcete upravit\n" + "     1 - neboztik\n" + "     2 - hrob\n" + "     3 - hrobka\n" + "     4 - umrtni_list\n" + "     5 - zamestnanec\n" + "     6 - funkce\n" + "Zadej pouze číslo");

                        text = Console.ReadLine();

                        Console.Clear();

                        switch (text)
                        {
                            case "1":

                                // The table is printed first so the user can pick an id. Only
                                // values are printed, not column names, so the user has to know
                                // the name of the column to change.
                                r.neboztik();

                                Console.WriteLine();
                                Console.WriteLine("Zadej id záznamu");
                                id = Console.ReadLine();

                                Console.WriteLine("Zadej jméno sloupce");
                                // The column name goes into the SQL text in brackets, as built by
                                // Update.Prikaz, so it must be an exact column name. A wrong name
                                // makes the server reject the statement, and the rethrown
                                // exception ends the program.
                                sloupec = Console.ReadLine();

                                Console.WriteLine("Zadej novou hodnotu sloupce");
                                // The new value is bound as a parameter: an empty line sets the
                                // column to an empty string, and end of input sets it to NULL.
                                hodnota = Console.ReadLine();

                                // An id that matches no row updates nothing and prints nothing.
                                u.neboztik(id, sloupec, hodnota);

                                break;
                            case "2":
                                r.hrob();
                                Console.WriteLine();
                                Console.WriteLine("Zadej id záznamu");
                                id = Console.ReadLine();

                                Console.WriteLine("Zadej jméno sloupce");
                                sloupec = Console.ReadLine();

                                Console.WriteLine("Zadej novou hodnotu sloupce");
                                hodnota = Console.ReadLine();

                                u.hrob(id, sloupec, hodnota);
                                break;

                            case "3":
                                r.hrobka();
                                Console.WriteLine();
                                Console.WriteLine("Zadej id záznamu");
                                id = Console.ReadLine();

                                Console.WriteLine("Zadej jméno sloupce");
                                sloupec = Console.ReadLine();

                                Console.WriteLine("Zadej novou hodnotu sloupce");
                                hodnota = Console.ReadLine();

                                u.hrobka(id, sloupec, hodnota);
                                break;

                            case "4":

                                r.umrtni_list();
                                Console.WriteLine();
                                Console.WriteLine("Zadej id záznamu");
                                id = Console.ReadLine();

                                Console.WriteLine("Zadej jméno sloupce");
                                sloupec = Console.ReadLine();

                                Console.WriteLine("Zadej novou hodnotu sloupce");
                                hodnota = Console.ReadLine();

                                u.umrtni_list(id, sloupec, hodnota);

                                break;

                            case "5":
                                r.zamestnanec();
                                Console.WriteLine();
                                Console.WriteLine("Zadej id záznamu");
                                id = Console.ReadLine();

                                Console.WriteLine("Zadej jméno sloupce");
                                sloupec = Console.ReadLine();

                                Console.WriteLine("Zadej novou hodnotu sloupce");
                                hodnota = Console.ReadLine();

                                u.zamestnanec(id, sloupec, hodnota);

                                break;

                            case "6":
                                r.funkce();
                                Console.WriteLine();
                                Console.WriteLine("Zadej id záznamu");
                                id = Console.ReadLine();

                                Console.WriteLine("Zadej jméno sloupce");
                                sloupec = Console.ReadLine();

                                Console.WriteLine("Zadej novou hodnotu sloupce");
                                hodnota = Console.ReadLine();

                                u.funkce(id, sloupec, hodnota);
                                break;

                            default:
                                Console.Clear();
                                Console.WriteLine("Špatná volba");
                                break;
                        }

                        Console.WriteLine("             press any key");
                        Console.ReadKey();
                        Console.Clear();
                        break;

                    case "4":
                        // The Delete methods do their own listing and id prompt, so Main only
                        // picks the table.
                        Console.WriteLine("Zadejte ze které tabulky chcete mazat\n" + "     1 - neboztik\n" + "     2 - hrob\n" + "     3 - hrobka\n" + "     4 - umrtni_list\n" + "     5 - zamestnanec\n" + "     6 - funkce\n" + "Zadej pouze číslo");

                        text = Console.ReadLine();

                        Console.Clear();

                        switch (text)
                        {
                            case "1":

                                d.neboztik();


                                break;
                            case "2":
                                d.hrob();

                                break;

                            case "3":
                                d.hrobka();

                                break;

                            case "4":

                                d.umrtni_list();

                                break;

                            case "5":
                                d.zamestnanec();

                                break;

                            case "6":

                                d.funkce();
                                break;

                            default:
                                Console.WriteLine("Špatná volba");
                                break;
                        }

                        Console.WriteLine("             press any key");
                        Console.ReadKey();
                        Console.Clear();
                        break;

                    case "5":
                    case null:

                        // Returning from Main ends the program, also at the end of input.
                        menu = true;

                        break;

                    // Any other top-level input, such as "6" or an empty line, prints a message
                    // and redraws the menu straight away. This branch has no ReadKey pause.
                    default:
                        Console.Clear();
                        Console.WriteLine("Špatná volba");
                        break;
                }
            }

        }
    }
}
