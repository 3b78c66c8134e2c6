/*
 * Lets every test seed and wipe the user's SQLite database and drive Windows Forms without a
 * person at the screen. Db holds one DBOperator over DataAccess.DBFileFullName: Clear empties the
 * rental and listing tables, AddListing inserts a HouseList row and returns its id, and AddRecord
 * saves a rental through DataAccess under that id. Ui reads private fields and invokes private
 * handlers by reflection, and Answer runs an action while a Windows Forms timer answers each modal
 * window the action opens. Test parallelization is turned off for the assembly because every test
 * shares this database, its settings file and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;
using HouseClient.HouseManage.HasRentedHouse;
using HouseClient.HouseManage.Rented;
using HouseClient.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HouseManage.Tests
{
    /// <summary>
    /// The test user's database, which every test shares: listings and records to start from.
    /// </summary>
    static class Db
    {
        /// <summary>
        /// A single operator serves every helper below, so all seeding goes through one object over
        /// the test database file.
        /// </summary>
        static DBOperator _db = new DBOperator(DataAccess.DBFileFullName, false);

        public static void Clear()
        {
            // Each test class calls this from its constructor, so every test starts with no
            // listings and no rental records.
            _db.ExecuteNonQuery("delete from RentedHouseInfo; delete from HouseList;");
        }

        public static void Execute(string sql)
        {
            _db.ExecuteNonQuery(sql);
        }

        public static int AddListing(string title, string areaName, int roomCount = 2, double buildArea = 80, double price = 2000, string status = "有效", int userId = 7)
        {
            // AreaName is written again as UserDefineCode and the other descriptive columns are
            // fixed, so tests vary only title, area, rooms, size, price, status and owner; userId
            // defaults to 7.
            _db.ExecuteNonQuery("insert into HouseList (UserId, DataType, RootType, Title, AreaName, ShortPy, Py, UserDefineCode, HouseType, RoomCount, BuildArea, Price, HouseOri, HouseFloor, FitmentType, HouseAge, HouseStatus) values (@u, 1, 0, @t, @a, '', '', @a, '两室', @r, @b, @p, '南', '3/6', '简装', '2010', @s);",
                new DbParameter[] { new SQLiteParameter("@u", userId), new SQLiteParameter("@t", title), new SQLiteParameter("@a", areaName), new SQLiteParameter("@r", roomCount), new SQLiteParameter("@b", buildArea), new SQLiteParameter("@p", price), new SQLiteParameter("@s", status) });
            // The id comes back from SQLite's last_insert_rowid(), and tests pass it to AddRecord
            // as houseId.
            return Convert.ToInt32(_db.ExecuteQuery("select last_insert_rowid();").Tables[0].Rows[0][0]);
        }

        public static RentedHouseInfo AddRecord(int houseId, DateTime rentTime, DateTime maturityTime, int payCycle = 1, int advance = 0, string remarks = "")
        {
            // A fresh GUID per call means repeated calls with equal arguments still add separate
            // records.
            RentedHouseInfo info = new RentedHouseInfo { RentedGuid = Guid.NewGuid().ToString(), HouseId = houseId, RentTime = rentTime, MaturityTime = maturityTime, PayCycleOfMonth = payCycle, Advance = advance, Remarks = remarks };
            DataAccess.UpdateRentHouseInfo(info);
            return info;
        }
    }

    /// <summary>
    /// Reaches the forms' controls and handlers, and answers the modal windows they open.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// The forms keep their controls and handlers as private instance members, so every lookup
        /// uses these flags.
        /// </summary>
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Get<T>(object form, string field)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with an
            // exception.
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        public static void Call(object form, string method, params object[] args)
        {
            // The overload is picked by the runtime types of args, so each argument must be
            // non-null and exactly the parameter's type; the pager calls pass an int page number.
            form.GetType().GetMethod(method, Private, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(form, args);
        }

        public static void Click(object form, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty, so a handler that reads its sender
            // would get null.
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public static void ClickCell(object form, string column, int row, string handler = "dgv_CellContentClick")
        {
            // The grid is the form's private field dgv; the column is found by name, the row by
            // index, and the grid itself is passed as sender.
            DataGridView dgv = Get<DataGridView>(form, "dgv");
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns[column].Index, row) });
        }

        /// <summary>
        /// Runs action; each modal window that it opens is handed in turn to the next of answers.
        /// A message box's text is added to messages, and the box is closed with OK.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            int next = 0;
            // This timer ticks on the UI thread only while messages are pumped, as happens inside
            // a modal window's loop; if action opens no modal window, no tick runs before it
            // returns.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Stopping first keeps ticks from re-entering while an answer runs, including an
                // answer that calls Answer again with its own timer; finally restarts it even if
                // the answer throws.
                timer.Stop();
                try { AnswerOne(messages, seen, answers, ref next); }
                finally { timer.Start(); }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the ticks once action returns or throws, so later windows are
                // left alone.
                timer.Dispose();
            }
            return messages;
        }

        static void AnswerOne(List<string> messages, HashSet<Form> seen, Action<Form>[] answers, ref int next)
        {
            // The open forms are copied first because closing one while enumerating would change
            // the collection.
            foreach (Form form in new List<Form>(OpenForms()))
            {
                // Only modal windows are handled, each at most once, since a closing window can
                // still be listed on the next tick.
                if (!form.Modal || seen.Contains(form)) { continue; }
                seen.Add(form);
                // Message boxes are known by type name and always closed with OK; they never use
                // up an entry of answers.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                    form.DialogResult = DialogResult.OK;
                }
                else if (next < answers.Length)
                {
                    // next is passed by ref so it advances across ticks: the first other modal
                    // window gets answers[0], the next answers[1], and so on.
                    answers[next++](form);
                }
                else
                {
                    // Windows beyond the supplied answers are closed so action can still return.
                    form.Close();
                }
                // One window per tick; a second waiting window is taken on the next tick, 100 ms
                // later.
                return;
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            // Application.OpenForms enumerates untyped items; this exposes them as Form.
            foreach (Form form in Application.OpenForms) { yield return form; }
        }
    }
}
