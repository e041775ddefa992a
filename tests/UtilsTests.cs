/*
 * Tests for the Utils helpers, the Config path setters and the error dialog, all of which use
 * process-wide state and so run one at a time. Most tests call a static helper and check fixed
 * inputs against expected results. The dialog test starts a Windows Forms timer before the
 * blocking ErrorHelper.Show call, so the timer's ticks can read and close the dialog from inside
 * its modal loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using torbetra.Utils;
using Xunit;

// Config and the cells are process-wide, and Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace torbetra.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// The two codes that differ only in their first letter expect the same unit. Codes with no
        /// known prefix expect an empty string, not null.
        /// </summary>
        [Theory]
        [InlineData("0155", "Заместитель Председателя Банка России")]
        [InlineData("123", "Департамент финансового мониторинга и валютного контроля")]
        [InlineData("99", "")]
        [InlineData("С59-117", "Управление \"С\" по обработке обращений")]
        [InlineData("C59-117", "Управление \"С\" по обработке обращений")]
        [InlineData("ТС59-12", "Управление \"В\" по обработке обращений")]
        [InlineData("T128-99", "Центр по обработке отчетности (г. Тверь)")]
        [InlineData("T199-5", "ГУ Банка России по ЦФО")]
        [InlineData("T1545", "Отделение по Орловской обл. ГУ Банка России по ЦФО")]
        [InlineData("X1", "")]
        public void GetDivByCode_FindsTheUnitOfTheLongestKnownPrefix(string code, string division)
        {
            Assert.Equal(division, Utils.Utils.GetDivByCode(code));
        }

        /// <summary>
        /// Either a comma or a dot is accepted as the decimal separator, and a space may group
        /// thousands. Null, empty or unparsable text gives 0 instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("1,5", 1.5)]
        [InlineData("1.5", 1.5)]
        [InlineData("1 234,5", 1234.5)]
        [InlineData("-2,5", -2.5)]
        [InlineData(null, 0)]
        [InlineData("", 0)]
        [InlineData("1NaN", 0)]
        [InlineData("abc", 0)]
        public void ConvertToDoubleGl_ReadsCommaOrDotDecimals(string text, double value)
        {
            Assert.Equal(value, Utils.Utils.ConvertToDoubleGl(text));
        }

        [Fact]
        public void NamesWithDollar_SplitAtTheFirstDollar()
        {
            // Everything before the first dollar is the field name, everything after it is the
            // column name, and the postfix keeps the dollar itself.
            Assert.Equal("a", Utils.Utils.GetFieldName("a$b$c"));
            Assert.Equal("b$c", Utils.Utils.GetColumnName("a$b$c"));
            Assert.Equal("$b$c", Utils.Utils.GetNamePostfix("a$b$c"));
            // Without a dollar, both names are the whole text and the postfix is null.
            Assert.Equal("abc", Utils.Utils.GetFieldName("abc"));
            Assert.Equal("abc", Utils.Utils.GetColumnName("abc"));
            Assert.Null(Utils.Utils.GetNamePostfix("abc"));

            // A postfix of $1 lies in the tree of $12 but not the other way round. A name without
            // a postfix lies in any tree, and a name with a postfix does not lie in the tree of a
            // name without one.
            Assert.True(Utils.Utils.InTree("x$1", "y$12"));
            Assert.False(Utils.Utils.InTree("x$12", "y$1"));
            Assert.True(Utils.Utils.InTree("x", "y"));
            Assert.False(Utils.Utils.InTree("x$1", "y"));
            Assert.True(Utils.Utils.InTree("x", "y$1"));
        }

        [Fact]
        public void Config_KeepsTheCurrentPathForNullOrEmpty()
        {
            // Null and empty are ignored, so the last non-empty path stays in place.
            Config.SetAppPath("/data/user");
            Config.SetAppPath(null);
            Config.SetAppPath("");
            Assert.Equal("/data/user", Config.GetAppPath());

            Config.SetCommonAppPath("/data/common");
            Config.SetCommonAppPath(null);
            Config.SetCommonAppPath("");
            Assert.Equal("/data/common", Config.GetCommonAppPath());
        }

        [Fact]
        public void CellComparison_IsFalseOnlyWhenCell36IsLess()
        {
            // The result is false only while Cell_36 is below Cell_37: 1 against 2 gives false,
            // and 1 against 1 or 0 gives true.
            Utils.Utils.Cell_36 = 1;
            Utils.Utils.Cell_37 = 2;
            Assert.False(Utils.Utils.CellComparison);
            Utils.Utils.Cell_37 = 1;
            Assert.True(Utils.Utils.CellComparison);
            Utils.Utils.Cell_37 = 0;
            Assert.True(Utils.Utils.CellComparison);
        }

        [Fact]
        public void ControlsDoAction_WalksChildrenDepthFirstWithoutTheRoot()
        {
            // The tree is root{a{a1,a2},b}. The expected order is a pre-order walk that leaves out
            // the root.
            Control root = new Control { Name = "root" };
            Control a = new Control { Name = "a" };
            a.Controls.Add(new Control { Name = "a1" });
            a.Controls.Add(new Control { Name = "a2" });
            root.Controls.Add(a);
            root.Controls.Add(new Control { Name = "b" });

            List<string> seen = new List<string>();
            Utils.Utils.ControlsDoAction(root, c => seen.Add(c.Name));

            Assert.Equal(new[] { "a", "a1", "a2", "b" }, seen);
        }

        [Fact]
        public void ErrorHelperShow_ShowsMessageAndStackTraceUntilOk()
        {
            Exception thrown;
            try { throw new InvalidOperationException("broken job"); }
            catch (InvalidOperationException ex) { thrown = ex; }

            string message = null, stackTrace = null;
            bool readOnly = false, openAfterOk = false;
            // This timer ticks on the test thread's message loop, which the modal dialog keeps
            // pumping while Show blocks.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                ErrorForm form = Application.OpenForms.OfType<ErrorForm>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // A second tick that still finds the dialog visible means OK did not close it. The
                // flag is set and the form is closed so the test cannot hang.
                if (message != null)
                {
                    // OK was pressed before and the dialog is still open.
                    openAfterOk = true;
                    form.Close();
                    return;
                }
                TextEdit teMessage = (TextEdit)form.Controls["teMessage"];
                MemoEdit meStackTrace = (MemoEdit)form.Controls["meStackTrace"];
                message = teMessage.Text;
                stackTrace = meStackTrace.Text;
                readOnly = teMessage.Properties.ReadOnly && meStackTrace.Properties.ReadOnly;
                ((Button)form.Controls.Find("btnClose", true).Single()).PerformClick();
            };
            timer.Start();
            // Show returns only after the dialog has closed.
            ErrorHelper.Show(thrown);
            timer.Dispose();

            Assert.Equal("broken job", message);
            Assert.Equal(thrown.StackTrace, stackTrace);
            Assert.True(readOnly);
            Assert.False(openAfterOk);

            // An ErrorForm built with a null exception shows both fields empty.
            using (ErrorForm empty = new ErrorForm(null))
            {
                empty.Show();
                Assert.Equal("", empty.Controls["teMessage"].Text);
                Assert.Equal("", empty.Controls["meStackTrace"].Text);
            }
        }
    }
}
