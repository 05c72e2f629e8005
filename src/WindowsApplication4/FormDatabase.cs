/*
 * Lets the user pick an existing database or add a new name, then commits the choice through
 * DatabaseManager. On load, the list is filled from DbManager.GetList and the current database is
 * selected via DbManager.Get. Adding a name only puts it into the list and selects it. Nothing is
 * created until Save or a double-click calls DbManager.Set, which closes the dialog with OK if it
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;

namespace WindowsApplication4
{
    public partial class FormDatabase : Form
    {
        DatabaseManager DbManager = new DatabaseManager();

        public FormDatabase()
        {
            InitializeComponent();
        }

       private void FormDatabase_Load(object sender, EventArgs e)
        {
            FillDatabasesList();
        }

        private void FillDatabasesList()
        {
            string[] databasesArray = DbManager.GetList();
            // A null array means the folder could not be read, so the list stays empty and no
            // selection is attempted.
            if (databasesArray == null)
            {
                ShowErrorMessage("The database folder could not be read!");
                return;
            }
            else
                this.databaseListBox.Items.AddRange(databasesArray);

            databaseListBox.SelectedItem = DbManager.Get();
        }

        private void ShowErrorMessage(string text)
        {
            MessageBox.Show(text, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void saveSelection()
        {
            // Saves the selected store; with nothing selected, or when its files cannot be made,
            // the dialog stays open.
            if (this.databaseListBox.SelectedItem == null)
                return;
            // Text on a ListBox is the selected item's text, so the name passed here is the one
            // just checked as non-null.
            if (!DbManager.Set(this.databaseListBox.Text))
            {
                ShowErrorMessage("The database could not be created!");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void saveDbBtn_Click(object sender, EventArgs e)
        {
            saveSelection();
        }

        private void databaseListBox_DoubleClick(object sender, EventArgs e)
        {
            saveSelection();
        }

        private void addDbBtn_Click(object sender, EventArgs e)
        {
            // Anything but ASCII letters, digits, spaces and hyphens is removed, so "My_DB!"
            // becomes "MyDB".
            string trimmedDatabase = Regex.Replace(newDatabaseText.Text, @"[^a-zA-Z0-9 -]", "");
            if (string.IsNullOrEmpty(trimmedDatabase))
            {
                ShowErrorMessage("Please, enter Database name!");
                return;
            }
            // String equality makes this check case-sensitive: "MyDB" and "mydb" are treated as
            // different names.
            if (databaseListBox.Items.Contains(trimmedDatabase))
            {
                ShowErrorMessage("Database with the same name already exists!");
                return;
            }

            this.databaseListBox.Items.Add(trimmedDatabase);
            this.databaseListBox.SelectedItem = trimmedDatabase;
        }
    }
}
