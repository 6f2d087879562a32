using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalvoDex.Tests {
    /// <summary>
    /// Every test starts from an empty loft in year 2014: db.Inst's collections emptied, its
    /// data\db folder and the settings removed and lang.xml as shipped, so no test sees another's
    /// birds, window positions or exported control texts.
    /// </summary>
    public abstract class LoftTest {
        protected LoftTest() {
            db d = db.Inst;
            d.pigeons.Clear();
            d.pairs.Clear();
            d.flights.Clear();
            d.achieve.Clear();
            d.breeders.Clear();
            d.timeTable.Clear();
            d.years.Clear();
            d.years.Add(2014);
            d.autoSaveAndSort = true;
            if (Directory.Exists(d.curDir + @"data\db")) {
                Directory.Delete(d.curDir + @"data\db", true);
            }
            File.Delete(d.curDir + @"data\settings\psettings.xml");
            File.Copy(d.curDir + "lang.pristine.xml", d.curDir + @"data\languages\lang.xml", true);
            Langs.Inst.LoadLanguage(d.curDir + @"data\languages\lang.xml");
            Props.selectedYear = 2014;
            Sorting.DefaultSort = SortType.None;
        }

        /// <summary>
        /// Adds a bird through db.AddPigeon, as the register does after its dialog.
        /// </summary>
        protected static Pigeon AddBird(string number, string sex, ListType listType = ListType.None) {
            Pigeon p = new Pigeon();
            p.nationality = "PL";
            p.branch = "";
            p.year = 2014;
            p.number = number;
            p.sex = sex;
            p.color = "niebieska";
            p.listType = listType;
            p.note = p.smallNote = p.bigNote = "";
            db.Inst.AddPigeon(p);
            return p;
        }

        /// <summary>
        /// Adds a pair of the year with one young through db.AddPair, as frmPairs does.
        /// </summary>
        protected static Pair AddPair(string male, string female, Pigeon young, int year = 2014) {
            Pair pair = new Pair();
            pair.male = male;
            pair.female = female;
            pair.year = year;
            pair.pairNumber = 1;
            pair.pigeons.Add(young.id);
            db.Inst.AddPair(pair);
            return pair;
        }

        /// <summary>
        /// A form's private control or field, as its own handlers see it.
        /// </summary>
        protected static T Get<T>(object form, string name) {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a form's private event handler, as the control it is joined to would.
        /// </summary>
        protected static void Call(object form, string handler, EventArgs e = null) {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Closes every modal window (dialog or message box) that opens during the action and
        /// returns their titles. A WinForms timer runs inside the dialog's own message loop. A
        /// window that handle takes (returns true for) is left to it and not listed.
        /// </summary>
        protected static List<string> AnswerDialogs(System.Action action, DialogResult answer = DialogResult.OK, Func<Form, bool> handle = null) {
            List<string> titles = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                    if (f.Modal && f.Visible && (handle == null || !handle(f))) {
                        titles.Add(f.Text);
                        f.DialogResult = answer;
                        f.Close();
                    }
                }
            };
            timer.Start();
            try {
                action();
            }
            finally {
                timer.Stop();
                timer.Dispose();
            }
            return titles;
        }
    }
}
