/*
 * Checks the program's Create, Read, Update and Delete classes against a SQLite file rebuilt
 * before every test. Rows are added through Create, and results are checked by capturing what the
 * Read listings print. Screen swaps the console's output and input so that printed text can be
 * compared and prompts can be answered. The final test runs the whole program with empty input and
 * expects it to return.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Xunit;

// The tests share the console and the file hrbitov.db, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CRUD.Tests
{
    public class CrudTests
    {
        readonly Create c = new Create();
        readonly Read r = new Read();
        readonly Update u = new Update();
        readonly Delete d = new Delete();

        /// <summary>Each test starts on a fresh hrbitov.db made from hrbitov.sql.</summary>
        public CrudTests()
        {
            // Pooled connections may still hold the file open, so they are released before the
            // delete and rebuild.
            SqliteConnection.ClearAllPools();
            File.Delete("hrbitov.db");
            // A plain SqliteConnection is used because it creates the file, which SqlConnection
            // never does.
            using (var db = new SqliteConnection("Data Source=hrbitov.db"))
            {
                db.Open();
                var cmd = db.CreateCommand();
                // The whole script runs as one command, so every statement in it is executed in
                // turn.
                cmd.CommandText = File.ReadAllText("hrbitov.sql");
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>What a listing (or a delete, which lists first) prints, given what is typed in.</summary>
        static string Screen(Action action, string typed = "")
        {
            TextWriter screen = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            // Empty input makes the first ReadLine return null, which is end of input. Input is
            // not restored afterwards and stays until the next call.
            Console.SetIn(new StringReader(typed));
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally keeps a failing action from leaving output captured. The
                // exception still propagates, and the captured text is lost.
                Console.SetOut(screen);
            }
            // Windows line endings become \n, so the expected strings hold on any platform.
            return output.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void Create_adds_a_row_to_each_table()
        {
            c.funkce("hrobník", "H");
            c.zamestnanec("Jan", "Novák", "777111222", "jan@hrbitov.cz", "1");
            c.hrob("Odpočívej v pokoji", "A12");
            c.hrobka("C1");
            c.neboztik_hrob("Karel", "Dvořák", "", "1930-05-01", "2020-03-02", "1");
            c.umrtni_list("2020-03-03", "2020-03-02", "Praha", "Karel", "Dvořák", "1930-05-01", "Brno", "muž", "vdovec",
                "300501/123", "Praha 2", "", "", "Eva", "Malá", "1");

            // Each field is followed by one space, including the last. Ids start at 1 because the
            // file is fresh and SQLite numbers rows whose id is NULL.
            Assert.Equal("1 hrobník H \n", Screen(r.funkce));
            Assert.Equal("1 Jan Novák 777111222 jan@hrbitov.cz 1 \n", Screen(r.zamestnanec));
            Assert.Equal("1 Odpočívej v pokoji A12 \n", Screen(r.hrob));
            Assert.Equal("1 C1 \n", Screen(r.hrobka));
            // Empty values print as nothing, which leaves two spaces side by side.
            Assert.Equal("1 Karel Dvořák  1930-05-01 2020-03-02 1  \n", Screen(r.neboztik));
            Assert.Equal("1 2020-03-03 2020-03-02 Praha Karel Dvořák 1930-05-01 Brno muž vdovec 300501/123 Praha 2   Eva Malá 1 \n",
                Screen(r.umrtni_list));
        }

        [Fact]
        public void Create_adds_a_deceased_to_a_tomb()
        {
            c.hrobka("C1");
            c.neboztik_hrobka("Marie", "Nová", "Malá", "1940-02-02", "2021-01-01", "1");

            // The 1 lands in the last column and the one before it is empty, the reverse of the
            // row that neboztik_hrob makes.
            Assert.Equal("1 Marie Nová Malá 1940-02-02 2021-01-01  1 \n", Screen(r.neboztik));
        }

        [Fact]
        public void Read_lists_every_row_id_first()
        {
            c.hrob("Navždy", "B3");
            c.hrob("Spi sladce", "B4");

            Assert.Equal("1 Navždy B3 \n2 Spi sladce B4 \n", Screen(r.hrob));
        }

        [Fact]
        public void Update_changes_one_column_of_one_row()
        {
            c.hrobka("C1");
            c.hrobka("C2");

            // The arguments are the row id, a column name and the new value.
            u.hrobka("2", "poloha", "D7");

            Assert.Equal("1 C1 \n2 D7 \n", Screen(r.hrobka));
        }

        [Fact]
        public void Delete_removes_the_row_whose_id_is_typed_in()
        {
            c.funkce("hrobník", "H");
            c.funkce("správce", "S");

            // The delete first lists all rows and prints its prompt, then reads the typed 1.
            Assert.Equal("1 hrobník H \n2 správce S \nID položky kterou chceš smazat\n", Screen(d.funkce, "1\n"));
            Assert.Equal("2 správce S \n", Screen(r.funkce));
        }

        [Fact]
        public void Update_of_a_column_that_does_not_exist_throws_and_changes_nothing()
        {
            c.hrob("Navždy", "B3");

            // xUnit's Throws needs exactly System.Exception, so a subclass would fail the test.
            Screen(() => Assert.Throws<Exception>(() => u.hrob("1", "nosuch", "x")));

            Assert.Equal("1 Navždy B3 \n", Screen(r.hrob));
        }

        [Fact]
        public void Employee_whose_role_does_not_exist_is_refused()
        {
            // The stub connection enforces foreign keys, and no funkce row exists yet.
            Screen(() => Assert.Throws<Exception>(() => c.zamestnanec("Jan", "Novák", "777111222", "jan@hrbitov.cz", "1")));

            Assert.Equal("", Screen(r.zamestnanec));
        }

        [Fact]
        public void Grave_that_holds_a_deceased_is_not_deleted()
        {
            c.hrob("Navždy", "B3");
            c.neboztik_hrob("Karel", "Dvořák", "", "1930-05-01", "2020-03-02", "1");

            // The deceased row refers to grave 1, so the foreign key refuses the delete.
            Screen(() => Assert.Throws<Exception>(d.hrob), "1\n");

            Assert.Equal("1 Navždy B3 \n", Screen(r.hrob));
        }

        [Fact]
        public void Menu_ends_at_the_end_of_input()
        {
            // The program runs on a task so that a menu that never ends fails after the timeout
            // instead of hanging the test run.
            var main = Task.Run(() => Screen(() => typeof(Create).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })));

            Assert.True(main.Wait(TimeSpan.FromSeconds(10)));
        }
    }
}
