using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The forms share one UI thread under Mono: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Medical.Tests
{
    /// <summary>The test database behind the SQL Server stand-in that ./run.sh test starts (TEST_PORT, TEST_DB).</summary>
    public static class TestDatabase
    {
        public static readonly string ConnectionString = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("TEST_PORT") ?? "14331")
            + ";Initial Catalog=" + (Environment.GetEnvironmentVariable("TEST_DB") ?? "medical_test") + ";User ID=sa;Password=medical";
    }

    public static class TestSupport
    {
        /// <summary>The seeded account of schema.sql, whose group has every right.</summary>
        public const string Login = "admin", Password = "admin";

        public static Session NewSession()
        {
            return new Session { connectionString = TestDatabase.ConnectionString, MsgTitle = "Medical" };
        }

        /// <summary>The main window as the start opens it after a good login with the seeded account.</summary>
        public static MainForm SignIn()
        {
            Session session = NewSession();
            session.LoginName = Login;
            return Program.AfterLogin(session);
        }

        /// <summary>Runs the action, answering each message box it shows; returns the boxes' texts.</summary>
        public static List<string> AnswerMessageBoxes(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        texts.Add(Field<string>(box, "msgbox_text"));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Runs open, which shows a dialog of type T; acts once on that dialog, then closes it should it stay open.
        /// Message boxes are answered with answer; returns their texts.</summary>
        public static List<string> InDialog<T>(Action open, Action<T> act, DialogResult answer = DialogResult.OK) where T : Form
        {
            bool acted = false;
            using (Timer driver = new Timer { Interval = 100 })
            {
                driver.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"))
                        return;
                    if (acted)
                        dialog.Close();
                    else
                        act(dialog);
                    acted = true;
                };
                driver.Start();
                return AnswerMessageBoxes(open, answer);
            }
        }

        /// <summary>Test data put in place or read, the values as parameters @p0, @p1, ...</summary>
        public static object Sql(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(TestDatabase.ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Text typed into a combo box's edit field (Mono's inner text box): the list's selection stays as it was.</summary>
        public static void Type(ComboBox box, string text)
        {
            Field<TextBox>(box, "textbox_ctrl").Text = text;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }
    }
}
