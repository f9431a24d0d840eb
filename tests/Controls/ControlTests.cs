/*
 * Tests the custom web controls by building them on an in-memory Page, running their load step by
 * hand, validating and rendering them to HTML strings. Text box tests cover required-field and
 * pattern validation and read-only rendering. The grid test binds five rows and checks paging, row
 * keys, the selection and the events raised by postback arguments.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.Controls;
using Xunit;

namespace Enterprise.Tests.Controls
{
    public class ControlTests
    {
        /// <summary>
        /// Exposes only the protected OnLoad, so a test can run the control's load step itself; the
        /// tests call it after adding the box to the page and before validating.
        /// </summary>
        private class Box : ARxTextBox
        {
            public void Load() { OnLoad(EventArgs.Empty); }
        }

        /// <summary>
        /// Renders the control's HTML into a string so the assertions can search it for messages,
        /// attributes and postback arguments.
        /// </summary>
        private static string Render(Control c)
        {
            StringWriter sw = new StringWriter();
            c.RenderControl(new HtmlTextWriter(sw));
            return sw.ToString();
        }

        [Fact]
        public void RequiredFieldFailsEmptyInItsGroupAndShowsTheMessage()
        {
            Page page = new Page { EnableEventValidation = false };
            Box box = new Box { ID = "t", ARxRequire = true, ARxRequireMsg = "Podaj dane", ARxValidateGroup = "F1" };
            page.Controls.Add(box);
            box.Load();

            // Validate with a group name checks only validators in that group, and the box is in
            // F1, so its empty Text fails and its message is rendered.
            page.Validate("F1");
            Assert.False(page.IsValid);
            Assert.Contains("Podaj dane", Render(box));

            // With any text entered, the same group validates and the message is no longer
            // rendered.
            box.Text = "x";
            page.Validate("F1");
            Assert.True(page.IsValid);
            Assert.DoesNotContain("Podaj dane", Render(box));
        }

        [Fact]
        public void ValueMustMatchTheValidationPattern()
        {
            Page page = new Page { EnableEventValidation = false };
            // "12a" fails ^\d+$ because of the trailing letter, so the default validation marks
            // the page invalid.
            Box box = new Box { ID = "n", ARxValidateReq = @"^\d+$", ARxValidateMsg = "Liczba!", Text = "12a" };
            page.Controls.Add(box);
            box.Load();
            page.Validate();
            Assert.False(page.IsValid);
            Assert.Contains("Liczba!", Render(box));
        }

        [Fact]
        public void ReadOnlyFieldsRenderLockedInTheReadOnlyColour()
        {
            ARxTextBox box = new ARxTextBox { ID = "t", ARxReadOnly = true, ARxRequire = true, ARxBGColorReadonly = Color.Silver };
            string html = Render(box);
            Assert.Contains("readonly", html);
            Assert.Contains("background-color:Silver", html);

            ARxDropDownList list = new ARxDropDownList { ID = "d", ARxReadOnly = true };
            list.Items.Add(new ListItem("a", "1"));
            Assert.Contains("disabled", Render(list));
        }

        [Fact]
        public void GridShowsOnePageAndSelectsARowByItsKey()
        {
            DataTable t = new DataTable();
            t.Columns.Add("ID", typeof(int));
            t.Columns.Add("Name");
            // Row IDs run 1 to 5, and Name is "n" plus the ID.
            for (int i = 1; i <= 5; i++) t.Rows.Add(i, "n" + i);

            Page page = new Page { EnableEventValidation = false };
            // With a page size of 2 and a zero-based page index of 1, the grid shows rows 3 and 4,
            // so their keys in KeyField's semicolon form are "3;" and "4;".
            ARxGridGV grid = new ARxGridGV { ID = "g", KeyField = "ID;", ARxAllowPaging = true, ARxPageSize = 2, ARxPageIndex = 1, AutoSelectFirstRow = false };
            page.Controls.Add(grid);
            grid.AddColumn(new ARxGridColumn { FieldName = "Name", HeaderText = "Nazwa" });
            grid.DataSource = t;
            grid.DataBind();
            Assert.Equal(new[] { "3;", "4;" }, grid.Keys);

            string html = Render(grid);
            Assert.Contains("n3", html);
            Assert.DoesNotContain("n5", html);
            // "page$2" is the postback argument for page index 2, which holds only row 5.
            Assert.Contains("page$2", html);

            bool clicked = false;
            int newPage = -1;
            grid.Click += (s, e) => clicked = true;
            grid.PageChanged += (s, e) => newPage = e.NewPage;
            ((IPostBackEventHandler)grid).RaisePostBackEvent("sel$1");
            Assert.True(clicked);
            Assert.Equal("4;", grid.ARxSelectedKeyValue);
            Assert.Equal(1, grid.ARxSelectedIndex);

            ((IPostBackEventHandler)grid).RaisePostBackEvent("page$2");
            Assert.Equal(2, newPage);
            Assert.Equal("", grid.ARxSelectedKeyValue);
        }
    }
}
