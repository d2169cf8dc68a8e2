/*
 * Tests drive Form4 through its named controls and check what it shows and writes against a SQLite
 * database. Each test instance gets a new temporary folder as the current directory, holding a
 * database built from BlueKing.sql, and then a shown Form4. Helpers fetch controls by name, read
 * single stored values straight from the database, and click buttons while a timer closes any
 * dialog that appears. Dispose disposes every open form and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using WindowsFormsApplication1;
using Xunit;

public class Form4Tests : IDisposable
{
    /// <summary>
    /// A random name gives each test instance its own folder and database, so tests do not share
    /// data.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// The schema path is fixed against the output directory because the current directory is moved
    /// into the temporary folder below.
    /// </summary>
    private readonly string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BlueKing.sql");
    private readonly Form4 form;

    public Form4Tests()
    {
        Directory.CreateDirectory(folder);
        // This runs before the form is created, and the schema is loaded first, so the form starts
        // with a filled database.
        Directory.SetCurrentDirectory(folder);
        using (SqliteConnection connection = Database())
        using (SqliteCommand command = new SqliteCommand(File.ReadAllText(schema), connection))
        {
            command.ExecuteNonQuery();
        }
        form = new Form4();
        form.Show();
    }

    public void Dispose()
    {
        // ToList copies the list first, since disposing a form removes it from OpenForms while it
        // is being enumerated.
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Dispose();
        }
        // On Windows a process cannot delete its own current directory, so it steps out before
        // deleting.
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(folder, true);
    }

    private SqliteConnection Database()
    {
        // Each call opens a new connection that the caller must dispose.
        SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "BlueKing.accdb"));
        connection.Open();
        return connection;
    }

    private object Stored(string table, string idColumn, string column, long id)
    {
        using (SqliteConnection connection = Database())
        using (SqliteCommand command = new SqliteCommand("SELECT " + column + " FROM " + table + " WHERE " + idColumn + " = @id", connection))
        {
            command.Parameters.AddWithValue("@id", id);
            return command.ExecuteScalar();
        }
    }

    private T Get<T>(string name) where T : Control
    {
        return (T)form.Controls[name];
    }

    // Clicks a button of the form and answers each message box that it shows, returning their captions.
    private List<string> Click(string button)
    {
        List<string> captions = new List<string>();
        // A WinForms Timer ticks on the UI thread, so it still fires while a modal dialog inside
        // PerformClick pumps messages. Each tick records and closes every open form other than
        // Form4. A successful change yields the list with the single entry "Podatak promjenjen!".
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is Form4)).ToList())
            {
                captions.Add(open.Text);
                open.Close();
            }
        };
        timer.Start();
        Get<Button>(button).PerformClick();
        timer.Stop();
        return captions;
    }

    [Fact]
    public void StartOffersBothTables()
    {
        Assert.Equal("Izmjena podataka", form.Text);
        Assert.Equal(new object[] { "Baze", "Zapovjednici" }, Get<DomainUpDown>("listaTablica").Items.Cast<object>());
    }

    [Fact]
    public void ResetOpensAFreshWindowAndTheProgramEndsWithTheLastOne()
    {
        // Closes the constructor's form so only the windows opened by Main are seen below.
        form.Close();
        Form4 first = null, fresh = null;
        bool ranWithNoWindow = false;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            // SingleOrDefault throws if two Form4 windows are open at one tick, so the old window
            // must close during the reset.
            Form4 open = Application.OpenForms.OfType<Form4>().SingleOrDefault();
            // Tick one clicks reset on Main's window, and tick two closes the fresh one. Main's
            // Idle handler should then end Application.Run before any tick finds no window.
            if (open == null)
            {
                ranWithNoWindow = true;
                Application.Exit();
            }
            else if (first == null)
            {
                first = open;
                ((Button)open.Controls["button1"]).PerformClick();
            }
            else
            {
                fresh = open;
                open.Close();
            }
        };
        timer.Start();
        // Runs Main on this thread and blocks until Application.Run returns.
        typeof(Form4).Assembly.EntryPoint.Invoke(null, null);
        timer.Dispose();

        Assert.True(first.IsDisposed);
        Assert.NotNull(fresh);
        Assert.NotSame(first, fresh);
        Assert.False(ranWithNoWindow);
    }

    [Theory]
    [InlineData(0, "Baze_Tablica", "ID_Baze", 8)]
    [InlineData(1, "Zapovjednici_Tablica", "ID_Zapovjednika", 5)]
    public void ChoosingATableShowsItsRowsFieldsAndIds(int index, string table, string idColumn, int fields)
    {
        Get<DomainUpDown>("listaTablica").SelectedIndex = index;

        DataTable stored;
        using (SqliteConnection connection = Database())
        using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT * FROM " + table + " ORDER BY " + idColumn, connection))
        {
            stored = new DataTable();
            adapter.Fill(stored);
        }
        DataGridView grid = Get<DataGridView>("dataGridView1");
        Assert.Equal(stored.Rows.Count, grid.Rows.Count);
        // Compares the second grid row cell by cell with the second stored row.
        Assert.Equal(stored.Rows[1].ItemArray, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        Assert.Equal(fields, Get<ListBox>("listaRedova").Items.Count);
        Assert.Equal(stored.Rows.Cast<DataRow>().Select(r => r[idColumn]), Get<ListBox>("listaStupaca").Items.Cast<object>());
    }

    [Fact]
    public void PickingAFieldAndAnIdShowsThem()
    {
        Get<DomainUpDown>("listaTablica").SelectedIndex = 0;
        Get<ListBox>("listaRedova").SelectedIndex = 1;
        Get<ListBox>("listaStupaca").SelectedIndex = 2;

        Assert.Equal("SELEKTIRANI RED: Snaga napada", Get<Label>("label5").Text);
        // With table 0, SelectedIndex 2 on the id list shows id 3.
        Assert.Equal("SELEKTIRANI STUPAC: 3", Get<Label>("label6").Text);
    }

    [Theory]
    [InlineData(0, "Baze_Tablica", "ID_Baze", "AtkPnts_Baze")]
    [InlineData(1, "Zapovjednici_Tablica", "ID_Zapovjednika", "AtkPnts_Zapovjednika")]
    public void ChangeWritesTheValueAndShowsTheGridAgain(int index, string table, string idColumn, string column)
    {
        Get<DomainUpDown>("listaTablica").SelectedIndex = index;
        Get<ListBox>("listaRedova").SelectedItem = "Snaga napada";
        Get<ListBox>("listaStupaca").SelectedIndex = 1;
        Get<TextBox>("novaVrijednost").Text = "321";

        List<string> captions = Click("button2");

        Assert.Equal(new[] { "Podatak promjenjen!" }, captions);
        // The second id is 2. SQLite returns integers as long, hence 321L.
        Assert.Equal(321L, Stored(table, idColumn, column, 2));
        Assert.Equal(321L, Get<DataGridView>("dataGridView1").Rows[1].Cells[column].Value);
    }

    [Theory]
    [InlineData(0, "Baze_Tablica", "ID_Baze", "AtkPnts_Baze", "Snaga napada", -1, "321")]
    [InlineData(1, "Zapovjednici_Tablica", "ID_Zapovjednika", "AtkPnts_Zapovjednika", "Snaga napada", 1, "mnogo")]
    [InlineData(0, "Baze_Tablica", "ID_Baze", "AtkPnts_Baze", null, 1, "321")]
    [InlineData(1, "Zapovjednici_Tablica", "ID_Zapovjednika", "AtkPnts_Zapovjednika", null, 1, "321")]
    public void ChangeWithNoFieldNoIdOrAWordForANumberShowsOnlyTheError(int index, string table, string idColumn, string column, string field, int id, string value)
    {
        Get<DomainUpDown>("listaTablica").SelectedIndex = index;
        Get<ListBox>("listaRedova").SelectedItem = field;
        // An index of -1 leaves no id chosen, and a null item leaves no field chosen.
        Get<ListBox>("listaStupaca").SelectedIndex = id;
        Get<TextBox>("novaVrijednost").Text = value;
        // The stored value is read first so the test can show nothing was written.
        object before = Stored(table, idColumn, column, 2);

        List<string> captions = Click("button2");

        Assert.Equal(new[] { "Greška!" }, captions);
        Assert.Equal(before, Stored(table, idColumn, column, 2));
    }
}
