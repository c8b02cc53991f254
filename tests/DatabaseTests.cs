/*
 * Tests of the word store run WordSearcher, DBAccess and the Nikkud forms against the SQLite file
 * NikkudDataBase.accdb. Each test checks its results in two ways: through the dotted options
 * FindWordOptions gives back, and through count queries that Count runs on the file directly.
 * Where a test writes with SaveOnDisk or a form's save button, it reads back through a new
 * WordSearcher or through Count, so a change kept only in memory would fail it. Form tests pass
 * field and handler names to Field and Call and then check what is left in the boxes, the table or
 * the record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace Nikkud.Tests
{
    public class DatabaseTests : InFolder
    {
        /// <summary>
        /// Last_Updated text given to new rows; the counts that look for a changed row search for a
        /// different value, so rows holding this one never match them.
        /// </summary>
        private const string Date = "5786,1,1,12,0,0";

        /// <summary>
        /// Fixes every search argument except the word, as the Single and First lookups below do,
        /// and keeps only the Dotted text of each option, so asserts compare string arrays in the
        /// order found.
        /// </summary>
        private static string[] Options(WordSearcher pSearcher, string pWord)
        {
            return pSearcher.FindWordOptions(pWord, false, true, 100, false, null).Select(m => m.Dotted).ToArray();
        }

        /// <summary>
        /// Opens its own SQLite connection to the same file, so a count sees only what has reached
        /// disk, not what a WordSearcher holds in memory; the connection closes as each call
        /// returns.
        /// </summary>
        private static long Count(string pSql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=NikkudDataBase.accdb"))
            {
                connection.Open();
                // SQLite returns count(*) as a 64-bit integer, hence the cast to long; a query
                // whose scalar is not a long would throw here.
                return (long)new SqliteCommand(pSql, connection).ExecuteScalar();
            }
        }

        [Fact]
        public void AddedWordIsOfferedAndStaysOnceTheDatabaseIsSaved()
        {
            WordSearcher searcher = new WordSearcher();
            searcher.Save(new Noun("ילדה", "יַלְדָּה", DateTime.Now));
            // The same searcher offers the new word before anything is written, so Save alone
            // updates the options in memory.
            Assert.Equal(new[] { "יַלְדָּה" }, Options(searcher, "ילדה"));
            searcher.SaveOnDisk();
            // A fresh WordSearcher sees only what SaveOnDisk wrote, so this proves the word
            // reached the file.
            Assert.Equal(new[] { "יַלְדָּה" }, Options(new WordSearcher(), "ילדה"));
        }

        [Fact]
        public void ChangedWordTakesThePlaceOfTheOld()
        {
            WordSearcher searcher = new WordSearcher();
            // Single fails the test unless the word starts with exactly one option.
            Milla old = searcher.FindWordOptions("ספר", false, true, 100, false, null).Single();
            searcher.Delete(old);
            // The new Noun reuses the old option's undotted text, so it lands under the same word
            // the deletion cleared.
            searcher.Save(new Noun(old.OriginalNotDotted, "סְפָר", DateTime.Now));
            Assert.Equal(new[] { "סְפָר" }, Options(searcher, "ספר"));
        }

        [Fact]
        public void DeleteTakesAWordOrAVerbsRootAndRefusesOneNotStored()
        {
            WordSearcher searcher = new WordSearcher();
            searcher.Delete(searcher.FindWordOptions("ילד", false, true, 100, false, null).Single());
            Assert.Empty(Options(searcher, "ילד"));
            // Here a verb is deleted; the count after SaveOnDisk shows that this removed its root
            // row from Shorashim.
            searcher.Delete(searcher.FindWordOptions("שמר", false, true, 100, false, null).Single());
            Assert.Empty(Options(searcher, "שמר"));
            // This option for ר, found with the second argument true, is not a stored word, so
            // Delete refuses it with the message asserted below.
            Milla abbreviation = searcher.FindWordOptions("ר", true, true, 100, false, null).Single();
            Assert.Equal("המילה לא נמצאה במאגר", Assert.Throws<Exception>(() => searcher.Delete(abbreviation)).Message);
            // A root added in this session can be deleted before SaveOnDisk; First is used because
            // its verbs may give several options.
            searcher.SaveShoresh("כתב", Gizra.Hafan);
            searcher.Delete(searcher.FindWordOptions("כתב", false, true, 100, false, null).First());
            Assert.Empty(Options(searcher, "כתב"));
            searcher.SaveOnDisk();
            // Read straight from the file, so it checks that the root deletion was written and not
            // only dropped from memory.
            Assert.Equal(0, Count("select count(*) from Shorashim where Shoresh = 'שמר'"));
        }

        [Fact]
        public void AddedRootGivesItsVerbs()
        {
            WordSearcher searcher = new WordSearcher();
            searcher.SaveShoresh("גדל", Gizra.Shalem);
            // A new root yields its verb form at once, without SaveOnDisk, and exactly one option
            // comes back.
            Assert.Equal(new[] { "גָּדַל" }, Options(searcher, "גדל"));
        }

        [Fact]
        public void RootAddedAfterChoosingAVerbOfTheLastRootIsSaved()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                form.DocumentBox.Text = "שמר את";
                form.Rules.StartDotFromBeginningCB.Checked = true;
                // StartDotting then Choose dots the text from its start and takes an option for
                // the verb שמר before the new root is added.
                form.StartDotting();
                form.Choose();
                WordSearcher searcher = (WordSearcher)Field(form, "MyWordSearcher");
                searcher.SaveShoresh("גדל", Gizra.Shalem);
                searcher.SaveOnDisk();
            }
            // Exactly one row: the root was written, and written only once.
            Assert.Equal(1, Count("select count(*) from Shorashim where Shoresh = 'גדל'"));
        }

        [Fact]
        public void AddedPatternIsUsedAndADuplicateIsRefused()
        {
            WordSearcher searcher = new WordSearcher();
            MishkalRecord pattern = new MishkalRecord(searcher.GetNextMishkalId(), "קטזה", "קָטְזָה", Zeman.Avar, Binyan.Kal, Guf.Nisteret, Gizra.Shalem, Guf.None, DateTime.Now);
            searcher.InsertMishkal(pattern);
            // Applied to the root שמר, the new pattern's dotted template yields שָׁמְרָה, the only
            // option for שמרה.
            Assert.Equal(new[] { "שָׁמְרָה" }, Options(searcher, "שמרה"));
            // Inserting the same record again throws with this message instead of storing a second
            // copy.
            Assert.Equal("ערך כפול", Assert.Throws<Exception>(() => searcher.InsertMishkal(pattern)).Message);
        }

        [Fact]
        public void RootsTableSavesAddedAndChangedRowsOnce()
        {
            using (ShorashimTable form = new ShorashimTable())
            {
                form.Show();
                DataTable table = (DataTable)Field(form, "table");
                // Id 1 clashes with a stored row, so the first save below throws, while the edits
                // to row 0 stay pending in the table.
                table.Rows.Add(1, "גדל", 0, 1, Date);
                table.Rows[0]["Gizra"] = 0;
                table.Rows[0]["Last_Updated"] = "5786,1,3,12,0,0";
                Button save = (Button)Field(form, "SaveShorashim");
                Assert.ThrowsAny<Exception>(() => save.PerformClick());
                // Row 3 is the row added above, after the three already stored; a free Id lets the
                // save go through.
                table.Rows[3]["Id"] = 10;
                save.PerformClick();
                // The second save must write nothing more: afterwards the file holds four rows and
                // the changed date just once.
                save.PerformClick();
            }
            Assert.Equal(4, Count("select count(*) from Shorashim"));
            Assert.Equal(1, Count("select count(*) from Shorashim where Last_Updated = '5786,1,3,12,0,0'"));
            Assert.Equal(new[] { "גָּדַל" }, Options(new WordSearcher(), "גדל"));
        }

        [Fact]
        public void PatternsTableSavesAddedAndChangedRows()
        {
            using (MishkalimTable form = new MishkalimTable())
            {
                form.Show();
                DataTable table = (DataTable)Field(form, "table");
                DataRow row = table.NewRow();
                row["Id"] = 4;
                row["Not_Dotted"] = "קטזה";
                row["Dotted"] = "קָטְזָה";
                row["Zeman"] = 0;
                row["Binyan"] = 0;
                row["Guf"] = 9;
                row["Gizra"] = 0;
                row["Mussa"] = 0;
                row["Last_Updated"] = Date;
                table.Rows.Add(row);
                // Count looks for this changed date after the form closes.
                table.Rows[0]["Last_Updated"] = "5786,1,3,12,0,0";
                // The grid labels the Last_Updated column with a Hebrew header instead of the
                // column name.
                Assert.Equal("בחירה אחרונה", ((DataGridView)Field(form, "dataGridView1")).Columns["Last_Updated"].HeaderText);
                ((Button)Field(form, "SaveBtn")).PerformClick();
            }
            Assert.Equal(1, Count("select count(*) from Mishkalim where Last_Updated = '5786,1,3,12,0,0'"));
            Assert.Equal(new[] { "שָׁמְרָה" }, Options(new WordSearcher(), "שמרה"));
        }

        /// <summary>
        /// Types pText into a cell of the grid, as a user does: the cell made current, edited and left.
        /// </summary>
        private static void Type(DataGridView pGrid, int pRow, string pColumn, string pText)
        {
            // The cell must be current before BeginEdit; EditingControl is null until editing has
            // begun, and EndEdit commits the text to the cell.
            pGrid.CurrentCell = pGrid.Rows[pRow].Cells[pColumn];
            pGrid.BeginEdit(true);
            pGrid.EditingControl.Text = pText;
            pGrid.EndEdit();
        }

        [Fact]
        public void RowsTypedIntoTheGridsNewRowAreSaved()
        {
            using (ShorashimTable form = new ShorashimTable())
            {
                form.Show();
                DataGridView grid = (DataGridView)Field(form, "dataGridView1");
                // NewRowIndex is the grid's blank last row; typing into it turns it into a table
                // row, which each later Type then fills.
                int row = grid.NewRowIndex;
                Type(grid, row, "Id", "10");
                Type(grid, row, "Shoresh", "גדל");
                Type(grid, row, "Gizra", "0");
                Type(grid, row, "F3", "1");
                Type(grid, row, "Last_Updated", Date);
                ((Button)Field(form, "SaveShorashim")).PerformClick();
            }
            using (MishkalimTable form = new MishkalimTable())
            {
                form.Show();
                DataGridView grid = (DataGridView)Field(form, "dataGridView1");
                int row = grid.NewRowIndex;
                Type(grid, row, "Id", "4");
                Type(grid, row, "Not_Dotted", "קטזה");
                Type(grid, row, "Dotted", "קָטְזָה");
                // The pattern grid takes Hebrew names in the _Ivrit columns instead of numbers;
                // the search at the end shows that the row saved from them gives verb forms.
                Type(grid, row, "Guf_Ivrit", "נסתרת");
                Type(grid, row, "Zeman_Ivrit", "עבר");
                Type(grid, row, "Binyan_Ivrit", "קל");
                Type(grid, row, "Gizra_Ivrit", "שלם");
                Type(grid, row, "Mussa_Ivrit", "אין");
                Type(grid, row, "Last_Updated", Date);
                ((Button)Field(form, "SaveBtn")).PerformClick();
            }
            // Both forms come back from one fresh searcher, so both rows reached the file.
            WordSearcher searcher = new WordSearcher();
            Assert.Equal(new[] { "גָּדַל" }, Options(searcher, "גדל"));
            Assert.Equal(new[] { "גָּדְלָה" }, Options(searcher, "גדלה"));
        }

        [Fact]
        public void RootWindowStoresShinSinAndFinalLettersAsTheDatabaseDoes()
        {
            using (AddShoresh form = new AddShoresh())
            {
                // A shin with its shin dot is stored as a plain shin and the final ך as כ, so the
                // box then shows שלכ.
                form.ShoreshTxt.Text = "ש\u05C1לך";
                Call(form, "AddBtn_Click", null, EventArgs.Empty);
                Assert.Equal("שלכ", form.ShoreshTxt.Text);
                // A shin with its sin dot is stored as ^.
                form.ShoreshTxt.Text = "ש\u05C2בע";
                Call(form, "AddBtn_Click", null, EventArgs.Empty);
                Assert.Equal("^בע", form.ShoreshTxt.Text);
            }
        }

        [Fact]
        public void WordWindowStaysOpenWithoutAPointedForm()
        {
            // Opened with a word; closing with OK and no dotted form filled in sets Cancel, so the
            // window stays open.
            using (AddShoresh form = new AddShoresh("ילדה"))
            {
                form.DialogResult = DialogResult.OK;
                FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.None, false);
                Call(form, "AddShoresh_FormClosing", null, closing);
                Assert.True(closing.Cancel);
            }
        }

        [Fact]
        public void PatternWindowNeedsEveryFieldAndFillsTheRecord()
        {
            MishkalRecord record = new MishkalRecord();
            using (AddMishkal form = new AddMishkal(record, 4))
            {
                // With every field empty, validation fails; filling the undotted and dotted text
                // is enough for it to pass.
                Assert.False((bool)Call(form, "IsDataValid"));
                ((TextBox)Field(form, "NotDottedTxt")).Text = "קטזה";
                form.DottedTxt.Text = "קָטְזָה";
                Assert.True((bool)Call(form, "IsDataValid"));
                ComboBox guf = (ComboBox)Field(form, "GufCB");
                guf.Text = "גוף אחר";
                form.DialogResult = DialogResult.OK;
                Call(form, "AddMishkalForm_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
                // Guf is stored as the position of the chosen text among GufCB's items.
                Assert.Equal(guf.Items.IndexOf(guf.Text), (int)record.Guf);
            }
            // The Id comes from the constructor's second argument and stays in the record after
            // the form is disposed.
            Assert.Equal(4, record.Id);
            Assert.Equal("קטזה", record.NotDotted);
        }

        [Fact]
        public void InsertThenDeleteOfTheSameWordLeavesNothingToRunAndAStoredPairIsNotInsertedAgain()
        {
            DBAccess data = new DBAccess();
            data.Save("ילדה", "יַלְדָּה");
            data.Delete("ילדה", "יַלְדָּה");
            // A save followed by a delete of the same pair cancels out and leaves no queued
            // command.
            Assert.Empty((List<string>)Field(data, "ToDoCommands"));
            data.Save("ספר", "סְפָר");
            data.Save("ספר", "סִפֵּר");
            data.Save("ספר", "סְפָר");
            data.Save("ספר", "סִפֵּר");
            data.Save("את", "אֶת");
            // Five saves of three distinct pairs give two inserts: repeats add nothing, and one
            // pair is already stored, so it adds none either.
            Assert.Equal(2, ((List<string>)Field(data, "ToDoCommands")).Count(c => c.StartsWith("insert")));
        }
    }
}
