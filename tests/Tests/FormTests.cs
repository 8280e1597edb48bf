/*
 * Drives the main window, Form1, through reflection. Field reads a private instance field, and
 * Click invokes a private handler with the form as sender and empty event args. The single test
 * saves a book logged New then Updated and shows the form on its login panel. It then logs in and
 * checks the profile name, the document count label, the first grid page, the status filter, the
 * network button text, and the old and new values in ConnectivityManager's StateChanged events.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Model.Data;
using Model.Network;
using Model.Pattern;
using View;
using Xunit;

namespace Tests
{
    public class FormTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt name fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(Form1 form, string handler)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, System.EventArgs.Empty });
        }

        [Fact]
        public void TheWindowOpensOnLoginThenListsTheDocumentsWithTheirFilters()
        {
            StandIns.DocServer();
            // Two log entries make Updated the newest state, so the status filter below should
            // list this book.
            Book updated = DocumentManager.GetInstance().ActiveNewBook();
            updated.AddPage(StandIns.MakePage("./Input/form.jpg", System.Drawing.Color.White));
            updated.Log(DocumentState.New);
            updated.Log(DocumentState.Updated);
            updated.Save();

            Form1 form = new Form1();
            form.Show();
            Assert.True(Field<Panel>(form, "pnLogin").Visible);
            Assert.False(Field<TabControl>(form, "tcMainDisplay").Visible);

            TextBox user = Field<TextBox>(form, "tbUserName");
            user.Text = "clerk";
            Field<TextBox>(form, "tbPassLogin").Text = "clerk123";
            Click(form, "loginBtn_Click");
            StandIns.Wait(() => Field<TabControl>(form, "tcMainDisplay").Visible, "dashboard");
            Assert.Equal("Nguyễn Thị Lan", Field<Label>(form, "lbFullName").Text);

            DataGridView grid = Field<DataGridView>(form, "dataGridDoc");
            StandIns.Wait(() => grid.Rows.Count > 0, "document rows");
            // The grid is expected to show only non-empty books, at most 10 of them, while the
            // label counts every book.
            int books = DocumentManager.GetInstance().GetAllBooks().Count(b => !b.Empty);
            Assert.Equal($"Tổng tài liệu: {DocumentManager.GetInstance().GetAllBooks().Count}", Field<Label>(form, "lbNumberDoc").Text);
            Assert.Equal(System.Math.Min(books, 10), grid.Rows.Count);

            Field<ComboBox>(form, "cbbDocStatus").SelectedValue = DocumentState.Updated;
            Click(form, "btnFilter_Click");
            // Lets the grid process the messages queued by the filter before its rows are read.
            Application.DoEvents();
            int name = Field<DataGridViewColumn>(form, "headerID").Index;
            int state = Field<DataGridViewColumn>(form, "headerActiveStatus").Index;
            Assert.Contains(updated.Name, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value));
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Sửa đổi form", r.Cells[state].Value));
            // The window lives on through later tests, whose books are not all logged yet.
            Field<ComboBox>(form, "cbbDocStatus").SelectedValue = DocumentState.None;

            Button network = Field<Button>(form, "lbNWStatus");
            StandIns.Wait(() => ConnectivityManager.GetInstance().State != NetworkState.Unknown, "network state");
            StandIns.Wait(() => network.Text.Contains(ConnectivityManager.GetInstance().State == NetworkState.Connected ? "Kết nối" : "Mất kết nối"), "network label");

            // The state is flipped and then restored. The handler keeps only the event whose
            // NewValue is the original state, and that event's OldValue must be the flipped state.
            // For example, Connected, then Disconnected, then Connected yields an OldValue of
            // Disconnected.
            ConnectivityManager connectivity = ConnectivityManager.GetInstance();
            NetworkState before = connectivity.State;
            NetworkState after = before == NetworkState.Connected ? NetworkState.Disconnected : NetworkState.Connected;
            PropertyEventArgs<NetworkState> back = null;
            connectivity.StateChanged += (s, e) => back = e.NewValue == before ? e : back;
            connectivity.State = after;
            connectivity.State = before;
            StandIns.Wait(() => back != null, "network change");
            Assert.Equal(after, back.OldValue);
        }
    }
}
