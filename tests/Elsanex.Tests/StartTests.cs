/*
 * Checks the program's start: creating the database on the first start, keeping it on a later
 * open, logging in the administrator and building the main window, and refusing bad logins. The
 * database folder comes from the shared fixture of the "Database" collection.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class StartTests
    {
        /// <summary>
        /// Kept so the first test can look for the database file in the fixture's folder.
        /// </summary>
        readonly DatabaseFixture database;

        public StartTests(DatabaseFixture database)
        {
            this.database = database;
        }

        [Fact]
        public void FirstStartCreatesTheDatabaseAndASecondStartKeepsIt()
        {
            // The first start made by the fixture created the database file in its folder.
            Assert.True(File.Exists(Path.Combine(database.Folder, "Elsanex.mdf")));
            // Opening again must keep the existing database, so one user, one company and one
            // fiscal year remain.
            Program.OpenDatabase();
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.Equal(1, db.user.Count());
                Assert.Equal(1, db.companies.Count());
                Assert.Equal(1, db.salmalis.Count());
            }
        }

        [Fact]
        public void LoginAcceptsTheAdministratorAndStartBuildsTheMainWindow()
        {
            // The login form is stored in Global.gLoginForm before it is shown, and the using
            // block disposes it afterwards.
            Global.gLoginForm = new frmLogin();
            using (var login = Global.gLoginForm)
            {
                login.Show();
                login.txtUserName.Text = "admin";
                login.txtPassword.Text = "admin";
                login.btnOK.PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // A successful login stores the user name in the settings, and the settings values are
            // then passed on to Program.Start.
            Assert.Equal("admin", StaticVariables.clsSettings.UserName);

            var main = Program.Start(StaticVariables.clsSettings.UserName, StaticVariables.clsSettings.Password);
            try
            {
                // Program.Start registers the window it builds as Global.gMainForm.
                Assert.Same(main, Global.gMainForm);
                Assert.Equal("admin", Program.User.user_name);
                Assert.True(Program.User.IsAdmin);
                Assert.Equal(1405, Program.User.year_id);
                Assert.Equal("1405/01/01", Program.User.StartDate);
                Assert.Contains("شرکت", main.Text);
                Assert.Contains("1405", main.Text);
                Assert.True(main.IsMdiContainer);
                var areas = main.mainMenu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                // Thirteen top-level menu areas are expected.
                Assert.Equal(13, areas.Count);
                Assert.Contains("حسابداری", areas);
                Assert.Contains("راهنما", areas);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void LoginRefusesAWrongPasswordOrAnUnknownUser()
        {
            // Program.Start returns null for a wrong password or an unknown user, and the login
            // form's check returns null for an empty password.
            Assert.Null(Program.Start("admin", "wrong"));
            Assert.Null(Program.Start("nobody", "admin"));
            Assert.Null(new frmLogin().GiveMeAUser(UserValidity.Validate, "admin", ""));
        }
    }
}
